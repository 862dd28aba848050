/*
 * Prepares the plate screens for setup and for a run, and finds out from the raw .qlb files on
 * disk how far an earlier run of the plate got. Each well has one raw file named "<plate file
 * name>_<FixedLabel>_RAW.qlb" in the plate file's folder. The existence checks read that pattern
 * to decide whether any wells were run and which well a resumed run starts from. InitRun is the
 * main path: it switches to run mode, checks that the plate is saved and has supermix information,
 * and offers to continue an incomplete run. Any cancel along the way rolls the form back to setup.
 * The methods share form state (PlateProjectFilename, RunPlateProjectFilename, QSMode,
 * ContinuePreviousRun) and both 8×12 well grids, which are addressed at table positions column
 * 1–12, row 1–8.
 */
using System;
using System.IO;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

using ZedGraph;
using QLShared;
using ZenraBex;

namespace ZenraBex
{
    public partial class MainForm : System.Windows.Forms.Form, AmbientContext.IAmbientContext
    {
        #region SetupMode
        /// <summary>
        /// Refreshes the FAM and VIC concentration labels on all 96 setup wells and colours them. A
        /// label with text is shown black on a dye colour (light sky blue for FAM, light green for
        /// VIC) if that dye is used in the well or the text is "No Call" or "Blank". Otherwise,
        /// including when the text is empty, the label is made transparent.
        /// </summary>
        private void SetCorrectConcentrationValuesInSetupPlate()
        {
            QSWellInfoCtrl currentWell = null;
            int row = 0;
            int col = 0;

            for (row = 1; row <= 8; row++)
            {

                for (col = 1; col <= 12; col++)
                {
                    // Assumes every grid cell in this range holds a QSWellInfoCtrl; an empty cell
                    // makes GetControlFromPosition return null and the member access below throws.
                    currentWell = (QSWellInfoCtrl)(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row));

                    // The concentration text must be set before the checks below, because they
                    // test the label's current Text.
                    SetCorrectConcentrationValue((int)(DyeType.FAM), currentWell);
                
                    if (currentWell.LabelFAMConcentration.Text != "")
                    {
                        // "No Call" and "Blank" stay visible even when the dye is marked as not
                        // used in this well.
                        if (currentWell.w.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentWell.LabelFAMConcentration.Text == "No Call" || currentWell.LabelFAMConcentration.Text == "Blank")
                        {
                            currentWell.LabelFAMConcentration.ForeColor = Color.Black;
                            currentWell.LabelFAMConcentration.BackColor = Color.LightSkyBlue;
                        }
                        else
                        {
                            // Transparent foreground and background hide the text without changing
                            // the label's Visible state.
                            currentWell.LabelFAMConcentration.ForeColor = Color.Transparent;
                            currentWell.LabelFAMConcentration.BackColor = Color.Transparent;
                        }
                    }
                    else
                    {
                        currentWell.LabelFAMConcentration.ForeColor = Color.Transparent;
                        currentWell.LabelFAMConcentration.BackColor = Color.Transparent;
                    }
                
                    // check VIC
                    SetCorrectConcentrationValue((int)(DyeType.VIC), currentWell);

                    if (currentWell.LabelVICConcentration.Text!= "")
                    {
                        if (currentWell.w.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed || currentWell.LabelVICConcentration.Text == "No Call" || currentWell.LabelVICConcentration.Text == "Blank")
                        {
                            currentWell.LabelVICConcentration.ForeColor = Color.Black;
                            currentWell.LabelVICConcentration.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            currentWell.LabelVICConcentration.ForeColor = Color.Transparent;
                            currentWell.LabelVICConcentration.BackColor = Color.Transparent;
                        }
                    }
                    else
                    {
                        currentWell.LabelVICConcentration.ForeColor = Color.Transparent;
                        currentWell.LabelVICConcentration.BackColor = Color.Transparent;
                    }

                    // Forces an immediate repaint of each well as the loop reaches it, instead of
                    // waiting for the message loop.
                    currentWell.Update();

                }
            }
        }
        #endregion

        #region RunMode
        /// <summary>
        /// Returns every well in both the setup grid and the run mini-grid to black text on white.
        /// It is used when a resume is declined, to clear the colouring that
        /// SetWellCtrlBackgrounds(true) applied.
        /// </summary>
        public void ResetBackGroundColors()
        {
            QSMiniWellInfoCtrl currentRunWell = null;
            QSWellInfoCtrl currentSetupWell = null;

            for (int row = 1; row <= 8; row++)
            {
                for (int col = 1; col <= 12; col++)
                {

                    currentRunWell = (QSMiniWellInfoCtrl)(QSRunTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(col, row));
                    currentSetupWell = ((QSWellInfoCtrl)(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row)));

                    currentSetupWell.setLabelForegroundColors(System.Drawing.Color.Black);
                    currentRunWell.setLabelForegroundColors(System.Drawing.Color.Black);
                    currentSetupWell.setLabelBackgroundColors(System.Drawing.Color.White);
                    currentRunWell.setLabelBackgroundColors(System.Drawing.Color.White);
                    
                    currentSetupWell.Update();
                    currentRunWell.Update();
                }

            }
        }

        /// <summary>
        /// Colours the setup and run grids cell by cell. With the flag false, every well is treated
        /// as not yet run. With the flag true, a well counts as already run when its raw .qlb file
        /// exists next to the plate file. Not-run wells get hidden concentration labels and a light
        /// grey background if either dye is used, or white if not. Run wells get a dye colour:
        /// aquamarine for both dyes, light sky blue for FAM only, light green for VIC only, white
        /// for neither.
        /// </summary>
        public void SetWellCtrlBackgrounds(bool ContinuePreviousRunFlag)
        {

            QSWellInfoCtrl currentSetupWell = null;
            QSMiniWellInfoCtrl currentRunWell = null;
            // These values feed the concentration label values written for wells that have not
            // run; they are not changed inside the loop.
            double ConcentrationValueFAM = 0;
            double ConcentrationValueVIC = 0;
            for (int row = 1; row <= 8; row++)
            {
                for (int col = 1; col <= 12; col++)
                {

                    currentRunWell = (QSMiniWellInfoCtrl)(QSRunTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(col, row));
                    currentSetupWell = (QSWellInfoCtrl)(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row));
                    // Stays false when ContinuePreviousRunFlag is false, so no file check is made
                    // and every well takes the not-yet-run branch.
                    bool wellAlreadyRun = false;
                    if (ContinuePreviousRunFlag)
                    {
                        string filename = "";
                        string plateProjectFilenameNoExtension = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                        string fullpathname = Path.GetDirectoryName(PlateProjectFilename);
                        // For a plate at ...\Plate7.qlp and a well whose FixedLabel is L, the file
                        // checked is ...\Plate7_L_RAW.qlb.
                        filename = Path.Combine(fullpathname, string.Format("{0}_{1}_RAW.qlb", plateProjectFilenameNoExtension, currentSetupWell.w.FixedLabel));
                        wellAlreadyRun = File.Exists(filename);
                    }
                    // The foreground colour is left unchanged in this branch; only the already-run
                    // branch sets it to black.
                    if (!wellAlreadyRun)
                    {
                        currentSetupWell.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        currentSetupWell.LabelFAMConcentration.Visible = false;
                        // restore from previous setting
                        currentSetupWell.LabelFAMConcentrationValue = MathHelper.RoundToSignificantFigures(ConcentrationValueFAM, 3).ToString("g7");
                        currentSetupWell.LabelVICConcentration.Visible = false;
                        currentSetupWell.LabelVICConcentrationValue = MathHelper.RoundToSignificantFigures(ConcentrationValueVIC, 3).ToString("g7");


                        currentRunWell.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        currentRunWell.LabelFAMConcentration.Visible = false;
                        currentRunWell.LabelFAMConcentrationValue = MathHelper.RoundToSignificantFigures(ConcentrationValueFAM, 3).ToString("g7");
                        currentRunWell.LabelVICConcentration.Visible = false;
                        currentRunWell.LabelVICConcentrationValue = MathHelper.RoundToSignificantFigures(ConcentrationValueVIC, 3).ToString("g7");
                        // Grey marks a well that is part of the plate but still waits to be run.
                        if (currentSetupWell.w.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentSetupWell.w.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                        {
                            currentSetupWell.setLabelBackgroundColors(Color.LightGray);
                            currentRunWell.setLabelBackgroundColors(Color.LightGray);
                        }
                        else
                        {
                            currentSetupWell.setLabelBackgroundColors(Color.White);
                            currentRunWell.setLabelBackgroundColors(Color.White);
                        }
                        currentSetupWell.Update();
                        currentRunWell.Update();
                    }
                    else
                    {

                        // Only the setup well's concentration labels are made visible here; the
                        // run well's labels keep their current visibility.
                        Color colorBack = Color.White;
                        if (currentSetupWell.w.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed && currentSetupWell.w.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                        {
                            colorBack = Color.Aquamarine;
                            currentSetupWell.LabelFAMConcentration.Visible = true;
                            currentSetupWell.LabelVICConcentration.Visible = true;
                        }
                        else if (currentSetupWell.w.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed)
                        {
                            colorBack = Color.LightSkyBlue;
                            currentSetupWell.LabelFAMConcentration.Visible = true;
                        }
                        else if (currentSetupWell.w.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                        {
                            colorBack = Color.LightGreen;
                            currentSetupWell.LabelVICConcentration.Visible = true;
                        }

                        currentSetupWell.setLabelBackgroundColors(colorBack);
                        currentRunWell.setLabelBackgroundColors(colorBack);
                        currentSetupWell.setLabelForegroundColors(Color.Black);
                        currentRunWell.setLabelForegroundColors(Color.Black);
                        currentSetupWell.Update();
                        currentRunWell.Update();
                    }

                }
            }
        }

        /// <summary>
        /// Returns false at the first well in SetupList that uses FAM or VIC but has an empty
        /// SuperMix string. Wells using neither dye are not checked, and an empty list returns
        /// true.
        /// </summary>
        private bool CheckSuperMixOnSetupWells()
        {
            int num = SetupList.Count;
            for (int index = 0; index < num; index++)
            {
                Well currentSetupWell = (Well)(SetupList[index]);
                if (currentSetupWell.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentSetupWell.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                {
                    if (currentSetupWell.SuperMix == "") return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Switches the form into run mode and returns true only when the run may start. Each false
        /// return leaves the form in setup or triggers InitSetup. A cancel from the save check, a
        /// missing supermix, or a declined resume prompt all undo the mode change. On success,
        /// ContinuePreviousRun tells the caller whether to resume at
        /// ContinuePreviousRunStartingWell or start fresh.
        /// </summary>
        public bool InitRun()
        {
            // Already running: returns without touching any state.
            if (QSMode == MainForm.AppMode.RUN) return false;
            // An empty plate file name blocks the run; this exit happens before the wait dialog is
            // shown, so there is nothing to close.
            if (PlateProjectFilename == "" && PlateProjectFilename == "")
            {
                MessageBox.Show(this,"You must first either save or load a plate before you can run.\nReturning to Setup.", "Unable to Run");
                InitSetup();
                return false;
            }
            // From here on, every false return must call CloseStartRunWaitDialog, as the two
            // cancel paths below do.
            ShowStartRunWaitDialog();

            InitializeRunControls();

            // The mode is recorded before the checks below, so the later cancel path has to put
            // QSMode back explicitly (it sets SETUP, not PreviousMode).
            PreviousMode = QSMode;
            QSMode = AppMode.RUN;

            RunButton.Enabled = false;

            // Each assignment loads a new bitmap from the assembly's embedded resources under the
            // form type's namespace.
            RunButton.Image = new Bitmap(this.GetType(), "Images.RunClicked.png");
            SetupButton.Image = new Bitmap(this.GetType(), "Images.SetupUnclicked.png");
            AnalyzeButton.Image = new Bitmap(this.GetType(), "Images.AnalyzeUnclicked.png");
            buttonExit.Image = new Bitmap(this.GetType(), "Images.QSAbortIcon.png");

            
            
            String plateNameExtension = Path.GetExtension(PlateProjectFilename);
            String savePlateProjectFilename = PlateProjectFilename;

            // Only a plate file with the QLP extension is remembered as the run plate;
            // WereAnyPreviousWellsRun and WasPreviousRunComplete later use RunPlateProjectFilename
            // to replace a QLT template name.
            if (plateNameExtension.Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))
            {
                RunPlateProjectFilename = PlateProjectFilename;
                richTextBoxPlateProjectName.Text = System.IO.Path.GetFileNameWithoutExtension(PlateProjectFilename);
                if (richTextBoxPlateProjectName.Text == "")
                {
                    QSToolTip.SetToolTip(richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                }
                else
                {
                    QSToolTip.SetToolTip(richTextBoxPlateProjectName, PlateProjectFilename);
                }
            }
            else
            {
                // Clearing the run plate name means a template with no saved run plate is reported
                // as having no previous wells run.
                RunPlateProjectFilename = "";
            }

            // Passes false to SaveCurrentPlateInfoCheck; only a Cancel result stops the run, and
            // any other result continues.
            DialogResult result = SaveCurrentPlateInfoCheck(false);

            if (result != DialogResult.Cancel)
            {
                // The supermix check runs only when the save was not cancelled; a failure is
                // turned into Cancel so that it shares the rollback below.
                bool tmpstatus = CheckSuperMixOnSetupWells();
                if (tmpstatus == false)
                {
                    MessageBox.Show(this, "Please enter supermix information before Run. Reload template or plate. \nReturning to Setup.", "Unable to Run");
                    result = DialogResult.Cancel;
                }
            }

            // For QLP plates the file name captured before the save check is put back, so any
            // change made to PlateProjectFilename during the check is discarded.
            if (plateNameExtension.Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))
            {
                PlateProjectFilename = savePlateProjectFilename;
            }

            // Rollback: restores the plate name display and tooltip, returns to SETUP, re-enables
            // Run, and restores the setup button images.
            if (result == DialogResult.Cancel)
            {
                CloseStartRunWaitDialog();
                PlateProjectFilename = savePlateProjectFilename;
                richTextBoxPlateProjectName.Text = System.IO.Path.GetFileNameWithoutExtension(PlateProjectFilename);
                if (richTextBoxPlateProjectName.Text == "")
                {
                    QSToolTip.SetToolTip(richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                }
                else
                {
                    QSToolTip.SetToolTip(richTextBoxPlateProjectName, PlateProjectFilename);
                }
                QSMode = AppMode.SETUP;
                RunButton.Enabled = true;

               
                AnalyzeButton.Image = new Bitmap(this.GetType(), "Images.AnalyzeUnclicked.png");
                SetupButton.Image = new Bitmap(this.GetType(), "Images.SetupClicked.png");

                RunButton.Image = new Bitmap(this.GetType(), "Images.RunUnclicked.png");
                
                // With 21 CFR 11 functionality on, the cancellation is written to that audit log.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled == true)
                {
                    QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry("Run cancelled by User.");
                }
                return false;
                
            }

            // Past this point the run is accepted; the run chart starts in the FAM-versus-VIC
            // view.
            QSRunChartType = ChartType.FAM_VERSUS_VIC;
            QSRunChartsForm1.showChartDisplay(QSRunChartType);
            if (QSWellEditorForm1.Visible) QSWellEditorForm1.Visible = false;
            if (WellEditorVisible) WellEditorVisible = false;

            richTextBoxClogs.Visible = false;
            roundButtonRunStatus.Visible = true;
            
            // Invalidate followed by Update repaints the three mode buttons at once, so the new
            // images show before the long initialisation below.
            SetupButton.Invalidate();
            SetupButton.Update();
            RunButton.Invalidate();
            RunButton.Update();
            AnalyzeButton.Invalidate();
            AnalyzeButton.Update();


            // The mode buttons, the log button, the setup panel and the fluidics buttons are all
            // disabled for the run.
            SetupButton.Enabled = false;
            RunButton.Enabled = false;
            AnalyzeButton.Enabled = false;
            ViewLogButton.Enabled = false;
            panelTopSetup.Enabled = false;
            borderlessButtonFlush.Enabled = false;
            borderlessButtonMoveToWaste.Enabled = false;
            borderlessButtonPrime.Enabled = false;
            borderlessButtonCalibrate.Enabled = false;
            borderlessButtonCustom.Enabled = false;



            qsPlateCtrl1.tableLayoutPanelPlateLayoutData.Enabled = false;
            // The chart control gets its main-form reference before its Initialize call below.
            QSRunChartCtrl1.QSMainForm = this;

            if (QSLoggingForm1 != null)
            {
                QSLoggingForm1.RichTextBoxEventLog().Enabled = true;
            }
            QSRunChartCtrl1.Initialize();
            QSRunTableCtrl1.Initialize();
            QSRunChartsForm1.Initialize();


            ShowRunningGraphsFullSize = false;

            // Discards event data and gating and cluster flags left from a previous well, so the
            // first well of this run starts empty.
            QLEvents = null;
            EventGatingFlags.Clear(ref QLEventGatingFlags);
            EventClusterCalls.Clear(ref QLEventClusterCalls);


        
            // WasPreviousRunComplete is evaluated only when a raw file already exists; it also
            // fills ContinuePreviousRunStartingWell with the first used well that has no raw file.
            ContinuePreviousRun = false;
            if (WereAnyPreviousWellsRun() && !WasPreviousRunComplete(out ContinuePreviousRunStartingWell))
            {
                // Colours the grid by which wells already have raw files, so the user can see the
                // progress while answering the prompt.
                SetWellCtrlBackgrounds(true);
                string tmpstr = "\nThis plate did not complete running.\nDo you want to continue starting at well " + ContinuePreviousRunStartingWell +
                    "?\n\nContinue – resume running the plate at the specified well\nRestart - create a new plate and start at the first well\nCancel - ignore request";
    
                QSMessageBox qsMessageBox = new QSMessageBox( "", "MessageBox", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                AdjustTextSizeForAllControls(qsMessageBox);
                qsMessageBox.setButtonLeftText("Continue");
                qsMessageBox.setButtonMiddleText("Restart");
                qsMessageBox.setButtonRightText("Cancel");
                // The buttons are relabelled Continue, Restart and Cancel; below, Yes is treated
                // as Continue and No as Restart.
                DialogResult userStatus = qsMessageBox.ShowThis(this, tmpstr, "Run Plate", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Only this answer keeps ContinuePreviousRun true, which also keeps the per-well
                // flag sets below.
                if (userStatus == DialogResult.Yes)
                {
                    ContinuePreviousRun = true;
                    
                }
                else if (userStatus == DialogResult.No)
                {
                    // Restart keeps the run going but starts from the first well, so the
                    // run-progress colouring is cleared.
                    ResetBackGroundColors();
                }
                else
                {
                    // Any answer other than Yes or No abandons the run; the wait dialog is closed
                    // and the form returns to setup.
                    CloseStartRunWaitDialog();
                    ResetBackGroundColors();
                    InitSetup();
                    return false;
                }
            }
            
            // When resuming, the per-well peak data and flags from the wells already run are kept
            // instead of cleared.
            if (!ContinuePreviousRun)
            {
                ClearFlagSets();
            }
            // Per-run state is reset: no open raw file, no current well controls, no abort
            // request, and the form now waits for the instrument's response.
            qlb = null;
            waitingForRunResponse = true;


            currentWellCtrl = null;
            currentMiniWellCtrl = null;

            QSAbortRun = false;

            return true;
        }

        /// <summary>
        /// Empties the per-well data of the run for all 96 wells. Each array that is present must
        /// have at least 96 entries, and an array that is null is skipped.
        /// </summary>
        private void ClearFlagSets()
        {
            if (PeakDataSet != null)
            {
                for (int i = 0; i < 96; i++)
                {
                    PeakDataSet[i] = null;
                }
            }
            if (EventGatingFlagsSet != null)
            {
                for (int i = 0; i < 96; i++)
                {
                    EventGatingFlags.Clear(ref EventGatingFlagsSet[i]);
                }
            }
            if (EventClusterCallsSet != null)
            {
                for (int i = 0; i < 96; i++)
                {
                    EventClusterCalls.Clear(ref EventClusterCallsSet[i]);
                }
            }
        }


        /// <summary>
        /// Same as ClearFlagSets, but for the analysed copies of the peak data, gating flags and
        /// cluster calls.
        /// </summary>
        private void ClearAnalyzedFlagSets()
        {
            if (AnalyzedPeakDataSet != null)
            {
                for (int i = 0; i < 96; i++)
                {
                    AnalyzedPeakDataSet[i] = null;
                }
            }
            if (AnalyzedEventGatingFlagsSet != null)
            {
                for (int i = 0; i < 96; i++)
                {
                    EventGatingFlags.Clear(ref AnalyzedEventGatingFlagsSet[i]);
                }
            }

            if (AnalyzedEventClusterCallsSet != null)
            {
                for (int i = 0; i < 96; i++)
                {
                    EventClusterCalls.Clear(ref AnalyzedEventClusterCallsSet[i]);
                }
            }

        }
        
        /// <summary>
        /// Repairs the creation time stamp in every existing raw file of the plate's used wells.
        /// Returns false only when the plate file name does not start with the folder name minus
        /// its date suffix. Wells whose raw file is missing are skipped, and a failed fix does not
        /// change the true result.
        /// </summary>
        private bool SetCreationDateTimeForAllRawFilesForPlate(String FullPlateName)
        {

            String FullPlateDirectory = System.IO.Path.GetDirectoryName(FullPlateName);
            // GetFileNameWithoutExtension applied to the folder path yields the last folder name,
            // minus anything after its final dot.
            String DirectoryPlateName = System.IO.Path.GetFileNameWithoutExtension(FullPlateDirectory);
            
            String tmpsearchstr; 
            String tmpendstr = string.Format("_{0}", FolderDateTimeFormat);
            int endlength = tmpendstr.Length;
            // The length of the FolderDateTimeFormat string, plus one for the underscore, is taken
            // as the suffix length, and only the underscore position is checked. With a
            // 15-character format, folder "PlateA_" followed by 15 characters has length 22, index
            // 6 is "_", and the search string becomes "PlateA".
            if (DirectoryPlateName.Length > endlength && DirectoryPlateName.Substring(DirectoryPlateName.Length - endlength, 1) == "_")
            {
                tmpsearchstr = DirectoryPlateName.Substring(0, DirectoryPlateName.Length - endlength);
            }
            else
            {
                tmpsearchstr = DirectoryPlateName;
            }

            // need to check the searchstr
            string tmpPlateProjectName = System.IO.Path.GetFileNameWithoutExtension(FullPlateName);
            // The plate file name must begin with the search string; for example, PlateA-2.qlp
            // matches folder PlateA_<stamp>.
            if (tmpPlateProjectName.Length >= tmpsearchstr.Length && tmpPlateProjectName.Substring(0, tmpsearchstr.Length) == tmpsearchstr)
            {
                int num = SetupList.Count;
                for (int index = 0; index < num; index++)
                {
                    Well currentSetupWell;
                    currentSetupWell = (Well)(SetupList[index]);


                    // Only wells that use at least one dye are expected to have raw files.
                    if (currentSetupWell.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentSetupWell.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                    {
                        String rawQlbFileName = System.IO.Path.Combine(FullPlateDirectory, string.Format("{0}_{1}_RAW.qlb", tmpPlateProjectName, currentSetupWell.FixedLabel));
                        if (File.Exists(rawQlbFileName))
                        {
                            using (QLBFileAccess tmpQLB = new QLBFileAccess(rawQlbFileName))
                            {
                                // On failure the file is closed explicitly; the using block still
                                // disposes it in either case.
                                bool status = this.FixQLB_QLBCreationDateTimeStamp(tmpQLB, rawQlbFileName);
                                if (!status)
                                {
                                    tmpQLB.Close();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return false;
            }

            // True also when no used well had a raw file.
            return true;
        }
    
        /// <summary>
        /// Returns true if any well in SetupList, used or not, has a raw file named after the
        /// plate. It then tries the plate name cut at its last "-", so Plate7-2.qlp also finds
        /// Plate7_L_RAW.qlb.
        /// </summary>
        private bool HaveAtLeastOneRawFileForPlate(String FullPlateName)
        {

            String FullPlateDirectory = System.IO.Path.GetDirectoryName(FullPlateName);
            
            // need to check the searchstr
            string tmpPlateProjectName = System.IO.Path.GetFileNameWithoutExtension(FullPlateName);
            String rawQlbFileName;
            int num = 0;
            // A null SetupList gives zero wells, so both loops are skipped and the result is
            // false.
            if (SetupList!=null) num = SetupList.Count;
            Well currentSetupWell;
            for (int index = 0; index < num; index++)
            {
                currentSetupWell = (Well)(SetupList[index]);

                rawQlbFileName = System.IO.Path.Combine(FullPlateDirectory, string.Format("{0}_{1}_RAW.qlb", tmpPlateProjectName, currentSetupWell.FixedLabel));
                if (File.Exists(rawQlbFileName))
                {
                    return true;
                }
            }

            String tmpPlateRun = System.IO.Path.GetFileNameWithoutExtension(FullPlateName);
            int headindex = 0;
            // A plate name without "-" ends the search here; a name starting with "-" leaves an
            // empty prefix, so files named "_<FixedLabel>_RAW.qlb" are checked.
            int modindex = tmpPlateRun.LastIndexOf("-");
            if (modindex == -1) return false;

            tmpPlateRun = tmpPlateRun.Substring(headindex, modindex - headindex);
            for (int index = 0; index < num; index++)
            {
                currentSetupWell = (Well)(SetupList[index]);

                rawQlbFileName = System.IO.Path.Combine(FullPlateDirectory, string.Format("{0}_{1}_RAW.qlb", tmpPlateRun, currentSetupWell.FixedLabel));
                if (File.Exists(rawQlbFileName))
                {
                    return true;
                }
            }

            return false;
           
        }

        /// <summary>
        /// Uses the same folder-suffix prefix test as SetCreationDateTimeForAllRawFilesForPlate. It
        /// returns true only when every well using FAM or VIC has its raw file; a plate with no
        /// used wells also returns true.
        /// </summary>
        private bool HaveAllRawFilesForPlate(String FullPlateName)
        {

            String FullPlateDirectory = System.IO.Path.GetDirectoryName(FullPlateName);
            String DirectoryPlateName = System.IO.Path.GetFileNameWithoutExtension(FullPlateDirectory);

            String tmpsearchstr;
            String tmpendstr = string.Format("_{0}", FolderDateTimeFormat);
            int endlength = tmpendstr.Length;
            if (DirectoryPlateName.Length > endlength && DirectoryPlateName.Substring(DirectoryPlateName.Length - endlength, 1) == "_")
            {
                tmpsearchstr = DirectoryPlateName.Substring(0, DirectoryPlateName.Length - endlength);
            }
            else
            {
                tmpsearchstr = DirectoryPlateName;
            }

            // need to check the searchstr
            string tmpPlateProjectName = System.IO.Path.GetFileNameWithoutExtension(FullPlateName);
            // A name mismatch counts as not having all files.
            if (tmpPlateProjectName.Length >= tmpsearchstr.Length && tmpPlateProjectName.Substring(0, tmpsearchstr.Length) == tmpsearchstr)
            {
                int num = SetupList.Count;
                for (int index = 0; index < num; index++)
                {
                    Well currentSetupWell;
                    currentSetupWell = (Well)(SetupList[index]);


                    if (currentSetupWell.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentSetupWell.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                    {
                        String rawQlbFileName = System.IO.Path.Combine(FullPlateDirectory, string.Format("{0}_{1}_RAW.qlb", tmpPlateProjectName, currentSetupWell.FixedLabel));
                        // The first missing file decides the result; later wells are not checked.
                        if (!File.Exists(rawQlbFileName))
                        {
                            return false;
                        }

                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Returns true once a single used well has a raw file in the plate's folder. With a QLT
        /// template plate name, PlateProjectFilename is replaced by RunPlateProjectFilename as a
        /// lasting side effect. Without a run plate name, the result is false.
        /// </summary>
        private bool WereAnyPreviousWellsRun()
        {
            // An empty plate name counts as having run wells.
            if (PlateProjectFilename == "")
            {
                return true;
            }
            
            String plateNameExtension = Path.GetExtension(PlateProjectFilename);

            // The replacement happens here so that the folder and file names below are derived
            // from the run plate, not the template.
            if (String.Equals(plateNameExtension, QLTDefaultExtension, StringComparison.CurrentCultureIgnoreCase)) // just check the extension
            {
                if (RunPlateProjectFilename != "")
                {
                    PlateProjectFilename = RunPlateProjectFilename;
                }
                else
                {
                    return false;
                }
            }

            String FullPlateDirectory = System.IO.Path.GetDirectoryName(PlateProjectFilename);
            String DirectoryPlateName = System.IO.Path.GetFileNameWithoutExtension(FullPlateDirectory);

            // need to check the searchstr
            string tmpPlateProjectName = System.IO.Path.GetFileNameWithoutExtension(PlateProjectFilename);
            // The folder name must be strictly longer than the plate name and start with it:
            // ...\Plate7_<stamp>\Plate7.qlp passes, while ...\Plate7\Plate7.qlp fails because the
            // lengths are equal.
            if (DirectoryPlateName.Length > tmpPlateProjectName.Length && DirectoryPlateName.Substring(0, tmpPlateProjectName.Length) == tmpPlateProjectName)
            {
                
                QSWellInfoCtrl currentSetupWell = null;
                
                // The scan order does not change this method's answer, since any single file
                // returns true; it mirrors the order in WasPreviousRunComplete.
                if (RowBasedInstrumentRun)
                {
                    for (int row = 1; row <= 8; row++)
                    {
                        for (int col = 1; col <= 12; col++)
                        {
                            currentSetupWell = (QSWellInfoCtrl)(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row));
                            
                            if (currentSetupWell.w.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentSetupWell.w.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                            {
                                String rawQlbFileName = System.IO.Path.Combine(FullPlateDirectory, string.Format("{0}_{1}_RAW.qlb", tmpPlateProjectName, currentSetupWell.w.FixedLabel));
                                if (File.Exists(rawQlbFileName))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int col = 1; col <= 12; col++)
                    {
                        for (int row = 1; row <= 8; row++)
                        {
                            currentSetupWell = (QSWellInfoCtrl)(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row));

                            if (currentSetupWell.w.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentSetupWell.w.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                            {
                                String rawQlbFileName = System.IO.Path.Combine(FullPlateDirectory, string.Format("{0}_{1}_RAW.qlb", tmpPlateProjectName, currentSetupWell.w.FixedLabel));
                                if (File.Exists(rawQlbFileName))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return false;
            }
            return false;
           
        }

        /// <summary>
        /// Reports whether every used well has a raw file. When one is missing, restartWell gets
        /// the FixedLabel of the first such well in instrument order. When the result is true, or
        /// the folder check fails, restartWell stays "".
        /// </summary>
        private bool WasPreviousRunComplete(out String restartWell)
        {
            restartWell = "";
            if (PlateProjectFilename == "")
            {
                return true;
            }

            String plateNameExtension = Path.GetExtension(PlateProjectFilename);

            // Makes the same template-to-run-plate substitution as WereAnyPreviousWellsRun, but a
            // template with no run plate counts as complete.
            if (String.Equals(plateNameExtension, QLTDefaultExtension, StringComparison.CurrentCultureIgnoreCase)) // just check the extension
            {
                if (RunPlateProjectFilename != "")
                {
                    PlateProjectFilename = RunPlateProjectFilename;
                }
                else
                {
                    return true;
                }
            }

            String FullPlateDirectory = System.IO.Path.GetDirectoryName(PlateProjectFilename);
            String DirectoryPlateName = System.IO.Path.GetFileNameWithoutExtension(FullPlateDirectory);

            // need to check the searchstr
            string tmpPlateProjectName = System.IO.Path.GetFileNameWithoutExtension(PlateProjectFilename);
            // InitRun calls this only after WereAnyPreviousWellsRun returned true for the same
            // file name, so this folder test has already passed there.
            if (DirectoryPlateName.Length > tmpPlateProjectName.Length && DirectoryPlateName.Substring(0, tmpPlateProjectName.Length) == tmpPlateProjectName)
            {
               
                QSWellInfoCtrl currentSetupWell = null;
                
                
                // The traversal order sets the restart well. With used wells at row 1 column 1,
                // row 1 column 2 and row 2 column 1, and only the first raw file present, a
                // row-based run restarts at row 1 column 2. A column-based run restarts at row 2
                // column 1.
                if (RowBasedInstrumentRun)
                {
                    for (int row = 1; row <= 8; row++)
                    {
                        for (int col = 1; col <= 12; col++)
                        {
                            currentSetupWell = (QSWellInfoCtrl)(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row));

                            if (currentSetupWell.w.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentSetupWell.w.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                            {
                                String rawQlbFileName = System.IO.Path.Combine(FullPlateDirectory, string.Format("{0}_{1}_RAW.qlb", tmpPlateProjectName, currentSetupWell.w.FixedLabel));
                                if (!File.Exists(rawQlbFileName))
                                {
                                    // Wells that are not used have no raw files and are never
                                    // chosen as the restart well.
                                    restartWell = currentSetupWell.w.FixedLabel;
                                    return false;
                                }

                            }
                        }
                    }
                }
                else
                {
                    for (int col = 1; col <= 12; col++)
                    {
                        for (int row = 1; row <= 8; row++)
                        {
                            currentSetupWell = (QSWellInfoCtrl)(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row));

                            if (currentSetupWell.w.AssayType[(int)DyeType.FAM] != Well.Type_NotUsed || currentSetupWell.w.AssayType[(int)DyeType.VIC] != Well.Type_NotUsed)
                            {
                                String rawQlbFileName = System.IO.Path.Combine(FullPlateDirectory, string.Format("{0}_{1}_RAW.qlb", tmpPlateProjectName, currentSetupWell.w.FixedLabel));
                                if (!File.Exists(rawQlbFileName))
                                {
                                    restartWell = currentSetupWell.w.FixedLabel;
                                    return false;
                                }

                            }
                        }
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Recursively copies all files and subfolders of sourcePath into destPath, creating
        /// destPath and each subfolder as needed.
        /// </summary>
        static void CopyDirectory(String sourcePath, String destPath)
        {
            if (!System.IO.Directory.Exists(destPath))
            {
                System.IO.Directory.CreateDirectory(destPath);
            }

            String[] files = System.IO.Directory.GetFiles(sourcePath);
            foreach (String file in files)
            {
                String name = System.IO.Path.GetFileName(file);
                String dest = System.IO.Path.Combine(destPath, name);
                // File.Copy without the overwrite argument throws if the destination file already
                // exists, which stops the whole copy.
                System.IO.File.Copy(file, dest);
            }

            String[] folders = System.IO.Directory.GetDirectories(sourcePath);
            foreach (String folder in folders)
            {

                String name = System.IO.Path.GetFileName(folder);
                String dest = System.IO.Path.Combine(destPath, name);
                // Recursion copies each subfolder into a folder of the same name under destPath.
                CopyDirectory(folder, dest);
            }


        }

        /// <summary>
        /// Copies the whole folder tree of OriginalFolder into NewFolder, then moves tempQLPFile
        /// onto newQLPFile. Returns false without copying anything if OriginalFolder or NewFolder
        /// does not exist, or if PlateRunFolder does not validate. Exceptions from copying,
        /// deleting or moving reach the caller.
        /// </summary>
        private bool CopyQLP_QLBFiles(String OriginalFolder, string NewFolder, string tempQLPFile, string newQLPFile)
        {

            if (!System.IO.Directory.Exists(OriginalFolder))
            {
                return false;
            }
            // The validation here is of PlateRunFolder, not of either folder parameter.
            if (!ValidateDirectory(PlateRunFolder))
            {
                return false;
            }
            if (!System.IO.Directory.Exists(NewFolder))
            {
                return false;
            }

            CopyDirectory(OriginalFolder, NewFolder);
                        
            // The move happens after the tree copy; a missing temp file is skipped and still
            // returns true.
            if (System.IO.File.Exists(tempQLPFile))
            {
                if (System.IO.File.Exists(newQLPFile))
                {
                    System.IO.File.Delete(newQLPFile);
                }
                // An existing newQLPFile is deleted first because File.Move throws when the
                // destination exists.
                System.IO.File.Move(tempQLPFile, newQLPFile);
            }

            return true;
        }

        #endregion
    }
}
