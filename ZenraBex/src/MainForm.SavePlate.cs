/*
 * Saves the current plate setup, and any peak or well results, through a ProcessedWriter, either
 * to a path the caller passes in or to one picked in a save dialog. SavePlate and SavePlateProject
 * share one pattern: choose the path, move any existing file aside to a backup, copy the well
 * controls into SetupList, write setup data, then well data when peak data exists, then the audit
 * log, close, and restore the old creation time. Both read and reset shared form state such as
 * PlateProjectFilename, PlateName, the have…Data flags and the plate dirty flag.
 * CopySetupWellInfoToMatchingControl pushes SetupList back into the grid controls after a save.
 * WriteWellData turns each well's per-channel settings into the record arrays the writer takes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;

using System.Data.OleDb;
using System.Data.Odbc;
using System.Media;

using QLShared;

namespace ZenraBex{
    public partial class MainForm : Form, ZenraBex.AmbientContext.IAmbientContext
    {
        #region Global variables
        /// <summary>
        /// Within this file, QSMode is compared only against RUN and ANALYZE: RUN changes the
        /// permission check and how templates are logged and reopened, and ANALYZE changes which
        /// control the wells are read from.
        /// </summary>
        public enum AppMode { SETUP, RUN, VIEW, ANALYZE, DOWNLOAD, LAYOUT, STARTUP };

        #endregion

        #region Generate and Save Plate-files

        /// <summary>
        /// Returns true only when a file was written; every cancelled dialog, refused permission,
        /// failed CSV export, failed backup or failed setup write returns false. An empty FileName
        /// opens a dialog, and IsExportingQLP writes the file without leaving PlateProjectFilename
        /// pointing at it.
        /// </summary>
        public bool SavePlate(string FileName = "", bool IsTemplate = false, bool IsExportingQLP = false, bool skipRegulatorySaveDialog = false)
        { //IF Filename not "" Then we save as (new file name in FileName).
            // Kept so an export can put the project path back once the exported file is written.
            string originalPlateProjectFilename = PlateProjectFilename;

            if (FileName == "") //show-GUI
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                // The regulatory prompt and permission check run only for plate files, not for
                // templates, exports or callers that pass skipRegulatorySaveDialog.
                if (!IsTemplate)
                {
                    // Saving a .qlp file - Check for 21 CFR11 Functionality and prompt for regulatory comment
                    if ((!IsExportingQLP) && (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled) && (!skipRegulatorySaveDialog))
                    {
                        // When the log form is null, the comment prompt is skipped but the user
                        // permission check below still runs.
                        if (m_qs21CFR11LogForm != null)
                        {
                            m_qs21CFR11LogForm.ShowSaveMessage(true);
                            // Anything other than OK, such as closing the comment dialog, aborts
                            // the save before any file is touched.
                            if (m_qs21CFR11LogForm.ShowDialog(this) != DialogResult.OK)
                            {
                                return false;
                            }
                        }

                        // conditionally write to file based on UserManagement settings
                        if (!m_p21CFR11FunctionalityMgr.CanUserSaveQLPFile((QSMode == AppMode.RUN), (QSMode == AppMode.RUN)))
                        {
                            return false;
                        }
                    }

                    saveFileDialog1.Title = "Save Plate File";
                    // A project that has never been saved opens in the data directory only when
                    // UseInitialDirectory is set; otherwise the dialog picks its own folder.
                    if (PlateProjectFilename == "")
                    {
                        if (UseInitialDirectory)
                        {
                            saveFileDialog1.InitialDirectory = DrariRelDataDirectory;
                        }
                    }
                    else
                    {
                        saveFileDialog1.InitialDirectory = Path.GetDirectoryName(PlateProjectFilename);
                    }
                }
                else
                {
                    saveFileDialog1.Title = "Save Template File";
                    if (PlateProjectFilename == "")
                    {
                        saveFileDialog1.InitialDirectory = DrariRelTemplateDirectory;
                    }
                    else
                    {
                        saveFileDialog1.InitialDirectory = DrariRelTemplateDirectory;
                    }
                }
                // The name box is refreshed from the current project path before the dialog opens,
                // so a cancel leaves it showing the existing project.
                richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                if (richTextBoxPlateProjectName.Text == "")
                {
                    QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                }
                else
                {
                    QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, PlateProjectFilename);
                }

                // The suggested name is cleared first and filled in only for a named project, for
                // example a project ending in Run7 gives Run7 plus the plate or template
                // extension.
                saveFileDialog1.FileName = string.Empty;
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = false;

                if (!IsTemplate)
                {
                    saveFileDialog1.Filter = ZenraBexQLPFilter;
                    saveFileDialog1.DefaultExt = QLPDefaultExtension;

                    if (PlateProjectFilename != "")
                    { saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(PlateProjectFilename) + this.QLPDefaultExtension; }
                }
                else
                {
                    saveFileDialog1.Filter = ZenraBexQLTCSVFilter;
                    saveFileDialog1.DefaultExt = QLTDefaultExtension;
                    if (PlateProjectFilename != "")
                    {
                        saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(PlateProjectFilename) + this.QLTDefaultExtension;
                    }
                }

                DialogResult dlgResult = saveFileDialog1.ShowDialog(this);
                if (dlgResult == DialogResult.OK)
                {                    
                    // name is later used for PlateName and the name box; in the CSV case it is
                    // replaced by the name derived from the export.
                    string name = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                    string extension = Path.GetExtension(saveFileDialog1.FileName);
                    // Choosing a CSV name writes the CSV export first. The plate file then becomes
                    // a template named after the csvFile out value under the fixed templates
                    // folder, not after the name typed in the dialog. Example: picking X.csv
                    // points PlateProjectFilename at C:\DrariRel\Templates\<csvFile name> plus the
                    // QLT extension. A failed export cancels the whole save.
                    if (string.Compare(".CSV", Path.GetExtension(saveFileDialog1.FileName), true) == 0)
                    {
                        // The extension test above ignores case, so X.CSV and x.csv both take this
                        // branch whatever dialog title was shown.
                        if (ExportCSVSetupData(saveFileDialog1.FileName, out string csvFile))
                        {
                            PlateProjectFilename = @"C:\DrariRel\Templates\" + Path.GetFileNameWithoutExtension(csvFile) + this.QLTDefaultExtension;
                            name = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Any other extension is used as typed, with the folder the user chose in
                        // the dialog.
                        PlateProjectFilename = saveFileDialog1.FileName;
                    }
                    PlateName = name;
                    richTextBoxPlateProjectName.Text = name;
                    if (richTextBoxPlateProjectName.Text == "")
                    {
                        QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                    }
                    else
                    {
                        QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, PlateProjectFilename);
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Saving a .qlp file - Check for 21 CFR11 Functionality and prompt for regulatory comment
                if ((!IsTemplate) && (!IsExportingQLP) && (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled) && (!skipRegulatorySaveDialog))
                {
                    if (m_qs21CFR11LogForm != null)
                    {
                        m_qs21CFR11LogForm.ShowSaveMessage(true);
                        if (m_qs21CFR11LogForm.ShowDialog(this) != DialogResult.OK)
                        {
                            return false;
                        }
                    }

                    // conditionally write to file based on UserManagement settings
                    if (!m_p21CFR11FunctionalityMgr.CanUserSaveQLPFile((QSMode == AppMode.RUN), (QSMode == AppMode.RUN)))
                    {
                        return false;
                    }
                }

                // With an explicit FileName there is no dialog; the name box is updated only when
                // the GUI is shown and this is not an export, so an export leaves the displayed
                // project unchanged.
                PlateProjectFilename = FileName;
                if ((ShowGUI) && (!IsExportingQLP))
                {
                    richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                    if (richTextBoxPlateProjectName.Text == "")
                    {
                        QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                    }
                    else
                    {
                        QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, PlateProjectFilename);
                    }
                }
            }

            // The well editor is hidden before saving, whichever path supplied the file name.
            if (QSWellEditorForm1 != null) { QSWellEditorForm1.Visible = false; }
            if (PlateProjectFilename == "")
            {
                MessageBox.Show(this, "Please specify a QLB or QLP File for Saving Setup Data.", "QLB or QLP File Not Specified", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The wait cursor is shown only with the GUI; it is not reset here and is left to the
            // form's normal cursor handling.
            if (ShowGUI) { Cursor.Current = Cursors.WaitCursor; }

            ProcessedWriter p = null;
            // The default of now is used only when the creation time could not be read;
            // creationTimeSet records whether it was.
            DateTime oldFileCreationDateTime = DateTime.Now;
            // if a file has already been saved previously then replace it, otherwise use save as.
            bool creationTimeSet = false;
            // An existing file is moved aside first, so the new file is written fresh under the
            // same name while the old content stays under the backup name.
            if (File.Exists(PlateProjectFilename))
            {
                string pathname = Path.GetDirectoryName(PlateProjectFilename);
                // Path.Combine: same as "\\" on Windows; under Mono "\\" is no separator and the backup left the folder.
                string backupFile = Path.Combine(pathname, Path.GetFileNameWithoutExtension(PlateProjectFilename) + this.QLPBackUpDefaultExtension);

                try
                {
                    // Read before the move, since after the move the project path no longer
                    // exists.
                    oldFileCreationDateTime = File.GetCreationTime(PlateProjectFilename);
                    creationTimeSet = true;
                    File.Move(PlateProjectFilename, backupFile);
                }
                catch (Exception e)
                {
                    // one possible exception is cross device links preventing file move
                    // potential issue with file move when cross-device link error occurs, file permissions and ownership are transferred
                    // mitigate this issue by using File.Copy, then File.Delete
                    e.ToString();
                    // File.Move throws when the destination already exists, so on a second save
                    // the old backup makes this copy-with-overwrite path the one that actually
                    // replaces it.
                    try
                    {
                        File.Copy(PlateProjectFilename, backupFile, true);
                        File.Delete(PlateProjectFilename);
                    }
                    catch (Exception e2)
                    {
                        e2.ToString();
                        string temp = "Unable to save plate " + PlateProjectFilename + "\nCheck to see if file is in use and try again";
                        // The user is told to retry; nothing has been written yet and the method
                        // stops with false.
                        MessageBox.Show(this, temp, "Save Plate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }

                // An existing file gets its timestamp from QLBCreationDateTimeStamp using the
                // backup copy, while a new file passes null; the final flag enables the audit
                // section only when the regulatory feature is on and this is not an export.
                p = new ProcessedWriter(PlateProjectFilename, "Ch1,Ch2", !RowBasedInstrumentRun, "", QLBCreationDateTimeStamp(qlb, backupFile), QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled && !IsExportingQLP);
            }
            else
            {
                p = new ProcessedWriter(PlateProjectFilename, "Ch1,Ch2", !RowBasedInstrumentRun, "", null, QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled && !IsExportingQLP);
            }

            // Copy the controls status info not necessarily linked to well - selected regions, comments
            if (ShowGUI)
            {
              // With the GUI shown, the grid controls hold the latest edits, so they are copied
              // into SetupList before it is written. localSetupListIndex advances in row-major
              // grid order: row 1 column 1 is 0, row 1 column 12 is 11, row 2 column 1 is 12.
              int localSetupListIndex = 0;
              QSWellInfoCtrl qsWellInfoCtrl1 = null;
              if (QSMode == AppMode.ANALYZE)
              {
                QSMiniWellInfoCtrl qsMiniWellInfoCtrl1 = null;
                // In ANALYZE mode both the plate control and the mini analyze control get their
                // versions updated, but SetupList is filled from the mini control's well.
                for (int row = 1; row <= 8; row++)
                {
                  for (int column = 1; column <= 12; column++)
                  {
                    qsWellInfoCtrl1 = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    UpdateWellVersions(qsWellInfoCtrl1.w);
                    qsMiniWellInfoCtrl1 = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row);                                       
                    UpdateWellVersions(qsMiniWellInfoCtrl1.w);

                    ((Well)SetupList[localSetupListIndex]).Copy(qsMiniWellInfoCtrl1.w);
                    localSetupListIndex++;
                  }
                }
              }
              else
              {
                // In every other mode SetupList is filled from the main plate grid only.
                for (int row = 1; row <= 8; row++)
                {
                  for (int column = 1; column <= 12; column++)
                  {
                    qsWellInfoCtrl1 = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    UpdateWellVersions(qsWellInfoCtrl1.w);
                    ((Well)SetupList[localSetupListIndex]).Copy(qsWellInfoCtrl1.w);
                    localSetupListIndex++;
                  }
                }
              }
            }

            // On failure the writer is closed and false returned; by this point any earlier file
            // has already been moved to its backup name.
            if (!p.WriteSetupData(SetupList))
            {
                MessageBox.Show(this, "Error Saving Setup Data " + PlateProjectFilename, "Error Saving Setup Data", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                p.Close();
                return false;
            }
            else if (ShowGUI)
            { CopySetupWellInfoToMatchingControl(); }

            // havePeakData is read right after SetHavePeakData; well data is written only for
            // plate saves when it is set, never for templates.
            SetHavePeakData();
            if ((!IsTemplate)&&(havePeakData))
            {
                WriteWellData(p, true);
            }

            // Templates drop the pending audit entries, unless they are recorded below, so they are
            // not carried into a later plate save.
            if (IsTemplate && !((QSMode == AppMode.RUN) && Path.GetExtension(PlateProjectFilename).Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))) // no need to save log information for the empty file, it will be discarded.
            {
                // Example: a template saved in SETUP mode as a QLT file clears the entries; a
                // template saved in RUN mode with the plate extension keeps them and writes them
                // below.
                m_p21CFR11FunctionalityMgr.ClearLogEntries();
            }

            // if it is a template, but the software is in RUN mode, decide to record that even though it is a template
            if (!IsTemplate || ((QSMode == AppMode.RUN) && Path.GetExtension(PlateProjectFilename).Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase)))
            {
                // Write 21 CFR11 Functionality Compliance audit log information
                if ((QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled) && (!IsExportingQLP))
                {
                    // The log is written for plate saves, and for RUN-mode templates with the
                    // plate extension, only when the regulatory feature is on and the file is not
                    // an export.
                    p.WriteEventLog(m_p21CFR11FunctionalityMgr.PlateLogEntries);
                }
            }
            if (!IsTemplate) {
                // The writer is closed before the creation time is set, so the restored time is
                // applied to the finished file.
                p.Close();
                if (creationTimeSet)
                {
                    try
                    {
                        // Only runs when the old creation time was read, so a re-saved file keeps
                        // its first creation time instead of the time of this save.
                        File.SetCreationTime(PlateProjectFilename, oldFileCreationDateTime);
                    }
                    catch
                    {

                        // failing here isn't so important, creation time is not being set but plate still saved
                    }

                    // Both branches set creationTimeSet back to false after the restore attempt.
                    creationTimeSet = false;
                }
            }
            else
            {
                p.Close();

                if (creationTimeSet)
                {
                    try
                    {
                        File.SetCreationTime(PlateProjectFilename, oldFileCreationDateTime);
                    }
                    catch
                    {
                        // failing here isn't so important, creation time is not being set but plate still saved
                    }

                    creationTimeSet = false;
                }

                // if saving a template while in RUN mode and 21 CFR11 Functionality is on, reload the file (to honor its read-only state)
                if ((QSMode == AppMode.RUN) && (Path.GetExtension(PlateProjectFilename).Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase)))
                {
                    // A RUN-mode template saved with the plate extension is reopened with the
                    // third argument false; other templates pass true. The rest of the arguments
                    // are the same.
                    OpenPlateProject(PlateProjectFilename, false, false, true, true);
                }
                else
                {
                    OpenPlateProject(PlateProjectFilename, false, true, true, true);
                }
            }

            //updates that we need to do when we write out a file - clear the analyzed data
            haveAnalyzedRawData = false;
            haveAnalyzedPeakData = false;
            AnalyzedRawDataFoldername = "";

            if (IsExportingQLP) //this is a little awkward later on the GUI gets updated in the middle
            {
                // An export restores the original project path and returns before the dirty flag
                // and save GUI are updated, so the exported file does not become the current
                // project.
                PlateProjectFilename = originalPlateProjectFilename;
                return true;
            }

            if (ShowGUI)
            {
                // The plate is marked clean, a run is flagged as needed, and the save state is
                // shown in the GUI.
                qsPlateCtrl1.SetPlateDirtyFlag(false);
                PlateRunNeeded = true;

                SetPlateSaveGUI();
            }

            return true;
        }

        /// <summary>
        /// Writes equipment data once, then one well record per SetupList entry in list order. With
        /// tryAnalyzeListWells, a well found in AnalyzeList by FixedLabel replaces the setup well
        /// for that record, and the setup well is used when none is found; SavePlate passes true
        /// and SavePlateProject passes false.
        /// </summary>
        public void WriteWellData(ProcessedWriter p, bool tryAnalyzeListWells)
        {
            int SetupCount = 0, nChannel;
            Well well;
            SetupCount = SetupList.Count;
      

            // The arrays are allocated once and overwritten for each well. Two entries hold one
            // per channel; the baseline array has three so the sum channel fits at index 2.
            QLBFilePeakProcessingDetail[] TempPD = new QLBFilePeakProcessingDetail[2];
            QLBFilePeakProcessingDetailMinAmplitude[] TempPDM = new QLBFilePeakProcessingDetailMinAmplitude[2];
            QLBFileQuantitationProcessingDetail[] TempQD = new QLBFileQuantitationProcessingDetail[2];
            QLBFileQuantitationData[] TempQRD = new QLBFileQuantitationData[2];
            QLBFileBaselineInfo[] TempBD = new QLBFileBaselineInfo[3];
            QLBFileUserQuality[] TempQFD = new QLBFileUserQuality[2];
            UInt64[] TempStatusBits = new UInt64[2];

            // Equipment data is written once before any well records.
            p.WriteEquipmentData(equipmentMake, equipmentModel, equipmentSerialNumber, compensationMatrix, equipmentDropletVolume, 
          PMTSoftwareGain, equipmentFirstColorCompensationMatrices, equipmentColorCompensationMatrixMask, PlateHolderId, equipmentSecondColorCompensationMatrices);

            for (int i = 0; i < SetupCount; i++)
            {

                well = (Well)SetupList[i];
                // CurrentWell is the number ConvertToInt derives from the well's FixedLabel. It
                // indexes the analyzed peak, gating and cluster sets passed below, and is left
                // holding the last well's value after the loop.
                CurrentWell = Well.ConvertToInt(well.FixedLabel);

                if (tryAnalyzeListWells && (AnalyzeList != null))
                {
                    Well wtemp = null;
                    wtemp = FindAnalyzeWell(well.FixedLabel);
                    // Falls back to the setup entry when FindAnalyzeWell returns null.
                    well = wtemp ?? (Well)SetupList[i];
                }

              // Only channels 0 and 1 are filled in the loop; nChannel is also the index of the
              // sum baseline entry.
              nChannel = 2;
              for (int Ch = 0; Ch < nChannel; Ch++)
              {


                // initialize local variables to setupdata
                TempPD[Ch].TriggerSigmaMultiplier = well.TriggerSigmaMultiplier[Ch];
                // Each field copies the well's value for channel Ch, so channel 0 and channel 1 of
                // one well share the record arrays written in a single call.
                TempPD[Ch].TriggerFixedOffset = well.TriggerFixedOffset[Ch];
                TempPDM[Ch].TriggerMinAmplitude = well.TriggerMinAmplitude[Ch];
                TempQD[Ch].WidthGateSigmaMultiplier = well.WidthGateSigmaMultiplier[Ch];
                TempQD[Ch].MinWidthGate = well.MinWidthGate[Ch];
                TempQD[Ch].MinWidthGateConfidence = well.MinWidthGateConfidence[Ch];
                TempQD[Ch].MaxWidthGate = well.MaxWidthGate[Ch];
                TempQD[Ch].MaxWidthGateConfidence = well.MaxWidthGateConfidence[Ch];
                TempQD[Ch].MinQualityGate = well.MinQualityGate[Ch];
                TempQD[Ch].MinQualityGateConfidence = well.MinQualityGateConfidence[Ch];
                TempQD[Ch].Threshold = well.Threshold[Ch];
                TempQD[Ch].ThresholdConfidence = well.ThresholdConfidence[Ch];
                TempQD[Ch].MultiWellThresholdConfidence = well.MultiWellThresholdConfidence[Ch];
                // The stored flag is the inverse of UseManualSetting: a well set to manual writes
                // UseAutoThreshold false.
                TempQD[Ch].UseAutoThreshold = !well.UseManualSetting[Ch];
                TempQD[Ch].UseSingleWell = well.UseSingleWell[Ch];
                // Nullable values without a value are written as 0; for example a null
                // ManualThreshold on channel 1 gives ManualThreshold 0.0 in TempQD[1].
                TempQD[Ch].ManualThreshold = well.ManualThreshold[Ch].HasValue ? (Single)well.ManualThreshold[Ch] : (Single)0;
                TempQD[Ch].MultiWellThreshold = well.MultiWellThreshold[Ch].HasValue ? (Single)well.MultiWellThreshold[Ch] : (Single)0;
                TempQD[Ch].MultiWellManualThreshold = well.MultiWellManualThreshold[Ch].HasValue ? (Single)well.MultiWellManualThreshold[Ch] : (Single)0;
                // Concentration and both confidence bounds likewise become 0 when they hold no
                // value.
                TempQRD[Ch].Concentration = well.Concentration[Ch].HasValue ? (Single)well.Concentration[Ch] : (Single)0;
                TempQRD[Ch].ConfidenceLowerBound = well.MinConfidenceInterval[Ch].HasValue ? (Single)well.MinConfidenceInterval[Ch] : (Single)0;
                TempQRD[Ch].ConfidenceUpperBound = well.MaxConfidenceInterval[Ch].HasValue ? (Single)well.MaxConfidenceInterval[Ch] : (Single)0;
                TempBD[Ch].Mean = well.BaselineInfo[Ch].Mean;
                TempBD[Ch].Stdev = well.BaselineInfo[Ch].Stdev;
                TempBD[Ch].Min = well.BaselineInfo[Ch].Min;
                TempBD[Ch].Max = well.BaselineInfo[Ch].Max;
                TempBD[Ch].Initial = well.BaselineInfo[Ch].Initial;
                TempBD[Ch].BuffersProcessed = well.BaselineInfo[Ch].BuffersProcessed;
                TempBD[Ch].BuffersUsed = well.BaselineInfo[Ch].BuffersUsed;
                TempQFD[Ch].Flags = well.QualityFlags[Ch];
                TempQFD[Ch].Score = well.QualityScore[Ch];
                TempStatusBits[Ch] = well.StatusBits[Ch];
              }

              // copy sum channel data last in array (increasing array size by 1)
              TempBD[nChannel].Mean = well.SUMBaselineInfo.Mean;
              // Example: with nChannel 2, TempBD[0] and TempBD[1] hold the channel baselines and
              // TempBD[2] holds SUMBaselineInfo.
              TempBD[nChannel].Stdev = well.SUMBaselineInfo.Stdev;
              TempBD[nChannel].Min = well.SUMBaselineInfo.Min;
              TempBD[nChannel].Max = well.SUMBaselineInfo.Max;
              TempBD[nChannel].Initial = well.SUMBaselineInfo.Initial;
              TempBD[nChannel].BuffersProcessed = well.SUMBaselineInfo.BuffersProcessed;
              TempBD[nChannel].BuffersUsed = well.SUMBaselineInfo.BuffersUsed;

              // The channel count is written as the byte 2.
              p.WriteWellData((UInt32)CurrentWell, (Byte)nChannel, well.SampleRate, (Byte)16, (Single)3.0, (Single)0.0,
                              (Byte)1, well.FlowRate, AnalyzedPeakDataSet[CurrentWell], AnalyzedEventGatingFlagsSet[CurrentWell], AnalyzedEventClusterCallsSet[CurrentWell],
                              well.ClusterEventsConfidence, well.MultiWellClusterEventsConfidence, well.WasThresholded, TempPD, TempPDM, TempQD,
                              TempQRD, well.ColorCompensationMatrixApplied, well.NumberOfRejectedEvents, well.NumberOfSaturatedEvents, (UInt32)well.VerticalStreakRejects, well.NumberOfVerticalStreaks,
                              well.PeakDetectionVersionMajor, well.PeakDetectionVersionMinor, well.PostAnalysisVersionMajor, well.PostAnalysisVersionMinor, well.SelectedPos, well.UseClusterAlgorithm,
                              TempBD, TempQFD, TempStatusBits, well.AdaptiveWidthGatingBins,
                              well.SystemVersion, well.CompensationMatrixSelectedMask, well.ColorCompensationMatrixGroupIndex, well.DropletVolume, well.ProductionGatingMask);
                
            }
        }

        /// <summary>
        /// Copies SetupList back into the 96 grid controls at rows 1 to 8 and columns 1 to 12,
        /// clears each control's dirty flags, and updates WorkingPlateWellList at the same index.
        /// It then passes WorkingPlateWellList and BackupPlateWellList to the plate control.
        /// </summary>
        public void CopySetupWellInfoToMatchingControl()
        {
            QSWellInfoCtrl qsWellInfoCtrl1 = null;
            for (int row = 1; row <= 8; row++)
            {
                for (int column = 1; column <= 12; column++)
                {
                    // The SetupList index comes from the control's well FixedLabel, not from its
                    // grid position, so each control receives the setup entry with its own label.
                    qsWellInfoCtrl1 = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);

                    // find controls index, they are not completely arranged in the order listed because of tableLayout reordering
                    int index = Well.ConvertToInt(qsWellInfoCtrl1.w.FixedLabel);

                    // copy setup list data to the user interface wells
                    qsWellInfoCtrl1.w.Copy((Well)SetupList[index]);
                    // Both dirty flags are cleared because the control now matches the saved data.
                    qsWellInfoCtrl1.dirty = false;
                    qsWellInfoCtrl1.dirtySelection = false;

                    // also setup tables
                    WorkingPlateWellList[index].Copy(qsWellInfoCtrl1);
                }
            }
            // Called once, after all 96 controls have been updated.
            qsPlateCtrl1.CopyWellCtrlInfoList(WorkingPlateWellList, BackupPlateWellList);
        }

        /// <summary>
        /// Saves the project without returning a result; a cancel or error just returns. With peak
        /// data, present or analyzed, the dialog offers the processed-file format, otherwise the
        /// template format, and the chosen name is then placed in a fixed data or template
        /// directory.
        /// </summary>
        public void SavePlateProject(string FileName = "")
        { //IF Filename not "" Then we save as (new file name in FileName).

            if (QSWellEditorForm1 != null) { QSWellEditorForm1.Visible = false; }
            if (FileName == "")
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                // The dialog type depends on whether any peak data exists, not on a caller flag as
                // in SavePlate.
                if ((havePeakData) || (haveAnalyzedPeakData))
                {
                    saveFileDialog1.Title = "Save ZenraBex Processed File";
                    saveFileDialog1.DefaultExt = QLPDefaultExtension;
                    saveFileDialog1.Filter = ZenraBexQLPFilter;
                    if (UseInitialDirectory || (Directory.GetCurrentDirectory() == this.QLTDefaultExtension))
                        saveFileDialog1.InitialDirectory = DrariRelDataDirectory;
                }
                else
                {
                    saveFileDialog1.Title = "Save ZenraBex Template File";
                    saveFileDialog1.DefaultExt = QLTDefaultExtension;
                    saveFileDialog1.Filter = ZenraBexQLTCSVFilter;
                    saveFileDialog1.InitialDirectory = DrariRelTemplateDirectory;
                }
                richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                if (richTextBoxPlateProjectName.Text == "")
                {
                    QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                }
                else
                {
                    QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, PlateProjectFilename);
                }
                saveFileDialog1.FileName = string.Empty;
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = false;
                DialogResult dlgResult = saveFileDialog1.ShowDialog(this);
                if (dlgResult == DialogResult.OK)
                {
                    string name = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                    string extension = Path.GetExtension(saveFileDialog1.FileName);

                    // create plate run folder
                    PlateDateTime = DateTime.Now.ToString(FolderDateTimeFormat);
                    // Example: name Run7 gives DrariRelDataDirectory\Run7_ followed by
                    // PlateDateTime. The folder is only named here, not created.
                    PlateRunFolder = Path.Combine(DrariRelDataDirectory, string.Format("{0}_{1}", name, PlateDateTime));

                    // PlateRunFolder comes from the chosen name and the current time in
                    // FolderDateTimeFormat. When that folder already exists, the user is warned
                    // and the form goes back to setup mode before anything is written.
                    if (Directory.Exists(PlateRunFolder))
                    {
                        string message = "The plate " + name + " has been run within the last minute.\nPlease wait another minute before running again.";
                        MessageBox.Show(this, message);

                        // restore yourself back to setup mode since the plate run folder exists
                        InitSetup();
                        return;
                    }

                    // set plate project filename correct 
                    if (extension == QLPDefaultExtension)
                    {
                        // The extension check is an exact, case-sensitive comparison with
                        // QLPDefaultExtension. Any other extension, a different case included,
                        // puts the file in the template directory with the template extension. The
                        // folder chosen in the dialog is not used either way.
                        PlateProjectFilename = Path.Combine(DrariRelDataDirectory, (name + QLPDefaultExtension));
                    }
                    else
                    {
                        PlateProjectFilename = Path.Combine(DrariRelTemplateDirectory, (name + QLTDefaultExtension));
                    }

                    PlateName = name;
                    richTextBoxPlateProjectName.Text = name;
                    if (richTextBoxPlateProjectName.Text == "")
                    {
                        QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                    }
                    else
                    {
                        QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, PlateProjectFilename);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // An explicit FileName is used as given and always updates the name box.
                PlateProjectFilename = FileName;
                richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                if (richTextBoxPlateProjectName.Text == "")
                {
                    QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                }
                else
                {
                    QSToolTip.SetToolTip(this.richTextBoxPlateProjectName, PlateProjectFilename);
                }
            }
            if (QSWellEditorForm1 != null) { QSWellEditorForm1.Visible = false; }
            if (PlateProjectFilename == "")
            {
                MessageBox.Show(this, "Please specify a QLB File for Saving Setup Data.", "QLB File Not Specified", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Unlike SavePlate, the wait cursor is set without checking ShowGUI.
            Cursor.Current = Cursors.WaitCursor;

            DateTime oldFileCreationDateTime = DateTime.Now;
            // if a file has already been saved previously then replace it, otherwise use save as.
            bool creationTimeSet = false;
            ProcessedWriter p = null;

            // Uses the same backup sequence as SavePlate: move to the backup name, or fall back to
            // copy-with-overwrite and delete.
            if (File.Exists(PlateProjectFilename))
            {
                string pathname = Path.GetDirectoryName(PlateProjectFilename);
                // Path.Combine: same as "\\" on Windows; under Mono "\\" is no separator and the backup left the folder.
                string backupFile = Path.Combine(pathname, Path.GetFileNameWithoutExtension(PlateProjectFilename) + this.QLPBackUpDefaultExtension);

                try
                {
                    oldFileCreationDateTime = File.GetCreationTime(PlateProjectFilename);
                    creationTimeSet = true;
                    File.Move(PlateProjectFilename, backupFile);
                }
                catch (Exception e)
                {
                    // one possible exception is cross device links preventing file move
                    // potential issue with file move when cross-device link error occurs, file permissions and ownership are transferred
                    // mitigate this issue by using File.Copy, then File.Delete
                    e.ToString();
                    try
                    {
                        File.Copy(PlateProjectFilename, backupFile, true);
                        File.Delete(PlateProjectFilename);
                    }
                    catch (Exception e2)
                    {
                        // fail with message
                        e2.ToString();
                        string temp = "Unable to save plate " + PlateProjectFilename + "\nCheck to see if file is in use and try again";
                        MessageBox.Show(this, temp, "Save Plate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // Both branches compute a timestamp: from the backup for an existing file, from
                // the target path for a new one, where SavePlate passes null instead.
                p = new ProcessedWriter(PlateProjectFilename, "Ch1,Ch2", !RowBasedInstrumentRun, "", QLBCreationDateTimeStamp(qlb, backupFile), QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled);
            }
            else
            {
                p = new ProcessedWriter(PlateProjectFilename, "Ch1,Ch2", !RowBasedInstrumentRun, "", QLBCreationDateTimeStamp(qlb, PlateProjectFilename), QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled);
            }

            // The grid is copied into SetupList in row-major order without UpdateWellVersions and
            // without refreshing the controls afterwards.
            int SetupListIndex = 0;
            QSWellInfoCtrl qsWellInfoCtrl1 = null;
            for (int row = 1; row <= 8; row++)
            {
                for (int column = 1; column <= 12; column++)
                {
                    qsWellInfoCtrl1 = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    ((Well)SetupList[SetupListIndex]).Copy(qsWellInfoCtrl1.w);
                    SetupListIndex++;
                }
            }
            if (!p.WriteSetupData(SetupList))
            {
                MessageBox.Show(this, "Error Saving Setup Data " + PlateProjectFilename, "Error Saving Setup Data", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                p.Close();
                return;
            }
            // Analyzed wells are not substituted here, since tryAnalyzeListWells is false.
            if (havePeakData)
                WriteWellData(p, false);

            // The audit log is written whenever the regulatory feature is on, with no template or
            // export exception.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                p.WriteEventLog(m_p21CFR11FunctionalityMgr.PlateLogEntries);
            }

            p.Close();

            // Same creation-time restore as in SavePlate, done after Close.
            if (creationTimeSet)
            {
                try
                {
                    File.SetCreationTime(PlateProjectFilename, oldFileCreationDateTime);
                }
                catch
                {
                    // failing here isn't so important, creation time is not being set but plate still saved
                }

                creationTimeSet = false;
            }

            //update to recognize that we have cleared the Analyze results
            haveAnalyzedRawData = false;
            haveAnalyzedPeakData = false;
            AnalyzedRawDataFoldername = "";

            qsPlateCtrl1.SetPlateDirtyFlag(false);
            PlateRunNeeded = true;
        } // SavePlateProject()

        /// <summary>
        /// Calls SavePlate with an empty name, so the dialog path is taken with the plate defaults;
        /// the result is ignored.
        /// </summary>
        public void SavePlateProjectButton_Click(object sender, EventArgs e)
        { //don't save the file as Template
            SavePlate("");
        }

        #endregion

        #region Other Utilities

        /// <summary>
        /// Resets processed state: drops the event data and clears the gating flags, cluster calls
        /// and flag sets. It then sets all four have…Data flags to false, resets the analyze
        /// display and sets IsRunning to false.
        /// </summary>
        public void ClearPreviousProcessedInformation()
        {
            //old
            AnalyzedRawDataFoldername = "";

            //new - as much as possible replace with memory version.
            if (null != QLEvents)
                QLEvents = null;
            // Passed by ref so Clear can act on the QLEventGatingFlags field itself.
            EventGatingFlags.Clear(ref QLEventGatingFlags);
            EventClusterCalls.Clear(ref QLEventClusterCalls);
            ClearFlagSets(); //does the set-stuff

            // The chained assignment sets haveAnalyzedPeakData, haveAnalyzedRawData, havePeakData
            // and haveRawData to false, so a later SavePlate writes no well data until peak data
            // is found again.
            haveAnalyzedPeakData = haveAnalyzedRawData = havePeakData = haveRawData = false;

            ResetAnalyzeInfoAndDisplay();

            IsRunning = false;
        }
        #endregion
    }
}
