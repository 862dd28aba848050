/*
 * Reprocesses a folder of raw QLB acquisition files into a plate. It derives a plate name from the
 * folder or a given name, opens an existing plate file from that folder if there is one, and reads
 * every file ending in Raw.qlb. It then picks a color compensation matrix per file and runs the
 * per-file load on each file/matrix pair. The matrix comes from the caller's flags, from the
 * matrices stored in the files, or from a calibration dialog when the GUI is shown. Afterwards the
 * plate is saved, and then either reopened or its wells are copied into the plate grid.
 * PlateProjectFilename and compensationMatrix are changed along the way, and PMTSoftwareGain is
 * restored once all files are loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZenraBex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns false when there are no Raw.qlb files, a plate or QLB file cannot be opened, the
        /// calibration dialog is cancelled, or a save fails or is declined; otherwise it returns
        /// true.
        /// </summary>
        private bool LoadRawDataSetAndCreatePeakDataSet(string RawDataFolderName, bool UseIdentityMatrix =false, bool UseInstrumentMatrix =false,
                                                        string NewPlateName ="")
        {
            // Cleared so that, later, it only matches plateProjectFilename if one of the existing
            // plate files below was actually opened.
            PlateProjectFilename = "";
            string RawDataFoldername = Path.GetFileName(RawDataFolderName);
            string plateName = NewPlateName;
            string template = string.Format("_{0}", FolderDateTimeFormat);
            // l is the length of an underscore plus the format string, for example 9 for an
            // 8-character format, so a folder ending in PlateA, an underscore and 8 more
            // characters yields PlateA.
            int l = template.Length;
            // The rule ending with digit as following is for back compatibility
            if (plateName == "")
            {
                if ((RawDataFoldername.Length > l) && (RawDataFolderName.Substring(RawDataFolderName.Length - l, 1) == "_"))
                {
                    plateName = RawDataFolderName.Substring(0, RawDataFolderName.Length - l);
                }
                else
                {
                    plateName = RawDataFolderName;
                }
            }
            else
            {
                // A caller-supplied name loses its extension; an empty name falls back to the
                // folder-derived name above.
                plateName = Path.GetFileNameWithoutExtension(plateName);
            }
            plateName = Path.GetFileName(plateName);
                
            AnalyzedRawDataFoldername = RawDataFolderName;
            // Path.Combine, as the run saves the plate in its folder (MainForm.RunButtonAndAnalyzeDisplay.cs); "\\" is no separator under Mono.
            string plateProjectFilename = Path.Combine(AnalyzedRawDataFoldername, plateName + QLPDefaultExtension);
            // Passed to every per-file load; it stays true only when an existing plate file with
            // the QLP extension is opened.
            bool toSavePlate = true;
            string[] rawdatafiles = Directory.GetFiles(RawDataFolderName);
            // The suffix test is case-insensitive on the last seven characters of each full path.
            List<string> QLBfiles = rawdatafiles.Where(f => string.Compare(f.Substring(f.Length - 7, 7), "Raw.qlb", true) ==0).ToList();
            if (QLBfiles.Count <= 0)
            {
                if (ShowGUI) MessageBox.Show(this, "No QLB files found.", "Reprocess Raw Data Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (File.Exists(plateProjectFilename))
            {
                // The first choice is an existing QLP plate file in the raw data folder; if it
                // fails to open, the whole reprocess is abandoned.
                if (OpenPlateProject(plateProjectFilename, false, false, true, false, false))
                {
                    PlateProjectFilename = plateProjectFilename;
                    if (ShowGUI) AnalyzeList.Clear();
                }
                else
                {
                    MessageBox.Show(this, "Unable to Reprocess Raw Data", "Reprocess Raw Data Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                toSavePlate = false;
                // The second choice is a plate with the same name but the QLB extension, opened
                // with the fifth flag set.
                plateProjectFilename = Path.Combine(AnalyzedRawDataFoldername, plateName + QLBDefaultExtension);
                if (File.Exists(plateProjectFilename))
                {
                    if (OpenPlateProject(plateProjectFilename, false, false, true, true, false))
                    {
                        PlateProjectFilename = plateProjectFilename;
                        if (ShowGUI) AnalyzeList.Clear();
                    }
                    else
                    {
                        MessageBox.Show(this, "Unable to Reprocess Raw Data", "Reprocess Raw Data Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else
                {
                    // When neither file exists, the target returns to the QLP path, and because
                    // PlateProjectFilename stays empty, the save branch at the end is taken.
                    plateProjectFilename = Path.Combine(AnalyzedRawDataFoldername, plateName + QLPDefaultExtension);
                    if (ShowGUI)
                    {
                        ClearPreviousProcessedInformation();
                        ResetTableDisplay();
                        ResetAnalyzeInfoAndDisplay();
                    }
                }
            }

            float[] PMTUserGain = new float[2];
            // Keeps the software gains so they can be restored after the loads; PMTSoftwareGain
            // must not hold more than two values for this copy to fit.
            Array.Copy(PMTSoftwareGain, PMTUserGain, PMTSoftwareGain.Length);

            // this list comprehension will throw an exception on failure
            // it is safe to handle this case by just allowing it to crash
            var qlbfiles = (from f in QLBfiles select new QLBFileAccess(f)).ToList();
            // If any file failed to open, all of them are closed before aborting, including those
            // that did open.
            if(qlbfiles.Any(qlb => !qlb.IsFileOpen))
            {
                foreach (var qlb in qlbfiles)
                {
                    qlb.Close();
                }
                MessageBox.Show(this, "Unable to Reprocess Raw Data", "Reprocess Raw Data Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            
            // The contents are read out before the handles are closed just below.
            var qlbs = (from qlb in qlbfiles select qlb.FileContent).ToList();

            foreach (var qlb in qlbfiles)
            {
                qlb.Close();
            }

            // Zip pairs each path with its contents by position; both lists are built from
            // QLBfiles in the same order.
            var filesAndMatrices = (from files in QLBfiles.Zip(qlbs, (name, contents) => Tuple.Create(name, contents))
                                    select files).ToList();

            IEnumerable<Tuple<string, ColorCompensationMatrix>> fileMatrixList = null;

            if(UseIdentityMatrix)
            {
                compensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);
                fileMatrixList = from q in QLBfiles select Tuple.Create(q, compensationMatrix);
            }
            else if(UseInstrumentMatrix)
            {
                compensationMatrix = new ColorCompensationMatrix(
                    instrumentColorCompensationMatrix.DyeSet,
                    instrumentColorCompensationMatrix.Matrix, false);
                fileMatrixList = from q in QLBfiles select Tuple.Create(q, compensationMatrix);
            }
            else
            {
                // Without the GUI, or when the lab settings ask for raw reprocessing, each file
                // uses its own stored matrix. SingleOrDefault gives a null dye set when the mask
                // matches none and throws when it matches more than one.
                if (!ShowGUI || _labSettings.ReprocessRawData)
                {
                    fileMatrixList = from q in filesAndMatrices
                                     select Tuple.Create(q.Item1,
                                         new ColorCompensationMatrix(DyeSet.GetDyeSets(q.Item2.PlateColorCompensationSelectedMask).SingleOrDefault(), 
                                         q.Item2.ColorCompensationMatrix, false));
                }
                else
                {
                    // The dialog receives the current matrix and the file contents. Hiding it and
                    // calling Update repaints the main form before the long load starts.
                    QSCalibrationMatrixForm f = new QSCalibrationMatrixForm(this, compensationMatrix, qlbs);
                    AdjustTextSizeForAllControls(f);
                    DialogResult result = f.ShowDialog(this);
                    if (result != DialogResult.OK) { f.Dispose(); return false; }
                    f.Hide();
                    Update();

                    if (f.UseQlbFileMatrices)
                    {
                        fileMatrixList = from q in filesAndMatrices
                                         select Tuple.Create(q.Item1,
                                             new ColorCompensationMatrix(DyeSet.GetDyeSets(q.Item2.PlateColorCompensationSelectedMask).SingleOrDefault(),
                                             q.Item2.ColorCompensationMatrix, false));
                    }
                    else if (f.UseDyeSetMatrix)
                    {
                        int i = (int)f.DyeSetIndex;
                        fileMatrixList = from q in filesAndMatrices
                                         select Tuple.Create(q.Item1, q.Item2.GetColorCompensationMatrix(i));
                    }
                    else if (f.UseIdentityMatrix)
                    {
                        compensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);
                        fileMatrixList = from q in QLBfiles select Tuple.Create(q, compensationMatrix);
                    }
                    else if (f.UseManualEntryMatrix)
                    {
                        // The manual matrix is read from the form now, before it is disposed, and
                        // has no dye set.
                        compensationMatrix = new ColorCompensationMatrix(
                            null, 
                            f.ManualEntryMatrix, false);
                        fileMatrixList = from q in QLBfiles select Tuple.Create(q, compensationMatrix);
                    }
                    f.Dispose();
                }
            }

            if (ShowGUI)
            {
                // The main form is disabled and shows a wait cursor only for the duration of the
                // per-file loop.
                DisableMainForm();
                UseWaitCursor = true;
            }

            foreach (var item in fileMatrixList)
            {
                // The field is set to each file's matrix before its load, so after the loop it
                // holds the last file's matrix.
                compensationMatrix = item.Item2;
                LoadRawDataAndCreatePeakData(item.Item1, item.Item2, toSavePlate);
            }

            if (ShowGUI)
            {
                EnableMainForm();
                UseWaitCursor = false;
            }

            Array.Copy(PMTUserGain, PMTSoftwareGain, PMTSoftwareGain.Length);

            // They differ only when no existing plate was opened; the analyzed data is then saved
            // as a new plate.
            if (PlateProjectFilename != plateProjectFilename)
            {
                if (AnalyzeList != null)
                {
                    if (File.Exists(plateProjectFilename))
                    {
                        // The QLP file may exist by now even though it was absent at the start.
                        // Declining the overwrite saves under an empty name instead, and the
                        // command is cancelled if the plate name box is still empty afterwards.
                        DialogResult result = MessageBox.Show(this, "Overwrite the existing processed plate information\n" + plateProjectFilename + "?\n(Recommended)",
                                    "Save Plate", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            if (!SavePlate(plateProjectFilename, false, false, false)) return false;
                        }
                        else
                        {
                            if (!SavePlate("", false, false, false))
                                return false;
                            if (richTextBoxPlateProjectName.Text == "")
                            {
                                result = MessageBox.Show(this, "You must save the plate information when executing the 'Load Raw Data' command\nCancelling command",
                                            "Load Raw Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (!SavePlate(plateProjectFilename, false, false, false)) return false;
                    }

                    // Update SetupList with analyzed data
                    for (int i = 0; i < SetupList.Count; i++)
                    {
                        // Each setup well takes the data of the first analyzed well with the same
                        // fixed label; setup wells without a match are left unchanged.
                        for(int j=0; j < AnalyzeList.Count; j++)
                        {
                            if (((Well)SetupList[i]).FixedLabel == ((Well)AnalyzeList[j]).FixedLabel)
                            {
                                ((Well)SetupList[i]).Copy((Well)AnalyzeList[j]);
                                break;  // get out of AnalyzeList inner loop
                            }
                        }
                    }

                    // The plate is reloaded from the QLP path so the display reflects the saved
                    // file.
                    OpenPlateProject(plateProjectFilename, true, false, true, true, false);
                }
            }
            else
            {
                // A non-empty OutputFilename takes priority over the plate file that was opened.
                if (OutputFilename != null && OutputFilename != "")
                {
                    if (!SavePlate(OutputFilename, false, false, false)) return false;

                }
                else
                {
                    if (!SavePlate(PlateProjectFilename, false, false, false)) return false;
                }

                Well well = null;
                for (int i = 0; i < SetupList.Count; i++)
                {
                    well = (Well)SetupList[i];
                    // Each setup well's min/max values are recomputed before it is copied into the
                    // grid.
                    CalculatePlateWellMinMaxValues(well, true);
                    // pt.X is used as the row and pt.Y as the column, since GetControlFromPosition
                    // takes the column first.
                    var pt = ConvertToRowColumn(i);
                    if (ShowGUI)
                    {
                        ((QSWellInfoCtrl)(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.
                            GetControlFromPosition(pt.Y, pt.X))).w.Copy(well);
                    }
                }

            }
            return true;
        }
    }
}
