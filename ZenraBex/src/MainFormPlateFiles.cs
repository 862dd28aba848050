/*
 * Opens a plate or template file into the main form and loads its per-well setup and processed
 * data into SetupList and the per-well peak, gating-flag and cluster-call arrays. The path comes
 * from the caller or from an open dialog, and the file is read through a QLBFileAccess held in
 * qlb. A normal load clears and replaces the current plate state. A template overlay copies setup
 * fields from the template onto the wells of the plate already open, and reprocesses the wells
 * whose setup changed. If a well's stored algorithm versions differ from the accepted ones, or
 * reprocessing is forced, the plate is renamed to a versioned name and copied back, then
 * reprocessed from raw files or re-read and auto-processed. The method ends by saving when it
 * overlaid or reprocessed, refreshing the GUI, and returning whether the load went ahead.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Resources;
using System.Drawing;
using WelnoRel;
using System.Diagnostics;

using ZedGraph;

namespace ZenraBex
{
    public partial class MainForm : Form, AmbientContext.IAmbientContext
    {
        /// <summary>
        /// An empty PlateName shows a file dialog. readProcessedData controls whether the stored
        /// peak, gating and cluster data are read or only per-well minimum amplitudes.
        /// CheckAlgorithmVersion enables the old-version prompt and rename path.
        /// AskToSavePlateWithOldAlgorithm controls whether that prompt is shown. ReprocessData
        /// forces that path, and the method also sets it itself when a well has events but no
        /// cluster calls. Cancellations and most failures return false.
        /// </summary>
        public bool OpenPlateProject(String PlateName = "", bool readProcessedData = true, bool IsTemplate = false, bool CheckAlgorithmVersion = true, bool AskToSavePlateWithOldAlgorithm = true, bool ReprocessData = false)
        {
            // The well editor is hidden before any plate state changes, so it cannot keep showing
            // a well from the plate being replaced.
            if (this.QSWellEditorForm1 != null) this.QSWellEditorForm1.Visible = false;
            // This starts as OK so that a caller-supplied path skips the dialog and still passes
            // the OK check below; only the dialog branch can change it.
            DialogResult dialogResult = DialogResult.OK;
            // In overlay mode PlateName keeps pointing at the plate already open and TempPlateName
            // holds the template path. Every read in that mode goes to TempPlateName, and every
            // write or save goes to PlateName.
            Boolean bOverlayWithTemplate = false;
            String TempPlateName = "";

            // These two are set together only when an existing versioned file is moved aside
            // during the rename. At the end, the creation time captured here is written back onto
            // PlateProjectFilename and the flag is cleared.
            DateTime fileModificationTime = DateTime.Now;
            Boolean doNotModifyModificationTime = false;

            // Interactive path: the dialog's filter, extension and starting folder depend on
            // whether a template or a plate is being opened.
            if (PlateName == "")
            {
                string fileName = this.richTextBoxPlateProjectName.Text;
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                if (IsTemplate)
                {
                    openFileDialog1.Title = "Open ZenraBex Template File";
                    openFileDialog1.DefaultExt = QLTDefaultExtension;
                    openFileDialog1.Filter = ZenraBexQLTCSVFilter;
                    openFileDialog1.InitialDirectory = MainForm.DrariRelTemplateDirectory;
                }
                else
                {
                    openFileDialog1.Title = "Open ZenraBex Plate File";
                    openFileDialog1.DefaultExt = QLPDefaultExtension;
                    openFileDialog1.Filter = ZenraBexQLPFilter;
                    // The data directory is used as the starting folder only when the one-shot
                    // UseInitialDirectory flag is set, or when the process's current directory is
                    // the template directory. The flag is cleared right away, so later opens start
                    // wherever the dialog last left off.
                    if (this.UseInitialDirectory == true ||
                        Directory.GetCurrentDirectory() == MainForm.DrariRelTemplateDirectory)
                        openFileDialog1.InitialDirectory = DrariRelDataDirectory;
                    this.UseInitialDirectory = false;
                }
                openFileDialog1.FilterIndex = 1;
                // With RestoreDirectory false, the folder chosen in the dialog becomes the
                // process's current directory. That is the value the GetCurrentDirectory
                // comparison above reads on the next plate open.
                openFileDialog1.RestoreDirectory = false;

                dialogResult = openFileDialog1.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    // havePeakData is refreshed here because it decides whether the overlay
                    // question appears. A template chosen while no peak data is loaded is simply
                    // opened as a new file.
                    SetHavePeakData();
                    
                    if (IsTemplate == true && this.havePeakData == true)
                    {
                        // The three-way question appears only when a plate file is already open.
                        // Yes loads the template alone, No lays the template setup over the open
                        // plate, and Cancel aborts with false.
                        if (PlateProjectFilename != "")
                        {
                            QSRichTextMessageBox overlayMessagebox = new QSRichTextMessageBox();
                            AdjustTextSizeForAllControls(overlayMessagebox);
                            overlayMessagebox.setButtonLeftText("Load Template"); //  YES - "Load Template Only"
                            overlayMessagebox.setButtonMiddleText("Overwrite"); //  NO - "OverWrite All"
                            overlayMessagebox.setButtonRightText("Cancel");
                            // When 21CFR11 mode is on and saving is not allowed, the overwrite
                            // button is disabled, because the overlay path ends by saving the
                            // plate.
                            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled &&
                                false == m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled)
                            {
                                overlayMessagebox.setButtonMiddleDisabled();
                            }
                            DialogResult result = overlayMessagebox.ShowThis(this, Properties.Resources.TemplateOverlay, "Load Template", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            
                            // Loading the template alone starts a new record, so any 21CFR11 log
                            // entries held for the previous plate are dropped first.
                            if(result == DialogResult.Yes)
                            {
                                //Clear existing log
                                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                                {
                                    m_p21CFR11FunctionalityMgr.ClearLogEntries();
                                }


                                PlateName = openFileDialog1.FileName;
                            }
                            else if (result == DialogResult.No)
                            {
                                // In 21CFR11 mode, an overlay needs CanUserOverlayTemplate to
                                // succeed, and it records a log entry naming the template before
                                // any data is touched.
                                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                                {
                                    if (!m_p21CFR11FunctionalityMgr.CanUserOverlayTemplate())
                                        return false;

                                    m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Overwriting the plate setup with the setup from the template - '{0}'.", openFileDialog1.FileName));
                                }

                                bOverlayWithTemplate = true;
                                TempPlateName = openFileDialog1.FileName;
                                // The swap makes the rest of the method, including the final
                                // SavePlate, work on the open plate's path, while the template is
                                // read through TempPlateName.
                                PlateName = PlateProjectFilename;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            PlateName = openFileDialog1.FileName;
                        }
                    }
                    else
                    {
                        PlateName = openFileDialog1.FileName;
                    }
                }
                else
                {
                    return false;
                }
            }

            // This is always reached with OK, since a dialog result other than OK returned false
            // earlier.
            if (dialogResult == DialogResult.OK)
            {
                bool needtoinitializemultiwellpage = false;
                bool bNeedToConvertReplaceZeroWithNaN = false;
                bool bModified = true;
                bool bShowMessage2_13_23_150_Using2_5_44 = false;
                
                // The default-threshold flags for both channels are reset for the incoming plate:
                // auto and mode flags go to false, and per-well flags go to true.
                this.DefaultFAMAutoThresholdsSet = false;
                this.DefaultVICAutoThresholdsSet = false;
                this.DefaultFAMPerWellThresholdsSet = true;
                this.DefaultVICPerWellThresholdsSet = true;
                this.DefaultFAMThresholdsModeSet = false;
                this.DefaultVICThresholdsModeSet = false;

                if (this.ShowGUI == true)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // In a normal load the previous plate's processed information and table are
                    // cleared, but only if a plate was open. In overlay mode they are kept,
                    // because the template is laid over that same plate.
                    if (bOverlayWithTemplate == false)
                    {
                        if (PlateProjectFilename != "")
                        {
                            this.ClearPreviousProcessedInformation();
                            this.ResetTableDisplay();
                        }

                        // SaveTemplateWithCsvFilename receives the path by ref and may replace it
                        // before the file is opened. A false return aborts before anything is
                        // read.
                        if (SaveTemplateWithCsvFilename(ref PlateName, bOverlayWithTemplate) == false)
                        {
                            return false;
                        }
                    }
                    else if (SaveTemplateWithCsvFilename(ref TempPlateName, bOverlayWithTemplate) == false)
                    {
                        return false;
                    }

                    System.GC.Collect(); // There appears to be locked files in C:\DrariRel\Data
                    // The name box shows the file name without folder or extension. The tooltip
                    // shows the full path, or a generic hint when the name is empty.
                    richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateName);
                    if (richTextBoxPlateProjectName.Text == "")
                        QSToolTip.SetToolTip(richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                    else
                        QSToolTip.SetToolTip(richTextBoxPlateProjectName, PlateName);
                }

                if (bOverlayWithTemplate == false)
                {
                    // For a normal load the plate file itself is opened. The timestamp call may
                    // adjust creation times, and when it returns true the file is opened again so
                    // that qlb does not hold the handle used during that change.
                    this.qlb = new QLBFileAccess(PlateName);
                    //Fix QLB_QLB creation time here
                    if (FixQLB_QLBCreationDateTimeStamp(qlb, PlateName) == true)
                    {
                        qlb = new QLBFileAccess(PlateName);
                        // The companion file shares the plate's folder and base name with a ".qlr"
                        // extension. For example, a plate at D:\runs\plate1.qlp gives
                        // D:\runs\plate1.qlr. It is skipped when the plate is itself that file or
                        // when the file is absent.
                        string qlrPath = Path.GetDirectoryName(PlateName) + "\\" + 
                            Path.GetFileNameWithoutExtension(PlateName) + ".qlr";
                        if (qlrPath != PlateName && File.Exists(qlrPath))
                        {
                            QLBFileAccess qlrFile = new QLBFileAccess(qlrPath);
                            // The companion handle is closed here only when the timestamp call
                            // returns false.
                            if (FixQLB_QLBCreationDateTimeStamp(qlrFile, qlrPath) == false)
                                qlrFile.Close();
                        }

                        // After the plate's timestamp is adjusted, the raw files (when at least
                        // one exists) and the two log files for the plate are given matching
                        // creation times.
                        if (HaveAtLeastOneRawFileForPlate(PlateName) == true) 
                            SetCreationDateTimeForAllRawFilesForPlate(PlateName);
                        SetLogFileCreationTime(PlateName, LogExtension);
                        SetLogFileCreationTime(PlateName, "Error.log");
                    }
                }
                else
                {
                    // In overlay mode only the template is opened. The plate's own data already
                    // sits in the form's arrays and is not re-read.
                    this.qlb = new QLBFileAccess(TempPlateName);
                }

                // A file that failed to open aborts before any plate state is read from it; with the GUI
                // shown, the name box is cleared and the user told.
                if (this.qlb == null || this.qlb.IsFileOpen == false)
                {
                    this.qlb.Close();
                    if (this.ShowGUI == true)
                    {
                        richTextBoxPlateProjectName.Text = "";
                        MessageBox.Show(this, "Could not open selected file.", "ZenraBex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                // In 21CFR11 mode a file is accepted only if its checksum validates. Otherwise, a
                // file whose Software field starts with the application name followed by " SE" is
                // refused. Both refusals close the file and clear the name box.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    if (this.qlb.ValidateChecksum() == false)
                    {
                        this.qlb.Close();
                        richTextBoxPlateProjectName.Text = "";
                        MessageBox.Show(this, "Unable to open selected plate file.\nOnly files generated by Regulatory Edition can be opened. ", "ZenraBex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else if (this.qlb.FileContent.Software.StartsWith(QSVersion.GetAppName() + " SE"))
                {
                    this.qlb.Close();
                    richTextBoxPlateProjectName.Text = "";
                    MessageBox.Show(this,
                        String.Format("ZenraBex Regulatory Edition is required to open this {0} file.",
                            IsTemplate ? "template" : "plate"),
                        "ZenraBex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Lab settings stay enabled only when they are set to reprocess raw data.
                if (_labSettings.ReprocessRawData == false) _labSettings.EnableLabSettings = false;

                // The acquisition order from the file is applied in both modes. The plate holder
                // id is taken only in a normal load, so an overlay keeps the plate's own holder
                // id.
                SetRunAcquisitionOrder(qlb.FileContent.ColumnBasedAcquisitionOrder);
                if (bOverlayWithTemplate == false)
                {
                    SetPlateHolderId(qlb.FileContent.PlateHolderId);
                }


                // ReadSetupData fills this list with one Well per setup entry. If it fails, the
                // method goes to the error branch near the end, which clears the plate name and
                // returns false.
                ArrayList setup = new ArrayList();

                int count = 0;
                bool readPlateSettingsOnly = false;
                // This two-entry buffer, one threshold per channel, is reused for every well that
                // needs its manual thresholds turned into cluster calls.
                float[] manualTh = new float[2] { 0, 0 };
                if (this.qlb.ReadSetupData(setup))
                {
                    MainForm.ProcessedData processedData = new MainForm.ProcessedData();

                    if (bOverlayWithTemplate == false)
                    {
                        // All 96 wells are reset whether or not the file holds that many. Well
                        // names survive in SetupList, and the working and backup well controls are
                        // reset when present.
                        for (int i = 0; i < 96; i++)
                        {
                            if (SetupList != null)
                                ((Well)SetupList[i]).ResetAllExceptWellName();

                            if (this.WorkingPlateWellList != null && WorkingPlateWellList[i] != null)
                            {
                                this.WorkingPlateWellList[i].ResetWellInfoCtrl(true);
                            }
                            if (this.BackupPlateWellList != null && BackupPlateWellList[i] != null)
                            {
                                this.BackupPlateWellList[i].ResetWellInfoCtrl(true);
                            }
                        }
                        // All have-data flags, analyzed data and analyzed flag sets are cleared so
                        // nothing from the previous plate survives into the new one.
                        this.haveAnalyzedRawData = false;
                        this.haveAnalyzedPeakData = false;
                        this.haveRawData = false;
                        this.havePeakData = false;
                        ClearFlagSets();
                        this.AnalyzedData = null;
                        this.AnalyzedPeakData = null;
                        EventGatingFlags.Clear(ref AnalyzedEventGatingFlags);
                        EventClusterCalls.Clear(ref AnalyzedEventClusterCalls);
                        ClearAnalyzedFlagSets();

                        if (readProcessedData)
                        {
                            // ReadProcessedData fills PeakDataSet and the gating and cluster sets.
                            // The analyzed copies are then made equal to what the file stored, so
                            // the analyzed state matches the loaded state for every well.
                            ReadProcessedData(qlb, processedData, true);
                            uint i_well;
                            for (i_well = 0; i_well < 96; i_well++)
                            {
                                this.AnalyzedPeakDataSet[i_well] = this.PeakDataSet[i_well];
                                EventGatingFlags.Copy(EventGatingFlagsSet[i_well], ref AnalyzedEventGatingFlagsSet[i_well], true);
                                EventClusterCalls.Copy(EventClusterCallsSet[i_well], ref AnalyzedEventClusterCallsSet[i_well], true);
                            }
                            SetHavePeakData();
                        }
                        else
                        {
                            // Without processed data, only each well's minimum-amplitude detail is
                            // read, and only for wells whose entry has a nonzero value offset in
                            // the file.
                            uint i_well;
                            for (i_well = 0; i_well < 96; i_well++)
                            {
                                if (qlb.FileContent.PeakProcessingDetailMinAmplitude_Entry[i_well].ValueOffset != 0)
                                {
                                    qlb.ReadPeakProcessingDetailMinAmplitude(i_well, ref processedData.PeakProcessingDetailMinAmplitude[i_well]);
                                }
                            }
                        }

                        // The well count comes from the file's setup entry. A count of zero clears
                        // SetupList here; the loop below then does nothing, and the method returns
                        // true after the equipment data is read.
                        count = (int)qlb.FileContent.SetupData_Entry.ValueCount;
                        if (count == 0)
                        {
                            this.SetupList = null; //  clearing out the old setup
                        }
                        Well version20;
                        string sPeakDCurrent = string.Empty;
                        string sPeakDRS = string.Empty;
                        String sQlHash_UsedPeakDetectionRS = String.Empty;
                        String sPostA_Old = String.Empty;
                        String sPostA_UsedPostAnalysisRS = String.Empty;
                        String sAUsed = String.Empty;
                        // These are the accepted version strings: peak detection "0.47" or "1.15",
                        // and post-analysis "1.7". Each well's versions are formatted the same
                        // "major.minor" way and compared as text.
                        String sD2_13 = String.Format("{0}.{1}", 0, 47);
                        String sD2_15 = String.Format("{0}.{1}", 1, 15);
                        String sA2_5 = String.Format("{0}.{1}", 1, 7);
                        // The setup list index is used directly as the well index into the file's
                        // per-well tables and into PeakDataSet.
                        for (int i = 0; i < count; ++i)
                        {
                            version20 = (Well)setup[i];
                            int i_well = i;
                            // The processed values that ReadProcessedData, or the
                            // minimum-amplitude read, left in processedData are copied into the
                            // well first, before the acquisition and version fields are
                            // overwritten from the file.
                            CopyProcessedDataIntoWell(version20, processedData, i_well, true, true);

                            //  Going to add the number of events to the well class
                            version20.SampleRate = (uint)qlb.FileContent.WellDataAcquisitionParameters[i_well].SampleRate;
                            // The acquisition fields are cast to uint, the algorithm versions to byte. Later version
                            // checks compare these fields as "major.minor" strings.
                            version20.FlowRate = (uint)qlb.FileContent.WellFlowRate[i_well];

                            version20.PeakDetectionVersionMajor = (byte)qlb.FileContent.PeakProcessingParameters[i_well].AlgorithmMajor;
                            version20.PeakDetectionVersionMinor = (byte)qlb.FileContent.PeakProcessingParameters[i_well].AlgorithmMinor;

                            version20.PostAnalysisVersionMajor = (byte)qlb.FileContent.QuantitationProcessingParameters[i_well].AlgorithmMajor;
                            version20.PostAnalysisVersionMinor = (byte)qlb.FileContent.QuantitationProcessingParameters[i_well].AlgorithmMinor;
                            // The event count is the length of the well's peak data. A well with
                            // no peak data keeps whatever TotalEvents CopyProcessedDataIntoWell
                            // left.
                            if (PeakDataSet[i_well] != null)
                            {
                                version20.TotalEvents = PeakDataSet[i_well].Length;
                            }
                            // Only the first well that triggers sets the flag and captures the
                            // version strings; later wells skip both checks. A peak-detection
                            // version triggers when it is nonzero, differs from both accepted
                            // strings, the well has peak data (or no question will be asked), and
                            // the file has the default plate extension. For example, peak 1.10 and
                            // post-analysis 1.5 capture "1_10" and "1_5".
                            if (bShowMessage2_13_23_150_Using2_5_44 == false)
                            {
                                if (version20.PeakDetectionVersionMinor != (uint)0 ||
                                    version20.PeakDetectionVersionMajor != (uint)0)
                                {
                                    // sPeakDCurrent is assigned for any well with a nonzero peak
                                    // version, even one that does not trigger. With forced
                                    // reprocessing and no trigger, it keeps the last such well's
                                    // value, which later picks the raw-data or non-raw prompt.
                                    sPeakDCurrent = String.Format("{0}.{1}", version20.PeakDetectionVersionMajor, version20.PeakDetectionVersionMinor);
                                    if (PeakDataSet[i_well] != null || AskToSavePlateWithOldAlgorithm == false)
                                    {
                                        if (sPeakDCurrent != sD2_13 && sPeakDCurrent != sD2_15)
                                        {
                                            if (Path.GetExtension(PlateName).Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                bShowMessage2_13_23_150_Using2_5_44 = true;
                                                sPeakDRS = String.Format("{0}.{1}", version20.PeakDetectionVersionMajor, version20.PeakDetectionVersionMinor);
                                                sQlHash_UsedPeakDetectionRS = String.Format("{0}_{1}", version20.PeakDetectionVersionMajor, version20.PeakDetectionVersionMinor);
                                                sPostA_Old = String.Format("{0}.{1}", version20.PostAnalysisVersionMajor, version20.PostAnalysisVersionMinor);
                                                sAUsed = String.Format("{0}.{1}", version20.PostAnalysisVersionMajor, version20.PostAnalysisVersionMinor);
                                                sPostA_UsedPostAnalysisRS = String.Format("{0}_{1}", version20.PostAnalysisVersionMajor, version20.PostAnalysisVersionMinor);
                                            }
                                        }
                                    }
                                }
                            }
                            // The post-analysis check runs only if the peak check did not already
                            // trigger, and compares against "1.7". When it triggers, sPeakDCurrent
                            // holds this well's peak version. If that version is an accepted one,
                            // the later prompt takes the non-raw branch instead of the raw-data
                            // branch.
                            if (bShowMessage2_13_23_150_Using2_5_44 == false)
                            {
                                if (version20.PostAnalysisVersionMinor != (uint)0 ||
                                    version20.PostAnalysisVersionMajor != (uint)0)
                                {
                                    sPostA_Old = String.Format("{0}.{1}", version20.PostAnalysisVersionMajor, version20.PostAnalysisVersionMinor);
                                    if (PeakDataSet[i_well] != null || AskToSavePlateWithOldAlgorithm == false)
                                    {
                                        if (sPostA_Old != sA2_5)
                                        {
                                            if (Path.GetExtension(PlateName).Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                bShowMessage2_13_23_150_Using2_5_44 = true;
                                                sPeakDCurrent = String.Format("{0}.{1}", version20.PeakDetectionVersionMajor, version20.PeakDetectionVersionMinor);
                                                sPeakDRS = String.Format("{0}.{1}", version20.PeakDetectionVersionMajor, version20.PeakDetectionVersionMinor);
                                                sQlHash_UsedPeakDetectionRS = String.Format("{0}_{1}", version20.PeakDetectionVersionMajor, version20.PeakDetectionVersionMinor);
                                                sPostA_UsedPostAnalysisRS = String.Format("{0}_{1}", version20.PostAnalysisVersionMajor, version20.PostAnalysisVersionMinor);
                                            }
                                        }
                                    }
                                }
                            }
                            version20.SelectedPos = qlb.FileContent.UserInterface[i_well].SelectedWell;
                            // A positive selection position from the file marks the well as
                            // selected, which is used later to restore the selection.
                            if (version20.SelectedPos > 0) version20.Selected = true;
                            else version20.Selected = false;
                            version20.ReferenceCopyNumber = qlb.FileContent.ReferenceCopyNumber[i_well];
                            version20.VerticalStreakRejects = (int)qlb.FileContent.NumberOfVerticalStreakEvents[i_well];
                            version20.NumberOfVerticalStreaks = qlb.FileContent.NumberOfVerticalStreaks[i_well];

                            // These form-wide copy numbers are overwritten by every well, so after
                            // the loop they hold the values of the last well read.
                            this.ReferenceCopyNumber = version20.ReferenceCopyNumber;
                            this.TargetCopyNumber = version20.TargetCopyNumber;

                            QLBFileColors cc = qlb.FileContent.ExperimentColors[i_well];
                            version20.ExperimentForegroundColor = Color.FromArgb(cc.ForegroundAlpha, cc.ForegroundRed, cc.ForegroundGreen, cc.ForegroundBlue);
                            version20.ExperimentBackgroundColor = Color.FromArgb(cc.BackgroundAlpha, cc.BackgroundRed, cc.BackgroundGreen, cc.BackgroundBlue);
                            // A stored colour is replaced by the first contrasting default only
                            // when its RGB matches Color.Empty and its alpha is zero. An opaque
                            // black keeps its value, because its alpha is 255.
                            if (ColorTranslator.ToWin32(version20.ExperimentForegroundColor) == ColorTranslator.ToWin32(Color.Empty) && version20.ExperimentForegroundColor.A == 0)   // if black color is setup
                                version20.ExperimentForegroundColor = Experiment.ContrastingForegroundColors[0];
                            if (ColorTranslator.ToWin32(version20.ExperimentBackgroundColor) == ColorTranslator.ToWin32(Color.Empty) && version20.ExperimentBackgroundColor.A == 0)   // if white color is setup
                                version20.ExperimentBackgroundColor = Experiment.ContrastingBackgroundColors[0];
                            this.CalculatePlateWellMinMaxValues(version20, false);

                            // A well with events but no cluster calls cannot be displayed as
                            // stored, so it forces the reprocess prompt later.
                            if (version20.TotalEvents > 0 && EventClusterCallsSet[i_well] == null) ReprocessData = true;

                            // Each well's manual thresholds start from its current thresholds for
                            // both channels.
                            version20.ManualThreshold[0] = version20.CurrentThreshold(0);
                            version20.ManualThreshold[1] = version20.CurrentThreshold(1);
                            // If either channel is off the cluster algorithm,
                            // readPlateSettingsOnly is set, which makes the loop after the version
                            // check process every well. Otherwise a threshold line is shown only
                            // on a manual channel whose cluster calls match that line.
                            if (version20.UseClusterAlgorithm[0] == false || version20.UseClusterAlgorithm[1] == false)
                            {
                                readPlateSettingsOnly = true;
                            }
                            else
                            {
                                if (version20.UseManualSetting[0] == false)
                                {
                                    version20.ShowThresholdLine[0] = false;
                                }
                                else
                                {
                                    version20.ShowThresholdLine[0] = QSAnalyzeCharts.DoesClusterCallsSetMatchThresholdLine(version20, 0);
                                }
                                if (version20.UseManualSetting[1] == false)
                                {
                                    version20.ShowThresholdLine[1] = false;
                                }
                                else
                                {
                                    version20.ShowThresholdLine[1] = QSAnalyzeCharts.DoesClusterCallsSetMatchThresholdLine(version20, 1);
                                }
                            }
                        }
                        // The freshly read list replaces SetupList only after every well has been
                        // filled.
                        this.SetupList = setup;
                        // Equipment identity fields default to empty strings and take the file's
                        // values only when those are not null.
                        equipmentMake = string.Empty;
                        equipmentModel = string.Empty;
                        equipmentSerialNumber = string.Empty;
                        if (qlb.FileContent.EquipmentModel != null) { equipmentModel = qlb.FileContent.EquipmentModel; }
                        if (qlb.FileContent.EquipmentSerial != null) { equipmentSerialNumber = qlb.FileContent.EquipmentSerial; }
                        if (qlb.FileContent.EquipmentMake != null) { equipmentMake = qlb.FileContent.EquipmentMake; }
                        // A file with no colour compensation matrix gets the identity matrix.
                        if (qlb.FileContent.ColorCompensationMatrix == null)
                        {
                            compensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);
                        }
                        else
                        {
                            compensationMatrix = new ColorCompensationMatrix(null, qlb.FileContent.ColorCompensationMatrix, false);
                        }
                        equipmentColorCompensationMatrixMask = qlb.FileContent.ColorCompensationMatrixMask;
                        // The first and second per-equipment matrices are deep-copied into
                        // dictionaries filtered by the file's matrix mask, so later edits do not
                        // reach back into the file object.
                        equipmentFirstColorCompensationMatrices =
                            ZenraBex.MainForm.DeepCopyColorCompensationMatricesArrayToDictionary(
                            qlb.FileContent.FirstColorCompensationMatrices, equipmentColorCompensationMatrixMask);
                        equipmentSecondColorCompensationMatrices =
                            ZenraBex.MainForm.DeepCopyColorCompensationMatricesArrayToDictionary(
                            qlb.FileContent.SecondColorCompensationMatrices, equipmentColorCompensationMatrixMask);
                        equipmentDropletVolume = qlb.FileContent.EquipmentDropletVolume;
                        for (int i = 0; i < 2; ++i)
                        {
                            this.PMTSoftwareGain[i] = qlb.FileContent.PMTSoftwareGain[i];
                        }

                        // An empty setup closes the file and returns true. PlateProjectFilename
                        // and the plate display are left unchanged.
                        if (count == 0)
                        {
                            haveAnalyzedRawData = false;
                            haveAnalyzedPeakData = false;
                            haveRawData = false;
                            havePeakData = false;
                            this.qlb.Close();
                            return true;
                        }
                        // The have-data flags are cleared again here. havePeakData is set back to
                        // true only inside the processing loop below, for wells with events.
                        needtoinitializemultiwellpage = false;
                        bNeedToConvertReplaceZeroWithNaN = false;
                        haveAnalyzedRawData = false;
                        haveAnalyzedPeakData = false;
                        haveRawData = false;
                        havePeakData = false;
                        if (CheckAlgorithmVersion == true)
                        {
                            // Forced reprocessing takes the same prompt and rename path as a
                            // detected old version, even if no well triggered.
                            if (ReprocessData == true)
                            {
                                bShowMessage2_13_23_150_Using2_5_44 = true;
                            }
                            if (bShowMessage2_13_23_150_Using2_5_44)
                            {
                                // This builds the versioned path from the captured strings and the
                                // file's own extension. For example, D:\runs\plate1.qlp with
                                // "1_10" and "1_5" gives D:\runs\plate1-D1_10_A1_5.qlp. With
                                // forced reprocessing and nothing captured, it gives
                                // plate1-D_A.qlp.
                                String sLatestPlateName = Path.GetDirectoryName(PlateName) + "\\" +
                                    Path.GetFileNameWithoutExtension(PlateName) +
                                    "-D" + sQlHash_UsedPeakDetectionRS + "_A" +
                                    sPostA_UsedPostAnalysisRS + Path.GetExtension(PlateName);
                                String sOP1 = "Original file processed with the old version of ZenraBex will be re-named to:";
                                String sOP1_1 = Path.GetFileNameWithoutExtension(PlateName) + "-D" + sQlHash_UsedPeakDetectionRS + "_A" +
                                    sPostA_UsedPostAnalysisRS + QLPDefaultExtension;
                                String sOP1_2 = ".";
                                String sOP1_3 = "If you wish to view these data using the version of ZenraBex that created it, " +
                                    "load this plate using an archive version of ZenraBex." + Environment.NewLine +
                                    "Archive versions maybe found in C:\\DrariRel\\ZenraBex_Archives.";
                                String sMessage2_13_23_150_Using2_5_44 = sOP1 +
                                    Environment.NewLine + sOP1_1 + sOP1_2 + Environment.NewLine + sOP1_3;
                                // resultRS starts as Yes, so when AskToSavePlateWithOldAlgorithm
                                // is false no dialog appears and the rename path runs.
                                DialogResult resultRS = DialogResult.Yes;
                                bool hasRawFiles = false;
                                QSReprocessMessageBox rsMessageBox = new QSReprocessMessageBox(this);
                                AdjustTextSizeForAllControls(rsMessageBox);
                                String sQuestion = "Do you want to reprocess this QLP with the latest algorithm?";
                                
                                rsMessageBox.richTextBoxQuestion.Text = sQuestion;
                                rsMessageBox.richTextBoxDetails.Text = sMessage2_13_23_150_Using2_5_44;
                                rsMessageBox.radioButtonKeepManualSettings.Visible = true; 
                                rsMessageBox.radioButtonReAnalyzeData.Visible = true;
                                if (AskToSavePlateWithOldAlgorithm )
                                {
                                    // Batch analysis mode accepts reprocessing without asking.
                                    if (InBatchAnalysisMode == true)
                                    {
                                        resultRS = DialogResult.OK;
                                        
                                    }
                                    else if (sPeakDCurrent != sD2_13 && sPeakDCurrent != sD2_15)
                                    {
                                            hasRawFiles = HaveAtLeastOneRawFileForPlate(PlateName);
                                            if (hasRawFiles == true)  //  use RAW data to reprocess the old QLP file
                                            {
                                                sQuestion = "Do you want to reprocess this QLP with the latest algorithm?";
                                                sOP1 = "Original file processed with the old version of ZenraBex will be re-named to:";
                                                sOP1_1 = Path.GetFileNameWithoutExtension(PlateName) + "-D" + sQlHash_UsedPeakDetectionRS + "_A" +
                                                    sPostA_UsedPostAnalysisRS + QLPDefaultExtension;
                                                sOP1_2 = ".";
                                                String sOP2_1 = "If you wish to view these data using the version of ZenraBex that created it, " + 
                                                    "load this plate using an archive version of ZenraBex." + Environment.NewLine +
                                                    "Archive versions maybe found in C:\\DrariRel\\ZenraBex_Archives.";
                                                String sMessage2_13_23_150_RawData = sOP1 +
                                                    Environment.NewLine + sOP1_1 + sOP1_2 + Environment.NewLine + sOP2_1;
                                                rsMessageBox.richTextBoxDetails.Text = sMessage2_13_23_150_RawData;
                                                rsMessageBox.radioButtonKeepManualSettings.Visible = false;
                                                rsMessageBox.radioButtonReAnalyzeData.Visible = false;
                                                
                                                // In the raw-data case the two settings radio
                                                // buttons are hidden, because reprocessing from raw
                                                // data does not use them.
                                                resultRS = rsMessageBox.ShowThis(this, sQuestion, "Load Plate File", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                            }
                                            else
                                            {
                                                sQuestion = "This QLP file was generated with an older version of ZenraBex " +
                                                    "and RAW data is required for reprocessing." +
                                                    Environment.NewLine + 
                                                    "To analyze these data with this version of ZenraBex, load the QLP file " + 
                                                    "from the folder containing the RAW (QLB) data files." + Environment.NewLine + 
                                                    "(Example: C:\\DrariRel\\data\\" +
                                                    Path.GetFileNameWithoutExtension(PlateName) + "_YYYY-MM-DD-hh-mm)";
                                                String sOP2 = "If you wish to view these data using the version of ZenraBex that created it, " +
                                                    "load this plate using an archive version of ZenraBex." + Environment.NewLine + 
                                                    "Archive versions maybe found in C:\\DrariRel\\ZenraBex_Archives. " +
                                                    Environment.NewLine + Environment.NewLine + 
                                                    "Note: the latest version of ZenraBex " +
                                                    "utilizes improved algorithms for processing RAW data files.";
                                                rsMessageBox.richTextBoxDetails.Text = sOP2;
                                                rsMessageBox.buttonLeft.Visible = false;
                                                rsMessageBox.buttonRight.Text = "OK";
                                                rsMessageBox.radioButtonKeepManualSettings.Visible = false;
                                                rsMessageBox.radioButtonReAnalyzeData.Visible = false;
                                                
                                                // The dialog only informs the user. Its answer is
                                                // discarded and Cancel is forced, so a plate that
                                                // needs raw data and has none is unloaded and the
                                                // method returns false.
                                                resultRS = rsMessageBox.ShowThis(this, sQuestion, "Unable to Analyze Plate Data without RAW Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                resultRS = DialogResult.Cancel;
                                            }
                                        }
                                        else //  QLPS files
                                        {
                                            // This branch covers an accepted peak version with an
                                            // old post-analysis version. In 21CFR11 mode without
                                            // save rights it warns and returns false, because the
                                            // rename and save below would change the file.
                                            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled && 
                                                false == m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled)
                                            {
                                                sQuestion =  "The QLPS file cannot be modified when login with Operator/User privileges. " + 
                                                    "Please shutdown the application and login with " + 
                                                    "QS Administrator privileges to reprocess the QLPS file.";
                                                MessageBox.Show(this, sQuestion,
                                                    "Warning", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                                qlb.Close();
                                                return false;
                                            }

                                            sQuestion = "This file was processed with an older version of ZenraBex and must be reprocessed.\n" +
                                                "Select one of the options for reprocessing and then click 'OK'";

                                            String sOP3_1 = "Original file processed with the old version of ZenraBex will be re-named to:";
                                            String sOP3_2 = Path.GetFileNameWithoutExtension(PlateName) + "-D" + sQlHash_UsedPeakDetectionRS + "_A" +
                                                sPostA_UsedPostAnalysisRS + QLPDefaultExtension;
                                            String sOP3_3 = ".";
                                            String sOP3_4 = "If you wish to view these data using the version of ZenraBex that created it, " +
                                                "load this plate using an archive version of ZenraBex.";
                                            String sOP3_5 = "Archive versions maybe found in C:\\DrariRel\\ZenraBex_Archives.";
                                            String sMessage2_13_23_150_RawData = sOP3_1 +
                                                    Environment.NewLine + sOP3_2 + sOP3_3 + Environment.NewLine + sOP3_4 + Environment.NewLine + sOP3_5;
                                            rsMessageBox.richTextBoxDetails.Text = sMessage2_13_23_150_RawData;
                                            
                                            // Here the radio buttons stay visible, and OK
                                            // continues with the stored peak data instead of raw
                                            // files.
                                            resultRS = rsMessageBox.ShowThis(this, sQuestion, "Load Plate File", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                        }
                                    }
                                    if (resultRS == DialogResult.Yes || resultRS == DialogResult.OK)
                                    {
                                        // The rename and copy steps run only with the GUI. Without
                                        // it, the method goes straight to auto-processing the data
                                        // already read.
                                        if (this.ShowGUI == true)
                                        {
                                            bNeedToConvertReplaceZeroWithNaN = true;
                                            String sNewName = sLatestPlateName;
                                            // If the versioned name is already taken, that file is
                                            // first moved to the same base name with the backup
                                            // extension, and the plate's creation time is captured
                                            // to be restored at the end. If the move fails,
                                            // copy-then-delete is tried, and a second failure
                                            // closes the file and returns false.
                                            if (File.Exists(sNewName))
                                            {
                                                String sFolderName = System.IO.Path.GetDirectoryName(sNewName);
                                                String sBackUpFilename = sFolderName + "\\" + 
                                                    System.IO.Path.GetFileNameWithoutExtension(sNewName) + QLPBackUpDefaultExtension;
                                                try
                                                {
                                                    fileModificationTime = File.GetCreationTime(PlateName);
                                                    doNotModifyModificationTime = true;
                                                    System.IO.File.Move(sNewName, sBackUpFilename);
                                                }
                                                catch (Exception ex1)
                                                {
                                                    ex1.ToString();
                                                    try
                                                    {
                                                        System.IO.File.Copy(sNewName, sBackUpFilename, true);
                                                        System.IO.File.Delete(sNewName);
                                                    }
                                                    catch (Exception ex2)
                                                    {
                                                        ex2.ToString();
                                                    String sErrorMessage2_13_23_150_error2 = "Unable to save plate " + sNewName + "\nCheck to see if file is in use and try again";
                                                        MessageBox.Show(this, sErrorMessage2_13_23_150_error2, "Save Plate", MessageBoxButtons.OK,
                                                            MessageBoxIcon.Exclamation);
                                                        this.qlb.Close();
                                                        return false;
                                                    }

                                                }
                                            }
                                            try
                                            {
                                                // qlb is closed before the move because it holds the
                                                // plate file open. If the move fails,
                                                // copy-then-delete is tried, and if that fails too
                                                // the exception text is shown and the method returns
                                                // false.
                                                this.qlb.Close();
                                                System.IO.File.Move(PlateName, sNewName);
                                            }
                                            catch (Exception ex3)
                                            {
                                                ex3.ToString();
                                                try
                                                {
                                                    System.IO.File.Copy(PlateName, sNewName, true);
                                                    System.IO.File.Delete(PlateName);
                                                }
                                                catch (Exception ex4)
                                                {
                                                    String sErrorMessage2_13_14_error4 = ex4.ToString();
                                                    MessageBox.Show(this, sErrorMessage2_13_14_error4, "Save Plate", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Exclamation);
                                                    richTextBoxPlateProjectName.Text = "";
                                                    return false;
                                                }

                                            }
                                            try
                                            {
                                                // The versioned file is copied back to the original
                                                // path. The old contents now stay under the
                                                // versioned name, and the original path is free to
                                                // be reprocessed and saved over.
                                                System.IO.File.Copy(sNewName, PlateName, true);
                                            }
                                            catch (Exception ex5)
                                            {
                                                ex5.ToString();
                                                String sErrorMessage2_13_14_error2 = "Unable to copy backed up plate '" + sNewName +
                                                    "'\nto '" + PlateName + "'\nCheck to see if file is in use and try again";
                                                MessageBox.Show(this, sErrorMessage2_13_14_error2, "Save Plate", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation);
                                                return false;
                                            }

                                            if (sPeakDCurrent != sD2_13 && sPeakDCurrent != sD2_15)
                                            {
                                                if (hasRawFiles == true)
                                                {
                                                    // ReprocessQLPFromRawData is set only around
                                                    // OpenRawDataSet, which rebuilds the plate from the
                                                    // raw files in the plate's folder. Its result
                                                    // becomes this method's return value.
                                                    ReprocessQLPFromRawData = true;
                                                    bool res = OpenRawDataSet(Path.GetDirectoryName(PlateName), false, PlateName);
                                                    String sPathName = Path.GetDirectoryName(PlateName);
                                                    // After reprocessing, a file named after the
                                                    // versioned plate with the backup extension is
                                                    // renamed to the original plate's base name with
                                                    // that extension. For example, plate1-D1_10_A1_5
                                                    // becomes plate1. Both files get the timestamp
                                                    // handling.
                                                    String sBKUpFileName = sPathName + "\\" +
                                                        Path.GetFileNameWithoutExtension(sNewName) + QLPBackUpDefaultExtension;
                                                    String sOriginalQLPFileName = sPathName + "\\" +
                                                        Path.GetFileNameWithoutExtension(PlateName) + QLPBackUpDefaultExtension;
                                                    QLBFileAccess qlbPrevious = new QLBFileAccess(sBKUpFileName);
                                                    if (FixQLB_QLBCreationDateTimeStamp(qlbPrevious, sBKUpFileName) == false)
                                                        qlbPrevious.Close();
                                                    try
                                                    {
                                                        File.Move(sBKUpFileName, sOriginalQLPFileName);
                                                    }
                                                    catch (Exception ex3)
                                                    {
                                                        ex3.ToString();
                                                        try
                                                        {
                                                            System.IO.File.Copy(sBKUpFileName, sOriginalQLPFileName, true);
                                                            System.IO.File.Delete(sBKUpFileName);
                                                        }
                                                        catch (Exception ex4)
                                                        {
                                                            ex4.ToString();
                                                            String sErrorMessage2_13_14_error4 =
                                                                "Unable to save plate " + sNewName + "\nCheck to see if file is in use and try again";
                                                            MessageBox.Show(this, sErrorMessage2_13_14_error4, "Save Plate", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Exclamation);
                                                            return false;
                                                        }

                                                    }

                                                    QLBFileAccess qlbOriginal = new QLBFileAccess(sOriginalQLPFileName);
                                                    if (FixQLB_QLBCreationDateTimeStamp(qlbOriginal, sOriginalQLPFileName) == false)
                                                        qlbOriginal.Close();
                                                    this.ReprocessQLPFromRawData = false; //  we can resume RAW

                                                    //  here is the important step. We need to set the manual well concentration values
                                                    //  properly before we save the QLP
                                                    this.SetCorrectConcentrationValuesInSetupPlate();

                                                    // On success the plate name, tooltip and lab
                                                    // settings are updated. This path returns here, so
                                                    // the final save and GUI refresh later in this
                                                    // method do not run for it.
                                                    if (res == true)
                                                    {
                                                        PlateProjectFilename = PlateName;
                                                       richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                                                       if (richTextBoxPlateProjectName.Text == "")
                                                           QSToolTip.SetToolTip(richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                                                       else
                                                           QSToolTip.SetToolTip(richTextBoxPlateProjectName, PlateProjectFilename);
                                                       this.UpdateLabSettings();
                                                    }
                                                   return res;
                                                }
                                            }

                                            // The plate is reopened from the copied-back original
                                            // path because qlb was closed before the move. The
                                            // acquisition order is then re-applied from it.
                                            qlb = new QLBFileAccess(PlateName); //  we need to re-open the QLP after re-processing created a new QLP without 
                                            if (bOverlayWithTemplate == false)
                                            {
                                                SetRunAcquisitionOrder(qlb.FileContent.ColumnBasedAcquisitionOrder);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Declining reprocessing unloads the plate completely: the
                                        // analysis folder, tables, analysis display and plate name
                                        // are all cleared, and the method returns false.
                                        AnalyzedRawDataFoldername = "";
                                        this.ResetTableDisplay();
                                        this.ResetAnalyzeInfoAndDisplay();
                                        PlateProjectFilename = "";
                                        richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                                        if (richTextBoxPlateProjectName.Text == "")
                                            QSToolTip.SetToolTip(richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                                        else
                                            QSToolTip.SetToolTip(richTextBoxPlateProjectName, PlateProjectFilename);
                                        this.qlb.Close();
                                        return false;
                                    }

                            }

                        }
                        

                        
                        //  the above steps could cause the user to go to different pathname and so on...
                        this.UpdateLabSettings();

                        // The condition groups as (flag and bModified) or readPlateSettingsOnly,
                        // and bModified is only ever true. Every well is therefore processed when
                        // the version path was taken or when any well was off the cluster
                        // algorithm.
                        if (PeakDataSet != null)
                        {
                            if (this.ShowGUI == true)
                            {
                                if (bNeedToConvertReplaceZeroWithNaN == true)
                                {
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                }
                            }
                            for (int i = 0; i < 96; ++i)
                            {
                                if (bShowMessage2_13_23_150_Using2_5_44 == true && 
                                        bModified != false ||
                                        readPlateSettingsOnly == true)
                                {
                                    //  auto process the data here!!!!!
                                    version20 = (Well)SetupList[i];
                                    // Each processed well has its versions updated first, so a
                                    // later save records the current algorithm versions.
                                    UpdateWellVersions(version20);
                                    
                                    // Only wells with at least one event are processed. Wells
                                    // without peak data keep the settings read from the file.
                                    if (PeakDataSet[i] != null && (PeakDataSet[i].Length > 0))
                                    {
                                        this.havePeakData = true;
                                        if (this.KeepPreviousQLPSettingsWhenOpeningOlderQLPFile == true)
                                            needtoinitializemultiwellpage = true;
                                        // Unless the previous settings are kept, the well is
                                        // switched to automatic single-well clustering on both
                                        // channels with threshold lines hidden, and its events are
                                        // reprocessed. The resulting flags and calls are then
                                        // copied into the analyzed sets.
                                        if (this.KeepPreviousQLPSettingsWhenOpeningOlderQLPFile == false)
                                        {
                                            //autothreshold the wells when settings are not 
                                            version20.UseClusterAlgorithm[0] = true;
                                            version20.UseClusterAlgorithm[1] = true;
                                            version20.UseSingleWell[0] = true;
                                            version20.UseSingleWell[1] = true;
                                            version20.UseManualSetting[0] = false;
                                            version20.UseManualSetting[1] = false;
                                            version20.ShowThresholdLine[0] = false;
                                            version20.ShowThresholdLine[1] = false;
                                            PeakDataProcessor.Process(PeakDataSet[i], ref EventGatingFlagsSet[i], ref EventClusterCallsSet[i],
                                                version20, SetupList, this.CompensationMatrix(version20),
                                                SPDTree, this.GatingMask(version20), this.DisplayExcludedMask(version20),
                                                _labSettings, (float)this.DropletVolume(version20), true, true);
                                        }
                                        EventGatingFlags.Copy(EventGatingFlagsSet[i], ref AnalyzedEventGatingFlagsSet[i], true);
                                        EventClusterCalls.Copy(EventClusterCallsSet[i], ref AnalyzedEventClusterCallsSet[i], true);

                                        if (this.KeepPreviousQLPSettingsWhenOpeningOlderQLPFile == true)
                                        {
                                            // When settings are kept and both channels were on
                                            // manual thresholds, the thresholds are applied as
                                            // cluster calls and the well is switched to cluster
                                            // mode. WasThresholded ends true only if neither
                                            // channel uses a manual setting.
                                            if (version20.UseClusterAlgorithm[0] == false && version20.UseClusterAlgorithm[1] == false)
                                            {
                                                manualTh[0] = version20.CurrentThreshold(0);
                                                manualTh[1] = version20.CurrentThreshold(1);
                                                PeakDataProcessor.SetEventThresholdClusterCalls(PeakDataSet[i], ref EventClusterCallsSet[i], manualTh, false);
                                                EventGatingFlags.Copy(EventGatingFlagsSet[i], ref AnalyzedEventGatingFlagsSet[i], true);
                                                EventClusterCalls.Copy(EventClusterCallsSet[i], ref AnalyzedEventClusterCallsSet[i], true);

                                                version20.UseClusterAlgorithm[0] = true;
                                                version20.UseClusterAlgorithm[1] = true;
                                                if (version20.UseManualSetting[0] == true ||
                                                    version20.UseManualSetting[1] == true)
                                                    version20.WasThresholded = false;
                                                else
                                                    version20.WasThresholded = true;
                                                if (version20.UseManualSetting[0] == false)
                                                {
                                                    version20.ShowThresholdLine[0] = false;
                                                }
                                                else
                                                {
                                                    version20.ShowThresholdLine[0] = QSAnalyzeCharts.DoesClusterCallsSetMatchThresholdLine(version20, 0);
                                                }
                                                if (version20.UseManualSetting[1] == false)
                                                {
                                                    version20.ShowThresholdLine[1] = false;
                                                }
                                                else
                                                {
                                                    version20.ShowThresholdLine[1] = QSAnalyzeCharts.DoesClusterCallsSetMatchThresholdLine(version20, 1);
                                                }
                                            }
                                            // Every kept well has its SPD tree rebuilt in
                                            // walk-through mode from its current flags and calls.
                                            // It is marked to use retained information when the
                                            // multiwell page needs initialising.
                                            SPDTree[i].Init(SPMode.WALK_THRU_TREE, version20, SetupList, 2u, PeakDataSet[i], EventGatingFlagsSet[i], EventClusterCallsSet[i]);
                                            version20.UseRetainedInformation = needtoinitializemultiwellpage;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // An overlay needs the template and the plate to have the same number of
                        // wells. On a mismatch it reports the error, closes the template and
                        // returns true, leaving the plate unchanged.
                        count = this.SetupList.Count;
                        int countZed = setup.Count;
                        if (count != countZed)
                        {
                            MessageBox.Show(this, "Unable to load template\n" + TempPlateName + "\nonto current plate\n" + PlateName + "!", "Error Reading Template Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            qlb.Close();
                            return true;
                        }
                        UpdateLabSettings();
                        bool bDuplicate = false;
                        for (int i = 0; i < count; i++)
                        {
                            Well sw = (Well)this.SetupList[i];
                            Well zw = (Well)setup[i];
                            Well.ConvertToInt(sw.FixedLabel);

                            // The template's names, comments, experiment, colours, assay targets
                            // and types, and reference copy number are copied onto the plate well
                            // in the same position. Transparent empty colours get the same
                            // defaults as in a normal load.
                            sw.SampleName = zw.SampleName;
                            sw.ExperimentComments = zw.ExperimentComments;
                            sw.ExperimentName = zw.ExperimentName;
                            sw.ExperimentBackgroundColor = zw.ExperimentBackgroundColor;
                            sw.ExperimentForegroundColor = zw.ExperimentForegroundColor;
                            if (ColorTranslator.ToWin32(sw.ExperimentForegroundColor) == ColorTranslator.ToWin32(Color.Empty) &&
                                sw.ExperimentForegroundColor.A == 0)   // if black color is setup
                                sw.ExperimentForegroundColor = Experiment.ContrastingForegroundColors[0];
                            if (ColorTranslator.ToWin32(sw.ExperimentBackgroundColor) == ColorTranslator.ToWin32(Color.Empty) &&
                                sw.ExperimentBackgroundColor.A == 0)   // if white color is setup
                                sw.ExperimentBackgroundColor = Experiment.ContrastingBackgroundColors[0];

                            // bDuplicate is computed before the fields are copied. It marks wells
                            // that need reprocessing: the well moved into or out of "Rare Event
                            // Detection", a channel went from not used to used, or the reference
                            // copy number changed.
                            bDuplicate = false;
                            if (zw.ExperimentType == "Rare Event Detection" &&
                                sw.ExperimentType != "Rare Event Detection")
                                bDuplicate = true;
                            else if (zw.ExperimentType != "Rare Event Detection" &&
                                sw.ExperimentType == "Rare Event Detection")
                                bDuplicate = true;

                            if (zw.AssayType[0] != Well.Type_NotUsed && sw.AssayType[0] == Well.Type_NotUsed)
                                bDuplicate = true;

                            if (zw.AssayType[1] != Well.Type_NotUsed && sw.AssayType[1] == Well.Type_NotUsed)
                                bDuplicate = true;

                            if (zw.ReferenceCopyNumber != (float)sw.ReferenceCopyNumber)
                                bDuplicate = true;
                            sw.ExperimentType = zw.ExperimentType;
                            sw.AssayTarget[0] = zw.AssayTarget[0];
                            sw.AssayType[0] = zw.AssayType[0];
                            sw.AssayTarget[1] = zw.AssayTarget[1];
                            sw.AssayType[1] = zw.AssayType[1];
                            sw.ReferenceCopyNumber = zw.ReferenceCopyNumber;
                            if (bDuplicate)
                            {
                                // The well index comes from the well's fixed label, not the loop
                                // position. Since a non-null array's length is never negative, any
                                // well with a peak-data array is handled.
                                int iWellIndex = Well.ConvertToInt(sw.FixedLabel);
                                if (PeakDataSet[iWellIndex] != null && (PeakDataSet[iWellIndex].Length >= 0))
                                {
                                    //autothreshold the wells when settings are not 
                                    if (this.KeepPreviousQLPSettingsWhenOpeningOlderQLPFile == true)
                                        needtoinitializemultiwellpage = true;
                                    if (this.KeepPreviousQLPSettingsWhenOpeningOlderQLPFile == false)
                                    {
                                        // Unless previous settings are kept, the well is switched
                                        // to automatic single-well clustering on both channels and
                                        // reprocessed. Unlike the normal-load path, the
                                        // threshold-line flags are left as they were.
                                        sw.UseClusterAlgorithm[0] = true;
                                        sw.UseClusterAlgorithm[1] = true;
                                        sw.UseSingleWell[0] = true;
                                        sw.UseSingleWell[1] = true;
                                        sw.UseManualSetting[0] = false;
                                        sw.UseManualSetting[1] = false;
                                        PeakDataProcessor.Process(PeakDataSet[iWellIndex], ref EventGatingFlagsSet[iWellIndex], ref EventClusterCallsSet[iWellIndex],
                                            sw, SetupList, this.CompensationMatrix(sw),
                                            SPDTree, this.GatingMask(sw), this.DisplayExcludedMask(sw),
                                            _labSettings, (float)this.DropletVolume(sw), true, true);
                                    }
                                    EventGatingFlags.Copy(EventGatingFlagsSet[iWellIndex], ref AnalyzedEventGatingFlagsSet[iWellIndex], true);
                                    EventClusterCalls.Copy(EventClusterCallsSet[iWellIndex], ref AnalyzedEventClusterCallsSet[iWellIndex], true);
                                    if (this.KeepPreviousQLPSettingsWhenOpeningOlderQLPFile == true)
                                    {
                                        if (sw.UseClusterAlgorithm[0] == false && sw.UseClusterAlgorithm[1] == false)
                                        {
                                            manualTh[0] = sw.CurrentThreshold(0);
                                            manualTh[1] = sw.CurrentThreshold(1);
                                            PeakDataProcessor.SetEventThresholdClusterCalls(PeakDataSet[iWellIndex], ref EventClusterCallsSet[iWellIndex], manualTh, false);
                                            EventGatingFlags.Copy(EventGatingFlagsSet[iWellIndex], ref AnalyzedEventGatingFlagsSet[iWellIndex], true);
                                            EventClusterCalls.Copy(EventClusterCallsSet[iWellIndex], ref AnalyzedEventClusterCallsSet[iWellIndex], true);

                                            sw.UseClusterAlgorithm[0] = true;
                                            sw.UseClusterAlgorithm[1] = true;
                                            if (sw.UseManualSetting[0] == true ||
                                                sw.UseManualSetting[1] == true)
                                                sw.WasThresholded = false;
                                            else
                                                sw.WasThresholded = true;
                                        }
                                        SPDTree[iWellIndex].Init(SPMode.WALK_THRU_TREE, sw, SetupList, 2u, PeakDataSet[iWellIndex], EventGatingFlagsSet[iWellIndex], EventClusterCallsSet[iWellIndex]);
                                        sw.UseRetainedInformation = needtoinitializemultiwellpage;
                                    }
                                }
                                bDuplicate = false;
                            }
                            bDuplicate = false;
                        }
                    }
                    // For both a normal load and an overlay this is the plate's path, because in
                    // overlay mode PlateName was swapped to the open plate.
                    this.PlateProjectFilename = PlateName;
                }
                else
                {
                    // A setup read failure clears the analysis folder and, with the GUI, also
                    // clears the tables and plate name and reports the path. The file is then
                    // closed and the method returns false.
                    AnalyzedRawDataFoldername = "";
                    if (this.ShowGUI == true)
                    {
                        this.ResetTableDisplay();
                        this.ResetAnalyzeInfoAndDisplay();
                        MessageBox.Show(this, "Unable to Read Setup Data from File:" + PlateName + ".\nCheck filename and path.", "Error Reading Setup Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.PlateProjectFilename = "";
                        richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                        if (richTextBoxPlateProjectName.Text == "")
                            QSToolTip.SetToolTip(richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                        else
                            QSToolTip.SetToolTip(richTextBoxPlateProjectName, PlateProjectFilename);
                    }
                    this.qlb.Close();
                    return false;
                }
                if (this.ShowGUI == true)
                {
                    // An overlaid plate is always laid out as a plate, never as a template. A
                    // normal load passes IsTemplate through.
                    if (bOverlayWithTemplate == true) 
                    {
                        qsPlateCtrl1.LoadPlateLayout(true, false);
                    }
                    else
                    {
                        qsPlateCtrl1.LoadPlateLayout(true, IsTemplate);
                    }
                    WriteExperimentsFile();
                }
                // For plates in 21CFR11 mode, the in-memory log is replaced by the event log
                // stored in the file. Templates keep whatever log is already held.
                if (IsTemplate == false)
                {
                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                    {
                        m_p21CFR11FunctionalityMgr.ClearLogEntries();

                        String logEntries = "";
                        qlb.GetEventLog(ref logEntries);
                        m_p21CFR11FunctionalityMgr.SetExistingLogEntries(logEntries);
                    }
                }
                qlb.Close();

                // The captured creation time is written back only when the rename path moved an
                // existing versioned file. Any error is ignored, and the flag is always cleared.
                if (doNotModifyModificationTime == true)
                {
                    try
                    {
                        System.IO.File.SetCreationTime(this.PlateProjectFilename, fileModificationTime);
                    }
                    catch { }
                    finally { doNotModifyModificationTime = false; }
                }


                // The plate is saved after an overlay or a version-triggered reprocess, unless
                // OutputFilename is set and non-empty. A failed save returns false before the
                // display is refreshed.
                if (bOverlayWithTemplate == true || (CheckAlgorithmVersion == true && bShowMessage2_13_23_150_Using2_5_44 == true && bModified == true))
                {
                    if (OutputFilename == null || (OutputFilename != null && OutputFilename == ""))
                    {
                        if (SavePlate(PlateName, false, false, false) == false)
                            return false;
                    }
                    //  need to select the wells which was previously processed.
                    if (this.ShowGUI == true)
                    {
                        // The experiment list selection is cleared, and wells are reselected from
                        // the selection flags read from the file.
                        listBoxExperiments.SelectedIndex = -1;
                        this.SelectSetupWellsBasedOnWellSelectionFlag();
                        if (bOverlayWithTemplate == true && this.QSAnalyzeChartsForm1 != null)
                        {
                            QSAnalyzeChartsForm1.SharedInitializeForceReset = true;
                        }
                    }
                }

                if (this.ShowGUI == true)
                {
                    // The charts form is told to reset its shared state, and the plate display is
                    // marked clean, because the loaded or just-saved plate has no unsaved edits.
                    if (this.QSAnalyzeChartsForm1 != null)
                    {
                        QSAnalyzeChartsForm1.SharedInitializeForceReset = true;
                    }
                    qsPlateCtrl1.SetPlateTypeDisplay();
                    qsPlateCtrl1.SetPlateDirtyFlag(false);
                    ResetMainOptions();
                    SetCorrectConcentrationValuesInSetupPlate();
                }
            }
            // True is also reached when the file held setup but no well needed processing.
            return true;
        }
    }
}
