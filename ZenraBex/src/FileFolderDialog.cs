/*
 * Lets an OpenFileDialog pick a folder as well as files. ShowDialog relaxes the name and existence
 * checks and starts the dialog in the folder of the previous FileName. It also puts a "Folder
 * Selection." placeholder in the name box, so the user can accept while inside a folder. After the
 * dialog closes, SelectedPath reduces that placeholder to its directory, and SelectedPaths joins
 * multiple picked files. All state lives in the wrapped OpenFileDialog.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZenraBex
{
    public class FileFolderDialog : System.Windows.Forms.CommonDialog
    {
        /// <summary>
        /// Callers configure filters, title or Multiselect on this instance before ShowDialog.
        /// </summary>
        public System.Windows.Forms.OpenFileDialog Dialog
        {
            get
            {
                return dialog;
            }
            set
            {
                dialog = value;
            }
        }

        /// <summary>
        /// These hide CommonDialog.ShowDialog rather than override it, so they run only when called
        /// through a FileFolderDialog reference; through a CommonDialog reference the base path
        /// reaches RunDialog and shows nothing.
        /// </summary>
        public new System.Windows.Forms.DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public new System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            dialog.ValidateNames = false;
            dialog.CheckFileExists = false;
            dialog.CheckPathExists = true;
            try
            {
                // The previous FileName only picks the start folder: a directory is used as is,
                // anything else yields its parent, e.g. C:\Data\a.txt starts in C:\Data; a path
                // the IO calls reject leaves InitialDirectory unchanged.
                if ((dialog.FileName != null) && (dialog.FileName != ""))
                {
                    if (System.IO.Directory.Exists(dialog.FileName))
                        dialog.InitialDirectory = dialog.FileName;
                    else
                        dialog.InitialDirectory = System.IO.Path.GetDirectoryName(dialog.FileName);
                }
            }
            catch (System.Exception)
            {
            }
            // Must come after InitialDirectory is set, since it overwrites the name that step
            // reads.
            dialog.FileName = "Folder Selection.";

            return (owner == null) ? dialog.ShowDialog() : dialog.ShowDialog(owner);
        }
        public string SelectedPath
        {
            get
            {
                try
                {
                    if (dialog.FileName != null)
                    {
                        // A path that is neither an existing file nor an existing directory
                        // becomes its parent, e.g. C:\Data\Folder Selection. gives C:\Data;
                        // existing files and folders come back unchanged.
                        if (dialog.FileName.EndsWith("Folder Selection.") || !System.IO.File.Exists(dialog.FileName))
                        {
                            if (!System.IO.Directory.Exists(dialog.FileName))
                                return System.IO.Path.GetDirectoryName(dialog.FileName);
                        }
                    }
                    return dialog.FileName;
                }
                catch (System.Exception)
                {
                    return dialog.FileName;
                }
            }
            set
            {
                if ((value != null) && (value != ""))
                    dialog.FileName = value;
            }
        }
        public string SelectedPaths
        {
            get
            {
                // Zero or one name gives null; names of missing files are skipped and each kept
                // one gets a trailing semicolon, e.g. a.txt;b.txt;.
                if ((dialog.FileNames != null) && (dialog.FileNames.Length > 1))
                {
                    System.Text.StringBuilder str = new System.Text.StringBuilder();
                    foreach (string file in dialog.FileNames)
                    {
                        try
                        {
                            if (System.IO.File.Exists(file))
                                str.Append(file + ";");
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    return str.ToString();
                }
                return null;
            }
        }

        public override void Reset()
        {
            dialog.Reset();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources")]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        protected override bool RunDialog(System.IntPtr hwndOwner)
        {
            return true;
        }
        private System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
    }
}
