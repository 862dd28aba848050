/*
 * Drives a plate run from the main form. StartRunSequence checks that some well has an assay and
 * that the project name and run folder are usable, builds RunList in row or column order, and then
 * starts StartRun on a separate thread. StartRun calls RunEngine until it stops answering RETRY,
 * unlocks the door and writes the comm log. On FAIL or OK it backs up the plate file, exports the
 * selected wells to CSV, and posts plate saving and setup or analysis resets to the UI thread
 * through BeginInvoke. IsRunning blocks a second sequence while StartRun is active. The FAIL and
 * OK branches clear it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZenraBex.AmbientContext;

namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {
        private RoutinesManager RoutinesManager { get { return _routinesManager; } }

        #region Main Form Support Methods

        /// <summary>
        /// StartRun posts this through BeginInvoke because it touches a control, so it must run on
        /// the UI thread rather than on the run thread.
        /// </summary>
        private void DontRunWithSpecialRoutines()
        {
            this.txtSpecialRoutines.Visible = false;
            // The fully qualified name reaches the static member on the RoutinesManager type, not
            // the private instance property of the same name declared above.
            ZenraBex.RoutinesManager.RunWithSpecialRoutines = false;
        }

        /// <summary>
        /// Returns true when any well in SetupList has either of its two assay slots set to
        /// something other than Type_NotUsed.
        /// </summary>
        private bool SetupTypesSelected()
        {
            // ensure at least one assay has been selected.
            int i;
            int count = SetupList.Count;
            for (i = 0; i < count; ++i)
            {
                Well w = (Well)SetupList[i];
                if ((w.AssayType[0] != Well.Type_NotUsed) || (w.AssayType[1] != Well.Type_NotUsed))
                    break;
            }

            // The loop breaks at the first well that has an assay, so i reaches count only when no
            // well matched. An empty SetupList therefore gives false.
            return i != count;
        }

        /// <summary>
        /// If the plate file exists, marks each well that has peak data and an assay as selected
        /// and exports those wells to a CSV beside the plate file. It then clears the marks.
        /// Returns false only after an exception, once the warning is shown. A missing plate file,
        /// or no qualifying wells, returns true and writes nothing.
        /// </summary>
        private bool WriteWellDataTableInformationToFile(String CompleteQLPFilename)
        {
            // Only the extension is held here. It replaces the plate file's extension, so
            // plate1.qlp gives plate1.csv in the same folder.
            string CompleteCSVFilename = ".csv";
            Well w = null;
            int temp;
            int selectedWellPosition;
            ArrayList wellTablelines = new ArrayList();

            if (File.Exists(CompleteQLPFilename))
            {
                string DirectoryName = Path.GetDirectoryName(CompleteQLPFilename);
                string CSVFilename = string.Empty;
                try
                {
                    CSVFilename = Path.Combine(DirectoryName, Path.GetFileNameWithoutExtension(CompleteQLPFilename) + CompleteCSVFilename);

                    selectedWellPosition = 0;

                    ArrayList selectedWells = new ArrayList();
                    for (int i = 0; i < SetupList.Count; i++)
                    {
                        w = (Well)SetupList[i];
                        temp = Well.ConvertToInt(w.FixedLabel);
                        // PeakDataSet is indexed by the well's label converted to an int. Wells
                        // with no peak data are left out of the export.
                        if (PeakDataSet[temp] != null)
                        {
                            if ((w.AssayType[0] != Well.Type_NotUsed) || (w.AssayType[1] != Well.Type_NotUsed))
                            {
                                ((Well)SetupList[i]).Selected = true;
                                // The counter is incremented before use, so the first selected
                                // well gets SelectedPos 101, the second 102, and so on.
                                selectedWellPosition++;
                                ((Well)SetupList[i]).SelectedPos = (byte)(100 + selectedWellPosition);
                                selectedWells.Add(SetupList[i]);
                            }
                        }
                    }

                    if (selectedWells.Count != 0)
                    {
                        try
                        {
                            // If the export throws, the finally block still resets the flags, and
                            // the exception then reaches the outer catch, which shows the warning.
                            QSMainForm.ExportTableDataToCSV(false, selectedWells, CSVFilename, TableDisplayMode.SINGLE);
                        }
                        finally
                        {
                            // The same peak-data and assay test is repeated here, so exactly the
                            // wells marked above are reset, as long as SetupList and PeakDataSet
                            // did not change during the export.
                            for (int i = 0; i < SetupList.Count; i++)
                            {
                                w = (Well)SetupList[i];
                                temp = Well.ConvertToInt(w.FixedLabel);
                                if (PeakDataSet[temp] != null)
                                {
                                    if ((w.AssayType[0] != Well.Type_NotUsed) || (w.AssayType[1] != Well.Type_NotUsed))
                                    {
                                        ((Well)SetupList[i]).Selected = false;
                                        ((Well)SetupList[i]).SelectedPos = (byte)0;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    String String = "Unable to save well table information " + CSVFilename + "\nCheck to see if file is in use and try again";
                    ShowMessageBox(String, "Save Well Information",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keeps a backup of the plate file under the same base name with the given extension, so
        /// plate1.qlp gives plate1.qlr. The original is renamed to the backup name and then copied
        /// back, so afterwards both files exist. If the copy fails after the move, the file exists
        /// only under the backup name and false is returned.
        /// </summary>
        private bool WriteBackupRunFile(string CompleteFilename, string extension = ".qlr")
        {
            if (File.Exists(CompleteFilename))
            {
                string DirectoryName = Path.GetDirectoryName(CompleteFilename);
                string QLRFilename = string.Empty;
                try
                {
                    QLRFilename = Path.Combine(DirectoryName, Path.GetFileNameWithoutExtension(CompleteFilename) + extension);
                    // An existing backup is deleted first because File.Move throws when the
                    // destination already exists.
                    if (File.Exists(QLRFilename))
                        File.Delete(QLRFilename);

                    File.Move(CompleteFilename, QLRFilename);
                    File.Copy(QLRFilename, CompleteFilename, true);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    String String = "Unable to save backup plate file " + QLRFilename + "\nCheck to see if file is in use and try again";
                    ShowMessageBox(String, "Save Backup Plate",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs on RunThread, not on the UI thread. For that reason every step that touches the
        /// form afterwards is posted through BeginInvoke and runs asynchronously on the UI thread.
        /// </summary>
        private void StartRun()
        {
            Cursor.Current = Cursors.WaitCursor;
            bool autoRunState = false;

            // When this marker file exists, the run repeats automatically: the "Run complete"
            // message is skipped and the run button is triggered again after a successful run.
            if (File.Exists("C:\\DrariRel\\Startup\\AutoRepeatRun"))
                autoRunState = true;

            IsRunning = true;
            // The hint starts as NormalPostMain for each run. If it is still unchanged when the
            // run is aborted, only the generic abort text is shown.
            StartRunMessageBoxHint = PostMainHint.NormalPostMain;
            // This will run and wait for it to end...
            {
                // RunEngine is called again for as long as it answers RETRY, so the block ends
                // only on another response, such as OK or FAIL.
                engineResponse = RunEngine();
                while (engineResponse == RunEngineResponse.RETRY)
                    engineResponse = RunEngine();
            }
            CloseStartRunWaitDialog();

            StartInstrumentStatus(false);
            UnlockDoor();

            // When a plate run is complete we save the log information to the qlr folder.  
            if (!string.IsNullOrEmpty(CommLogFileInPlateRunFolder))
            {
                // The field is cleared before the log is created, so the comm log is written once
                // per run. A null logger is passed when there is no RunRoutine.
                CommLogFileInPlateRunFolder = null;
                if (gener8BetaBox2Control != null)
                {
                    // Create CommLog File
                    gener8BetaBox2Control.CreateLogFile(null, null, RunRoutine != null ? RunRoutine.Logger : null);
                    // Clear the firmware error stack
                    gener8BetaBox2Control.ClearFirmwareErrorStacks(RunRoutine != null ? RunRoutine.Logger : null);
                }
            }

            ResetRunCharts = false;

            // A failed run still keeps its data: the plate is backed up, the wells are exported,
            // and the plate is saved before the form returns to setup.
            if (engineResponse == RunEngineResponse.FAIL)
            {
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                    m_p21CFR11FunctionalityMgr.AddLogEntry("Run aborted.");
                
                IsRunning = false;
                waitingForRunResponse = false;
                // Later saves go to the copy of the plate that lives in the run folder.
                PlateProjectFilename = PlateNameInPlateRunFolder;
                // Save the file so we can reproduce the smt if needed.
                WriteBackupRunFile(PlateNameInPlateRunFolder);
                WriteWellDataTableInformationToFile(PlateNameInPlateRunFolder);
                TurnOffRunLED();
                BeginInvoke(new Action(() =>
                {
                    SavePlate(PlateNameInPlateRunFolder, false, false, true);
                    qsPlateCtrl1.ResetTableBackgrounds();
                    InitSetup();
                }));
            }
            else if (engineResponse == RunEngineResponse.OK)
            {
                PlateProjectFilename = PlateNameInPlateRunFolder;
                // Save the file so we can reproduce the smt if needed.
                WriteBackupRunFile(PlateNameInPlateRunFolder);
                WriteWellDataTableInformationToFile(PlateNameInPlateRunFolder);
                CalculatePlateWellMinMaxValuesForEntirePlate();

                // An OK response can still carry a user abort. In that case the form returns to
                // setup instead of going to analysis.
                if (QSAbortRun)
                {
                    ShowStartRunMessageBoxOnAbort();
                    // engineResponse is left at RETRY after each OK outcome, so its state is the
                    // same one StartRunSequence sets before the next run.
                    engineResponse = RunEngineResponse.RETRY;
                    IsRunning = false;
                    TurnOffRunLED();
                    BeginInvoke(new Action(() =>
                    {
                        SavePlate(PlateNameInPlateRunFolder, false, false, true);
                        qsPlateCtrl1.ResetTableBackgrounds();
                        InitSetup();
                    }));
                }
                else
                {
                    // PlateRunNeeded is cleared only by a completed run that was not aborted.
                    PlateRunNeeded = false;
                    if (!autoRunState)
                        ShowMessageBox("Run complete.", "Run complete",
                            MessageBoxButtons.OK, MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                    engineResponse = RunEngineResponse.RETRY;
                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                        m_p21CFR11FunctionalityMgr.AddLogEntry("Run completed.");
                    TurnOffRunLED();
                    // A colour calibration run skips saving the plate and going to analysis, and
                    // goes straight back to setup.
                    if (IsColorCalibration)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            InitSetup();
                        }));
                    }
                    else
                    {
                        BeginInvoke(new Action(() =>
                        {
                            SavePlate(PlateNameInPlateRunFolder, false, false, true);
                            InitAnalyze(false, true);
                        }));
                        // In auto-repeat mode, IsRunning is cleared before the click is posted.
                        // The click is queued behind the save and analysis, and could run before
                        // the IsRunning=false further below. Without this early clear,
                        // StartRunSequence would find IsRunning still set and would not start the
                        // next run.
                        if (autoRunState)
                        {
                            //Trigger the run again...
                            QSMode = AppMode.SETUP;
                            IsRunning = false;
                            BeginInvoke(new Action(() =>
                            {
                                RunButton_Click(null, null);
                            }));
                        }
                    }
                    IsRunning = false;
                }
            }
            //reset the specialRoutines textbox
            BeginInvoke(new Action(DontRunWithSpecialRoutines));
        }

        /// <summary>
        /// Recomputes the min/max values for every well in SetupList, not only for the wells that
        /// were run.
        /// </summary>
        private void CalculatePlateWellMinMaxValuesForEntirePlate()
        {
            Well w = null;
            for (int i = 0; i < SetupList.Count; i++)
            {
                w = (Well)SetupList[i];
                CalculatePlateWellMinMaxValues(w, false);
            }            
        }

        /// <summary>
        /// Prefixes the abort text with a fluid-level warning when the hint is critical. For
        /// example, WasteFluidLevelCritical gives "Waste Container fluid level is critically
        /// high.\n\n" followed by RunAbortedString and ".\n\nReturning to Setup.".
        /// </summary>
        private void ShowStartRunMessageBoxOnAbort()
        {
            string abortMessage = string.Empty;
            switch (StartRunMessageBoxHint)
            {
                case PostMainHint.CarrierFluidLevelCritical:
                    abortMessage = "Carrier Container fluid level is critically low.\n\n";
                    break;
                case PostMainHint.WasteFluidLevelCritical:
                    abortMessage = "Waste Container fluid level is critically high.\n\n";
                    break;
                default:
                    break;
            }
            abortMessage = abortMessage + RunAbortedString + ".\n\nReturning to Setup.";
            ShowMessageBox(abortMessage, RunAbortedString,
                                MessageBoxButtons.OK, MessageBoxIcon.None,
                                MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Returns true only when the run thread was started. In every other case the wait dialog
        /// is closed, either here or inside ValidaterichTextBoxPlateProjectName, before false is
        /// returned.
        /// </summary>
        private bool StartRunSequence()
        {
            bool runStarted = false;
            // if we have no more runs left to schedule then start up the run sequence
            if (!IsRunning)
            {
                // check the setup for some wells to which this might apply
                if (!SetupTypesSelected())
                {
                    CloseStartRunWaitDialog();
                    MessageBox.Show(this, "No wells need to be run\nDid you create a plate with data to run?\nReturning to Setup.", "Run - No Well Data");
                    return false;
                }
                                
                if (!ValidaterichTextBoxPlateProjectName()) return false;

                // do all the complex setup run support stuff...
                GenerateRunList();
                // The well count is taken after GenerateRunList, so it already excludes wells
                // skipped as done when continuing a previous run.
                _numberOfWellsToRun = (uint)RunList.Count;

                SetRunMiniPlateIcons();

                // start a thread controlled by the engine to process the run
                engineResponse = RunEngineResponse.RETRY;
                RunThread = new Thread(new ThreadStart(StartRun));
                // Invariant culture keeps number and date formatting on the run thread independent
                // of the user's regional settings.
                RunThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                // The apartment state must be set before Start is called, because it cannot be
                // changed once the thread is running.
                RunThread.SetApartmentState(ApartmentState.STA);
                RunThread.Start();
                runStarted = true;
            }
            else
            {
                CloseStartRunWaitDialog();
            }

            return runStarted;
        }

        /// <summary>
        /// Fails when PlateProjectFilename has no file-name part. Otherwise it requires that
        /// PlateRunFolder can be created or already exists, which ValidateDirectory checks. On
        /// failure the wait dialog has already been closed when false is returned.
        /// </summary>
        private bool ValidaterichTextBoxPlateProjectName()
        {
            bool ValidPlateProjectName = false;
            string PlateProjectFileName = Path.GetFileNameWithoutExtension(PlateProjectFilename);
            if (PlateProjectFileName.Length == 0)
            {
                CloseStartRunWaitDialog();
                MessageBox.Show(this, "Please specify a QLB File for this Run.", "QLB File Not Specified");
                return false;
            }
            else
            {
                if (!ValidateDirectory(PlateRunFolder))
                    return false;
            }

            ValidPlateProjectName = true;
            return ValidPlateProjectName;
        }

        /// <summary>
        /// Directory.CreateDirectory creates the folder and any missing parents, and returns the
        /// existing folder without error. Exceptions it throws are not caught here. The result is
        /// then checked in order: it must exist, be a directory, and not be read-only. On each
        /// failure the wait dialog is closed, a message is shown, an entry is logged when 21 CFR 11
        /// logging is on, and false is returned.
        /// </summary>
        public bool ValidateDirectory(String DirectoryPath)
        {

            DirectoryInfo directory = Directory.CreateDirectory(DirectoryPath);
            if (!directory.Exists)
            {
                CloseStartRunWaitDialog();
                ShowMessageBox(
                        String.Format("Unable to create the \"{0}\" directory.", DirectoryPath),
                        "Directory Error",
                        MessageBoxButtons.OK, MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1);
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
					m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Unable to create the \"{0}\" directory. Run aborted.",
                                                                        DirectoryPath));
                return false;
            }

            if ((directory.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
            {
                CloseStartRunWaitDialog();
                ShowMessageBox(
                        String.Format("\"{0}\" is not a valid directory.  It may be a file!", DirectoryPath),
                        "Directory error",
                        MessageBoxButtons.OK, MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1);
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
					m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("\"{0}\" is not a valid directory. It may be a file! Run aborted.",
                                                                        DirectoryPath));
                return false;
            }

            if ((directory.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                CloseStartRunWaitDialog();
                ShowMessageBox(
                        String.Format("The \"{0}\" directory is Read-Only.", DirectoryPath),
                        "Directory error",
                        MessageBoxButtons.OK, MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1);
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
					m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("The \"{0}\" directory is Read-Only. Run aborted.",
                                                                        DirectoryPath));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Treats SetupList as 96 wells laid out 12 to a row, with index = i + l. In row mode, i
        /// steps 0, 12, …, 84 and l steps 0 to 11, so wells are taken row by row. In column mode, i
        /// steps 0 to 11 and l steps 0, 12, …, 84, so column 1 gives indices 1, 13, 25, …, 85. A
        /// SetupList shorter than 96 makes the indexer throw.
        /// </summary>
        private void GenerateRunList()
        {
            // this functinon puts the wells in the run list according to the defined order (DOWN or ACROSS)
            RunList.Clear();
            int i, j, anchor, m, jump, index;
            Well w;
            String QLBFilename;

            String DirectoryPath = Path.GetDirectoryName(PlateProjectFilename);
            String FileNameWOExt = Path.GetFileNameWithoutExtension(PlateProjectFilename);

            if (RowBasedInstrumentRun)
            {
                anchor = 95;  // last well
                m = 11;
                j = 12;
                jump = 1;
            }
            else
            {
                anchor = 11;  // last column
                m = 95;
                j = 1;
                jump = 12;
            }
		
            for (i = 0; i <= anchor; i = i + j)
            {
                for (int l = 0; l <= m; l = l + jump)
                {
                    // find the directional index of the next well in the setup list
                    index = i + l;
                    // get the actual well
                    w = (Well)SetupList[index];

                    // check if assays are selected for the actual well
                    if (w.AssayType[0] != Well.Type_NotUsed || w.AssayType[1] != Well.Type_NotUsed)
                    {
                        bool addWellToRunList = true;

                        //check for Continue Previous Run selection
                        if (ContinuePreviousRun)
                        {
                            // When continuing a previous run, a well is skipped if its raw result
                            // file, named like plate1_<label>_RAW.qlb in the plate project's
                            // folder, already exists.
                            QLBFilename = Path.Combine(DirectoryPath, String.Format("{0}_{1}_RAW.qlb", FileNameWOExt, w.FixedLabel));
                            addWellToRunList = !File.Exists(QLBFilename);
                        }

                        if (addWellToRunList)
                        {
                            // make sure this well has no concentrations
                            w.ClearConcentrations();
                            RunList.Add(w);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each call replaces the whole dictionary with one that maps the three chemistry type
        /// names to NVM positions. The colour-calibration entry is 0 unless it is given.
        /// </summary>
        private void SetRunOptionsSelectedColorCompensationNVMPositions(UInt16 forProbes, UInt16 forEva, UInt16 forColorCal = 0)
        {
            _runOptionsSelectedColorCompensationNVMPositionDictionary = new Dictionary<string, UInt16>()
            {
                {"Probes", forProbes},
                {"Interc", forEva},
                {"DD-SDB", forColorCal}
            };
        }

        private UInt16 GetRunOptionsSelectedColorCompensationNVMPosition(ChemistryConfiguration currentWellChemistryConfiguration)
        {
            // This lookup needs SetRunOptionsSelectedColorCompensationNVMPositions to have run
            // first. It throws KeyNotFoundException when the chemistry type is not one of the
            // three keys.
            return _runOptionsSelectedColorCompensationNVMPositionDictionary[currentWellChemistryConfiguration.ChemistryType];
        }

        #endregion
    }

}
