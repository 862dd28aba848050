/*
 * Asks whether to save the current plate before it is replaced, and handles the plate-level
 * buttons: new plate, new color-compensation plate, save, print and load.
 * SaveCurrentPlateInfoCheck is the gate the other paths call first, and a Cancel from it stops
 * them. Most handlers then reset shared form state (file name, experiment lists, equipment fields,
 * the 96-well table) and finish with SetPlateSaveGUI, which enables buttons according to the file
 * extension and QSMode. Mode-view helpers create the analyze and run chart and table controls the
 * first time they are needed and then swap the visible panels. The experiment list box drives well
 * selection and the Add Experiment form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data.OleDb;

namespace ZenraBex
{
    /// <summary>
    /// Provides all events, system variables, and all functions to run all the modes of ZenraBex
    /// </summary>
    public partial class MainForm : Form, ZenraBex.AmbientContext.IAmbientContext
    {
        /// <summary>
        /// Perform save of plate info before proceeding to new info
        /// </summary>
        /// <param name="bClearInfo">Clear out all plate info</param>
        /// <returns>Dialog Result of the questions</returns>
        public DialogResult SaveCurrentPlateInfoCheck(bool bClearInfo = false)
        {
            // Yes is the result when neither the plate nor the well info has changed, so callers
            // carry on as if the save succeeded.
            DialogResult QuestionResult = DialogResult.Yes;
            // 21CFR11 Start
            if (!m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled)
            {
                // When saving is not allowed, it returns No at once without prompting, so callers
                // proceed and no working or backup lists are touched.
                return DialogResult.No;
            }

            bool WellInfoChanged = false;

            // PlateChanged also reports through WellInfoChanged. A plate change takes precedence,
            // and the well-only branch below runs only when the plate itself is unchanged.
            bool bPlateChanged = qsPlateCtrl1.PlateChanged(out WellInfoChanged);
            if (bPlateChanged)
            {
                bool bOverwritePlateRunStartTime = false;
                bool bSavePlate = false;
                bool bSaveAsTemplate = false;
                // The extension picks the wording and the template flag. A plate-file extension
                // asks "Save plate", and anything else, including the empty extension of a new
                // unnamed plate, is treated as a template.
                string Ext = Path.GetExtension(PlateProjectFilename);
                if (Ext.Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))
                {
                    QuestionResult = MessageBox.Show(this, "Save plate information?", "Save Plate", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    bSaveAsTemplate = false;
                }
                else
                {
                    if (QSMode == AppMode.RUN)
                    {
                        // In run mode the prompt doubles as run confirmation: Cancel here tells
                        // the caller not to start the run.
                        QuestionResult = MessageBox.Show(this, "Save changes and run?\n\nYes - Save changes and start run.\nNo - Do not save changes and run.\nCancel - Do not run.", "Confirm Changes and Run", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // This flag only chooses which SavePlate call is made below. It is set
                        // only for a template in run mode.
                        bOverwritePlateRunStartTime = true;
                    }
                    else
                    {
                        QuestionResult = MessageBox.Show(this, "Save template information?", "Save Template", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    }
                    // This is set for both template prompts, but a run-mode save does not pass it
                    // on.
                    bSaveAsTemplate = true;
                }

                if (QuestionResult == DialogResult.Yes)
                {
                    bool isSaved = true;
                    // When the flag is set, false goes to SavePlate in place of bSaveAsTemplate,
                    // so a run-mode template save is made with the template argument off.
                    if (bOverwritePlateRunStartTime == false)
                    {                        
                        isSaved = SavePlate(PlateProjectFilename, bSaveAsTemplate, false, false);
                    }
                    else
                    {
                        isSaved = SavePlate(PlateProjectFilename, false, false, false);
                    }

                    // A failed save is reported to the caller as Cancel, so NewPlateProject, a
                    // color-comp project or a load stops rather than discarding unsaved edits.
                    if (!isSaved)
                    {
                        QuestionResult = DialogResult.Cancel;
                    }
                }
                else if (QuestionResult == DialogResult.No)
                {
                    // "No" with a named file rolls the working state back to the loaded copy. With
                    // no file name there is nothing to restore, so the table is only reset.
                    if ((PlateProjectFilename != null) && (PlateProjectFilename != ""))
                    {
                        // CopyWellCtrlInfoList is given the backup list and the working list, and
                        // the working list is then pushed into the setup list through
                        // CopyCtrlWellInfoToSetupList.
                        qsPlateCtrl1.CopyWellCtrlInfoList(BackupPlateWellList, WorkingPlateWellList);
                        qsPlateCtrl1.CopyCtrlWellInfoToSetupList(WorkingPlateWellList);

                        // Each of the 96 wells gets its gating flags and cluster calls copied
                        // again. The analyzed entry is passed by ref so Copy can replace it.
                        for (uint s = 0; s < 96; s++)
                        {
                            EventGatingFlags.Copy(EventGatingFlagsSet[s], ref AnalyzedEventGatingFlagsSet[s]);
                            EventClusterCalls.Copy(EventClusterCallsSet[s], ref AnalyzedEventClusterCallsSet[s]);
                        }

                        // Later read as the first LoadPlateLayout argument when the layout is
                        // reloaded.
                        bSavePlate = true;
                        // NewPlateProject passes true here because it clears everything next
                        // anyway, so reloading the layout would be wasted work.
                        if (bClearInfo)
                        {
                            qsPlateCtrl1.SetPlateDirtyFlag(false);
                            ResetTableDisplay();
                        }
                        else
                        {
                            qsPlateCtrl1.LoadPlateLayout(bSavePlate, bSaveAsTemplate);
                        }
                    }
                    else
                    {
                        // The unnamed plate is discarded: the dirty flag is cleared first, so the
                        // reset table is not itself reported as a pending change.
                        qsPlateCtrl1.SetPlateDirtyFlag(false);
                        ResetTableDisplay();
                    }
                }
            }
            else if (WellInfoChanged)
            {
                // This branch covers a change to the well selection while the plate layout is the
                // same. It uses the same Yes, No and Cancel contract as the plate branch.
                bool bSaveTemplateInfo = false;
                string Ext = Path.GetExtension(PlateProjectFilename);
                bool bSaveWellInfoAsTemplate = false;
                if (Ext.Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))
                {
                    // When this marker file exists, the prompt is skipped and the answer is No, so
                    // the selection is rolled back without user input.
                    if (File.Exists(@"C:\DrariRel\Startup\AutoRepeatRun"))
                    {
                        QuestionResult = DialogResult.No;
                    }
                    else
                    {
                        QuestionResult = MessageBox.Show(this, "Save plate selection?", "Save Plate", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    }
                    bSaveWellInfoAsTemplate = false;
                }
                else
                {
                    // A template's selection change is never prompted in run mode. It is treated
                    // as No and rolled back.
                    if (QSMode != AppMode.RUN)
                    {
                        QuestionResult = MessageBox.Show(this, "Save template selection?", "Save Template", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    }
                    else
                    {
                        QuestionResult = System.Windows.Forms.DialogResult.No;
                    }
                    bSaveWellInfoAsTemplate = true;
                }

                // Unlike the plate branch, this save always passes the template flag chosen above.
                if (QuestionResult == System.Windows.Forms.DialogResult.Yes)
                {
                    bool isSaved = SavePlate(PlateProjectFilename, bSaveWellInfoAsTemplate, false, false);
                    if (!isSaved)
                    {
                        QuestionResult = DialogResult.Cancel;
                    }
                }
                else if (QuestionResult == DialogResult.No)
                {
                    // The same rollback as the plate branch: the working and setup lists are
                    // restored, and then all 96 analyzed flag and call sets are copied.
                    if ((PlateProjectFilename != null) && (PlateProjectFilename != ""))
                    {
                        qsPlateCtrl1.CopyWellCtrlInfoList(BackupPlateWellList, WorkingPlateWellList);
                        qsPlateCtrl1.CopyCtrlWellInfoToSetupList(WorkingPlateWellList);

                        for (uint s = 0; s < 96; s++)
                        {
                            EventGatingFlags.Copy(EventGatingFlagsSet[s], ref AnalyzedEventGatingFlagsSet[s]);
                            EventClusterCalls.Copy(EventClusterCallsSet[s], ref AnalyzedEventClusterCallsSet[s]);
                        }

                        bSaveTemplateInfo = true;
                        if (bClearInfo)
                        {
                            qsPlateCtrl1.SetPlateDirtyFlag(false);
                            ResetTableDisplay();
                        }
                        else
                        {
                            // The layout is reloaded with true and the template flag, unless the
                            // caller asked for the info to be cleared.
                            qsPlateCtrl1.LoadPlateLayout(bSaveTemplateInfo, bSaveWellInfoAsTemplate);
                        }
                    }
                    else
                    {
                        qsPlateCtrl1.SetPlateDirtyFlag(false);
                        ResetTableDisplay();
                    }
                }
            }
//21CFR11 End

            return QuestionResult;
        }

        //Create a new Plate
        /// <summary>
        /// Create a new plate with plate holder
        /// </summary>
        public void NewPlateProject()
        {
            // The well editor is hidden before the prompt, so it cannot keep editing a well of the
            // plate that is about to be cleared.
            QSWellEditorForm1.Visible = false;
            // true tells the check to reset rather than reload on "No", because the whole plate is
            // rebuilt below.
            DialogResult Result = SaveCurrentPlateInfoCheck(true);
            if (Result == DialogResult.Cancel)
                return;

            // The log entries are cleared only when that functionality is on, so the new plate
            // starts with an empty log.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                m_p21CFR11FunctionalityMgr.ClearLogEntries();
            }

            // The acquisition order is reset before the file name is cleared.
            SetRunAcquisitionOrder();
            PlateProjectFilename = "";
            richTextBoxPlateProjectName.Text = "";
            equipmentMake = string.Empty;
            equipmentModel = string.Empty;
            equipmentSerialNumber = string.Empty;
            // Equipment values go back to their new-plate defaults: no make, model or serial, a
            // droplet volume of 0.85, and an identity compensation matrix with a zero mask.
            equipmentDropletVolume = 0.85f;
            compensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix);
            equipmentColorCompensationMatrixMask = 0;
            // The existing dictionaries are emptied in place when present, or created when null,
            // so later code can rely on both being non-null.
            if (equipmentFirstColorCompensationMatrices != null)
                equipmentFirstColorCompensationMatrices.Clear();
            else
                equipmentFirstColorCompensationMatrices = new Dictionary<string, ColorCompensationMatrix>();
            if (equipmentSecondColorCompensationMatrices != null)
                equipmentSecondColorCompensationMatrices.Clear();
            else
                equipmentSecondColorCompensationMatrices = new Dictionary<string, ColorCompensationMatrix>();

            // A new plate always starts on plate holder 1.
            SetPlateHolderId(1);

            ClearPreviousProcessedInformation();
            ResetTableDisplay();
            // The dirty flag is cleared last, after all resets, so the fresh plate is not reported
            // as changed on the next SaveCurrentPlateInfoCheck.
            qsPlateCtrl1.SetPlateDirtyFlag(false); 
        }


        //Create a new Plate
        /// <summary>
        /// Create a new plate with plate holder.
        /// </summary>
        /// <param name="ColorCompFilename">Color Compensation Plate FileName</param>
        public bool NewColorCompensationPlateProject(string ColorCompFilename, DyeSet dyeSet, string StartingWell)
        {
            // Returns false when the user cancels the save prompt or the template save fails, and
            // true once the template is written and NewPlate is set.
            QSWellEditorForm1.Visible = false;
            // With no argument this check reloads the layout on "No" rather than clearing it.
            DialogResult Result = SaveCurrentPlateInfoCheck();
            if (Result == DialogResult.Cancel)
                return false;

            ClearPreviousProcessedInformation();
            ResetTableDisplay();

            bool bExperimentAlreadyExists = false;
            // The experiment name, empty comments and the AbsoluteQuantitation type are fixed, so
            // the search below only ever looks for this single entry.
            string ExpName = "ColorComp";
            string Comments = "";
            Experiment.ExperimentType ExpType = Experiment.ExperimentType.AbsoluteQuantitation;
            bool bOverwriteExp = true;

            // This Well holds only the experiment display values used to draw the type bitmap. It
            // is not placed on the plate.
            Well w = new Well();
            w.ExperimentName = ExpName;
            w.ExperimentComments = Comments;
            w.ExperimentType = "Absolute Quantification";
            w.ExperimentBackgroundColor = System.Drawing.Color.Maroon;
            w.ExperimentForegroundColor = System.Drawing.Color.White;

            // Find Experiment in List
            for (int i = 0; i < ExperimentNameList.Count; i++)
            {
                // Names are matched without regard to case, so an existing "colorcomp" entry is
                // reused rather than duplicated.
                if (string.Equals(ExpName, (string)ExperimentNameList[i], StringComparison.CurrentCultureIgnoreCase))
                {
                    // A matching name with the same comments and type is left untouched. Only a
                    // mismatch rebuilds the entry.
                    if ((Comments != ((Experiment)ExperimentList[i]).Comments) || (ExpType != ((Experiment)ExperimentList[i]).Type))
                    {
                        // Name found, but with different comments or type
                        if (bOverwriteExp)
                        {
                            // The replacement keeps the stored colors and takes the fixed name,
                            // type and empty comments.
                            Experiment exp = new Experiment(ExpName, ExpType, Comments,
                                ((Experiment)ExperimentList[i]).ForegroundColor,
                                ((Experiment)ExperimentList[i]).BackgroundColor);
                            ExperimentList[i] = exp;

                            // ControlCell and AbsoluteQuantitation both select the first radio
                            // button. Since ExpType is fixed above, only the AbsoluteQuantitation
                            // case is reached here.
                            switch (ExpType)
                            {
                                case Experiment.ExperimentType.ControlCell:
                                    QSAddExperimentForm1.ExperimentControlTypeRadioButton1.Checked = true;
                                    break;
                                case Experiment.ExperimentType.AbsoluteQuantitation:
                                    QSAddExperimentForm1.ExperimentControlTypeRadioButton1.Checked = true;
                                    break;
                                case Experiment.ExperimentType.CopyNumberVariation:
                                    QSAddExperimentForm1.ExperimentControlTypeRadioButton2.Checked = true;
                                    break;
                                case Experiment.ExperimentType.RareEventDetection:
                                    QSAddExperimentForm1.ExperimentControlTypeRadioButton3.Checked = true;
                                    break;
                                case Experiment.ExperimentType.Ratio:
                                    QSAddExperimentForm1.ExperimentControlTypeRadioButton4.Checked = true;
                                    break;
                            }

                            QSAddExperimentForm1.ColorPickerBackground.Value = ((Experiment)ExperimentList[i]).BackgroundColor;
                            QSAddExperimentForm1.ColorPickerForeground.Value = ((Experiment)ExperimentList[i]).ForegroundColor;

                            // The bitmap uses the colors of the local Well (white on maroon) at
                            // alpha 255, not the stored experiment's colors.
                            QSAddExperimentForm1.PictureBoxExperimentType.Image = Experiment.CreateExperimentBitmap(w.ExperimentType, w.ExperimentForegroundColor, w.ExperimentBackgroundColor, 255);
                            // The image-list slot is offset by one for every entry after the
                            // first. For example, i = 2 writes Images[3], while i = 0 writes
                            // Images[0].
                            if (i >= 1)
                            {
                                ExperimentImageList.Images[i + 1] = ((Experiment)ExperimentList[i]).Image = Experiment.CreateExperimentBitmap(w.ExperimentType, w.ExperimentForegroundColor, w.ExperimentBackgroundColor, 255);
                            }
                            else
                            {
                                ExperimentImageList.Images[i] = ((Experiment)ExperimentList[i]).Image = Experiment.CreateExperimentBitmap(w.ExperimentType, w.ExperimentForegroundColor, w.ExperimentBackgroundColor, 255);
                            }
                        }
                    }
                    // Set for any name match, even when nothing was rebuilt, so no second
                    // ColorComp entry is added.
                    bExperimentAlreadyExists = true;
                    break;
                }
            }

            // When absent, the experiment is added to the name list, the experiment list and the
            // list box together, so their indexes stay aligned for later lookups by SelectedIndex.
            if (!bExperimentAlreadyExists)
            {
                // Default add experiment
                addExperiment(false);
                int Index = ExperimentNameList.Count;

                System.Drawing.Color c1 = System.Drawing.Color.Maroon;
                System.Drawing.Color c2 = System.Drawing.Color.White;

                ExperimentNameList.Add(ExpName);
                // The constructor takes foreground before background, so c2 (white) is the
                // foreground and c1 (maroon) the background, matching the pickers set below.
                Experiment Exp = new Experiment(ExpName, ExpType, Comments, c2, c1);
                ExperimentList.Add(Exp);
                listBoxExperiments.Items.Add(ExpName);
                QSAddExperimentForm1.ColorPickerBackground.Value = c1;
                QSAddExperimentForm1.ColorPickerForeground.Value = c2;
                // SkipUpdate is raised only while the combo and name text are assigned and the
                // image is refreshed. The selection handler checks this flag.
                QSWellEditorForm1.SkipUpdate = true;
                QSWellEditorForm1.ComboBoxExperiments().Text = QSAddExperimentForm1.experimentNameControlRichTextBox().Text = ExpName;
                QSAddExperimentForm1.UpdateExperimentImage(ExpType);
                QSWellEditorForm1.SkipUpdate = false;

                // Add Image to Experiment Combo List
                Index = ExperimentList.Count - 1;
                // The image is taken from the last experiment-list entry, which is the experiment
                // just added.
                AddImageComboItem(QSWellEditorForm1.ComboBoxExperiments(), QSWellEditorForm1.ComboBoxExperiments().imageList, ((Experiment)ExperimentList[Index]).Image, ExpName);
            }

            // Always saved as a template in the data directory. A ColorCompFilename of "Cal"
            // becomes DrariRelDataDirectory\Cal plus QLTDefaultExtension.
            string PlateProjectFile = Path.Combine(DrariRelDataDirectory, ColorCompFilename + QLTDefaultExtension);

            QSWellInfoCtrl WellInfo = null;

            // The well label is turned into a linear position and then into a Point. The table
            // lookup passes pt.Y as the column and pt.X as the row.
            int WellPos = Well.ConvertToInt(StartingWell);
            System.Drawing.Point pt = Well.ConvertToRowColumn(WellPos);

            // Only this one well is filled in as the ColorComp sample named after the dye set. The
            // other wells keep whatever the prompt above left in them.
            WellInfo = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt.Y, pt.X);
            WellInfo.w.ExperimentName = WellInfo.ExperimentName = "ColorComp";
            WellInfo.w.ExperimentType = "Absolute Quantification";
            WellInfo.w.SampleName = WellInfo.SampleName = dyeSet.Name;
            // Both assay slots are set to unknown, and the FAM and VIC pictures use entry 1 of
            // their image lists.
            WellInfo.w.AssayType[0] = Well.Type_Unknown;
            WellInfo.w.AssayType[1] = Well.Type_Unknown;
            WellInfo.PictureBoxExperimentType.Image = QSAddExperimentForm1.PictureBoxExperimentType.Image;
            WellInfo.FAMPictureBox.Image = FAMTargetImageList.Images[1];
            WellInfo.VICPictureBox.Image = VICTargetImageList.Images[1];

            //21CFR11 Start
            SetExperimentImage(WellInfo);
            //21CFR11 End

            WellInfo.w.SuperMix = "Color Calibration Supermix";
            // The supermix and cartridge values are fixed strings written into the well before it
            // is refreshed and saved.
            WellInfo.w.DropletGeneratorCartridge = "186-4008";
            WellInfo.Update();

            // The template flag is true here. A failed save returns false before NewPlate is set.
            if (!(SavePlate(PlateProjectFile, true, false, false)))
                return false;

            NewPlate = true;

            return true;

        }

        //Create a new Plate
        private void NewPlateProjectButton_Click(object sender, EventArgs e)
        {
            // The main options are reset before NewPlateProject prompts, and the buttons are
            // updated after it from the possibly cleared file name.
            ResetMainOptions();
            NewPlateProject();
            SetPlateSaveGUI();
        }

        // User specifies a plate filename in which to save self.
        private void SavePlateProject(object sender, EventArgs e)
        {
            // The well editor is hidden before the modal dialog opens.
            QSWellEditorForm1.Visible = false;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "Save ZenraBex File As";
            // The dialog starts at the current file name, defaults to the plate extension and
            // filters with ZenraBexQLPFilter.
            dlg.FileName = PlateProjectFilename;
            dlg.DefaultExt = QLPDefaultExtension;
            dlg.Filter = ZenraBexQLPFilter;

            DialogResult UserAction = dlg.ShowDialog(this);

            // Only OK changes anything. Choosing a name stores it in PlateProjectFilename and the
            // name box, and this handler itself writes no file.
            if (UserAction == DialogResult.OK)
            {
                PlateProjectFilename = dlg.FileName;

                // The name box shows the bare file name, while the tooltip holds the full path. An
                // empty name falls back to a generic description.
                richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                if (richTextBoxPlateProjectName.Text == "")
                {
                    QSToolTip.SetToolTip(richTextBoxPlateProjectName, "The plate or template name that you are currently working on");
                }
                else
                {
                    QSToolTip.SetToolTip(richTextBoxPlateProjectName, PlateProjectFilename);
                }
            }
        }

        // Action event: Save Template
        private void SaveMapAsTemplate_Click(object sender, EventArgs e)
        {
            // SavePlate is called with an empty file name and all three flags false.
            SavePlate("", false, false, false);
        }

        //  Action event: Print.
        public void PrintPlateProject()
        {
            // A Graphics from the on-screen table is used only to create a compatible bitmap of
            // the table's size, and it is disposed right after.
            Graphics g = qsPlateCtrl1.tableLayoutPanelPlateLayoutData.CreateGraphics();
            Size Size = new Size(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.Size.Width, qsPlateCtrl1.tableLayoutPanelPlateLayoutData.Size.Height);
            // The previous capture is disposed before a new one is made, so only one bitmap is
            // held at a time.
            if (memoryImage != null)
                memoryImage.Dispose();
            memoryImage = new Bitmap(Size.Width, Size.Height, g);
            g.Dispose();
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            // The source point is the screen position of the table.
            // CopyFromScreen grabs whatever is on screen there, so the table must be visible and
            // uncovered when this runs. memoryImage is replaced on every print.
            memoryGraphics.CopyFromScreen(qsPlateCtrl1.tableLayoutPanelPlateLayoutData.PointToScreen(Point.Empty), Point.Empty, Size);
            memoryGraphics.Dispose();
            // printDocument1.Print raises the document's print events. memoryImage stays in its
            // field after this method returns.
            printDocument1.Print();
        }

        private void PrintMapButton_Click(object sender, EventArgs e)
        {
            // Same print path as the context-menu handler.
            PrintPlateProject();
        }

        // Prompt to create a new map.
        private void NewPlateMapButton_Click(object sender, EventArgs e)
        {
            // Same sequence as NewPlateProjectButton_Click.
            ResetMainOptions();
            NewPlateProject();
            SetPlateSaveGUI();
        }

        // Prompt and browse for a new map to be loaded.
        private void LoadMapFromTemplate_Click(object sender, EventArgs e)
        {
            //21CFR11 Start
            DialogResult Result = SaveCurrentPlateInfoCheck();
            // On Cancel the form is put back into setup mode, and the three mode buttons get their
            // images from embedded resources resolved against MainForm's type.
            if (Result == DialogResult.Cancel)
            {
                QSMode = AppMode.SETUP;
                AnalyzeButton.Image = new Bitmap(this.GetType(), "Images.AnalyzeUnclicked.png");
                SetupButton.Image = new Bitmap(this.GetType(), "Images.SetupClicked.png");
                RunButton.Image = new Bitmap(this.GetType(), "Images.RunUnclicked.png");
                return;
            }
            //21CFR11 End

            if (!OpenPlateProject("", true, false, true, true))
            {
                ClearPreviousProcessedInformation();
                ResetTableDisplay();
                // The name box, tooltip and file name are cleared together, so SetPlateSaveGUI and
                // the save prompt see an unnamed plate.
                richTextBoxPlateProjectName.Text = "";
                QSToolTip.SetToolTip(richTextBoxPlateProjectName, "");
                PlateProjectFilename = "";
                ViewLogButton.Enabled = false;
                // The key values of all 96 per-well SPDTree entries are reset.
                for (int l = 0; l < 96; l++)
                {
                    SPDTree[l].ResetKeyValues();
                }
            }
            else
            {
                SetPlateSaveGUI();
            }
        }

        // Private helper function:  enable/disable buttons related
        //  to the change of a plate.
        private void SetPlateSaveGUI()
        {
            // Three button states follow. A plate or .qlr file enables analysis outside run mode,
            // while a template or an unnamed plate disables saving and analysis.
            if (PlateProjectFilename != "")
            {
                string ext = Path.GetExtension(PlateProjectFilename);
                // Both comparisons ignore case, so ".QLR" counts the same as ".qlr".
                if (ext.Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase) ||
                    string.Equals(ext, ".qlr", StringComparison.CurrentCultureIgnoreCase))
                {
                    // In run mode every save, analysis, log and export button is off, and the
                    // supermix can no longer be changed.
                    if (QSMode == AppMode.RUN)
                    {
                        SaveMapAsTemplate.Enabled = false;
                        SavePlateProjectButton.Enabled = false;
                        AnalyzeButton.Enabled = false;
                        ViewLogButton.Enabled = false;
                        borderlessButtonExportAmplitudeData.Enabled = false;
                        borderlessButtonExportQLP.Enabled = false;
                        QSWellEditorForm1.SuperMixComboBoxEnabled = false;

                        borderlessButtonGenExData.Enabled = false;
                    }
                    else
                    {
                        // Outside run mode, the save buttons follow the save permission, while
                        // analysis, log and export are always on.
                        SaveMapAsTemplate.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                        SavePlateProjectButton.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                        AnalyzeButton.Enabled = true;
                        ViewLogButton.Enabled = true;
                        borderlessButtonExportAmplitudeData.Enabled = true;
                        borderlessButtonExportQLP.Enabled = true;
                        borderlessButtonGenExData.Enabled = true;
                        // Whether the supermix can be changed after a run is a setting. For
                        // templates and new plates it is always editable.
                        QSWellEditorForm1.SuperMixComboBoxEnabled = QSApplicationSettings.AllowPostRunSupermixEditing;
                    }
                }
                else
                {
                    this.SaveMapAsTemplate.Enabled = false;
                    this.SavePlateProjectButton.Enabled = false;
                    this.AnalyzeButton.Enabled = false;
                    this.ViewLogButton.Enabled = false;
                    borderlessButtonExportAmplitudeData.Enabled = false;
                    borderlessButtonExportQLP.Enabled = false;
                    borderlessButtonGenExData.Enabled = false;
                    QSWellEditorForm1.SuperMixComboBoxEnabled = true;
                }
            }
            else
            {
                // Disable things that shouldn't run yet
                this.SaveMapAsTemplate.Enabled = false;
                this.SavePlateProjectButton.Enabled = false;
                this.AnalyzeButton.Enabled = false;
                this.ViewLogButton.Enabled = false;
                borderlessButtonExportAmplitudeData.Enabled = false;
                borderlessButtonExportQLP.Enabled = false;
                borderlessButtonGenExData.Enabled = false;
                QSWellEditorForm1.SuperMixComboBoxEnabled = true;
            }

            // Focus goes to the setup button only when the GUI is shown.
            if (ShowGUI)
            {
                SetupButton.Focus();
            }
        }

        //  ContextMenu Action event: Print This Map.
        //  Create a memory bitmap for the map and print it.
        private void PrintThisMap_Click(object sender, EventArgs e)
        {
            // Shares PrintPlateProject with the print button.
            PrintPlateProject();
        }

        public void ShowAnalyzeMode()
        {
            // The chart and table controls are created only once and added to their host panels,
            // and later calls reuse them.
            if (QSAnalyzeChartsForm1 == null)
            {
                QSAnalyzeChartsForm1 = new QSAnalyzeCharts(panelBottomRightChart, true);
                panelBottomRightChart.Controls.Add(QSAnalyzeChartsForm1);
            }

            if (QSAnalyzeTableCtrl1 == null)
            {
                QSAnalyzeTableCtrl1 = new QSAnalyzeTableCtrl(panelTopAnalyzeTable);
                panelTopAnalyzeTable.Controls.Add(QSAnalyzeTableCtrl1);
            }

            // Basic mode shows the analyze table on top and the analyze chart at the bottom right.
            // Otherwise the analyze chart goes on top with the tree list view below.
            if (ShowAnalyzeBasicMode)
            {
                // The bottom-right analyze chart panel is hidden in both modes before the panels
                // are swapped.
                if (panelBottomRightAnalyzeChart.Visible == true)
                    panelBottomRightAnalyzeChart.Visible = false;

                // The chart is loaded with seven nulls and two trues.
                QSAnalyzeChartsForm1.LoadChartData(null, null, null, null, null, null, null, true, true);
                SwitchPanel(panelTopAnalyzeTable, "Top");
                SwitchPanel(panelBottomRightAnalyzeChart, "BottomRight");
            }
            else
            {
                if (panelBottomRightAnalyzeChart.Visible == true)
                    panelBottomRightAnalyzeChart.Visible = false;

                SwitchPanel(panelTopAnalyzeChart, "Top");
                SwitchPanel(panelBottomRightAnalyzeTreeListView, "BottomRight");
            }
        }

        /// <summary>
        /// The run chart and table controls are created on first use and given this form as
        /// QSMainForm, and later calls reuse them. Outside run mode no panel changes are made.
        /// </summary>
        public void ShowRunNormal()
        {
            if (QSRunChartsForm1 == null)
            {
                QSRunChartsForm1 = new QSRunCharts(this, panelBottomRightChart);
                QSRunChartsForm1.QSMainForm = this;
                panelBottomRightChart.Controls.Add(QSRunChartsForm1);
            }

            if (QSRunTableCtrl1 == null)
            {
                QSRunTableCtrl1 = new QSRunTableCtrl(this, panelTopRunTable);
                QSRunTableCtrl1.QSMainForm = this;
                panelTopRunTable.Controls.Add(QSRunTableCtrl1);
            }

            // Full size shows the run table on top and the large chart at the bottom right, with
            // the plate hidden. The normal view shows the run chart panel on top with the plate
            // beneath it.
            if (ShowRunningGraphsFullSize)
            {
                if (QSMode == AppMode.RUN)
                {
                    // Chart data and stats are loaded before the controls are shown, so the first
                    // paint shows current values.
                    QSRunChartsForm1.LoadChartData();
                    QSRunTableCtrl1.UpdateChartStats();
                    QSRunChartsForm1.Visible = true;

                    panelTopSetup.Visible = false;
                    panelTopAnalyzeTable.Visible = false;
                    panelTopAnalyzeTreeListView.Visible = false;
                    panelTopAnalyzeChart.Visible = false;
                    panelTopRunChart.Visible = false;
                    panelTopRunTable.Visible = true;
                    // Control.Update repaints any invalidated area at once instead of waiting for
                    // the message loop.
                    panelTopRunTable.Update();

                    // The plate control and its table panel are hidden together in the same
                    // assignment.
                    qsPlateCtrl1.Visible = qsPlateCtrl1.panelTable.Visible = false;

                    panelBottomRightChart.Visible = true;
                    panelBottomRightChart.Update();
                    if (currentMiniWellCtrl != null)
                        currentMiniWellCtrl.Update();
                    if (currentWellCtrl != null)
                        currentWellCtrl.Update();
                }
            }
            else
            {
                if (QSMode == AppMode.RUN)
                {
                    // The normal view uses a different control, QSRunChartCtrl1, which this method
                    // does not create.
                    QSRunChartCtrl1.LoadChartData();
                    QSRunChartCtrl1.UpdateChartStats();
                    QSRunChartCtrl1.Visible = true;

                    panelTopSetup.Visible = false;
                    panelTopAnalyzeTable.Visible = false;
                    panelTopAnalyzeTreeListView.Visible = false;
                    panelTopAnalyzeChart.Visible = false;
                    panelTopRunTable.Visible = false;
                    panelTopRunChart.Visible = true;
                    panelTopRunChart.Update();

                    panelBottomRightChart.Visible = false;

                    qsPlateCtrl1.Visible = qsPlateCtrl1.panelTable.Visible = true;
                    qsPlateCtrl1.panelTable.Update();

                    if (currentMiniWellCtrl != null)
                        currentMiniWellCtrl.Update();
                    if (currentWellCtrl != null)
                        currentWellCtrl.Update();
                }
            }
            // Set in every mode, including when nothing above ran because the mode is not RUN.
            ChartReadyForNewData = true;

        }

        private void ShowChartBorderlessButton_Click(object sender, EventArgs e)
        {
            // The flag must be set first, because ShowRunNormal reads it to choose the layout.
            ShowRunningGraphsFullSize = true;
            ShowRunNormal();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Close runs the form's normal closing events.
            Close();
        }

        private void checkBoxSaveRawData_CheckedChanged(object sender, EventArgs e)
        {

        }

        //  Helper function:  updates the experiment summary in the "Add Experiment" page
        public void UpdateExperimentSummary()
        {
            // Index 0 of the list box counts as no experiment. The list box indexes match
            // ExperimentList.
            if (listBoxExperiments.SelectedIndex >= 1)
            {
                Experiment Exp = (Experiment)ExperimentList[listBoxExperiments.SelectedIndex];

                QSWellInfoCtrl WellInfo = null;
                string Wells = "";
                int cnt = 0;
                int i;

                // Table rows 1 to 8 and columns 1 to 12 hold the 96 wells, scanned row by row. Row
                // 0 and column 0 are not read.
                for (i = 1; i <= 8; i++)
                {
                    for (int j = 1; j <= 12; j++)
                    {
                        WellInfo = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i);
                        if (WellInfo.w.ExperimentName == Exp.Name)
                        {
                            // cnt decides whether a comma goes first. With two matching wells
                            // labelled L1 and L2 the summary reads the type, a space, then
                            // "L1,L2".
                            if (cnt > 0)
                            {
                                Wells = Wells + "," + WellInfo.w.FixedLabel;
                            }
                            else
                            {
                                Wells = Wells + WellInfo.w.FixedLabel;
                            }

                            cnt++;
                        }
                    }
                }
                // With no matching wells the text is the type name followed by one space.
                SetupSummaryRichTextBox.Text = Exp.Type.ToString() + " " + Wells;
            }
            else
            {
                SetupSummaryRichTextBox.Text = "";
                // With index 0 or no selection, the summary is cleared and both buttons are
                // disabled.
                borderlessButtonRemove.Enabled = false;
                borderlessButtonAddExperiment.Enabled = false;
            }
        }

        //  Helper function:  Selects the wells that are a match with the 
        //  experiment
        public void SelectWellsBasedOnSelectedExperiment()
        {
            if (listBoxExperiments.SelectedIndex >= 1)
            {
                // The buttons are first enabled, and then narrowed to the save permission when
                // that functionality is on.
                borderlessButtonRemove.Enabled = true;
                borderlessButtonAddExperiment.Enabled = true;

                //21CFR11 Start
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    borderlessButtonRemove.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                    borderlessButtonAddExperiment.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                }
                //21CFR11 End

                Experiment Exp = (Experiment)ExperimentList[listBoxExperiments.SelectedIndex];

                QSWellInfoCtrl WellInfo = null;
                string Wells = "";
                int cnt = 0;


                // The selection list is rebuilt from scratch, only in this branch. Wells of other
                // experiments are deselected as the scan passes them.
                qsPlateCtrl1.selectedPlateWellList.Clear();
                for (int i = 1; i <= 8; i++)
                {
                    for (int j = 1; j <= 12; j++)
                    {
                        WellInfo = ((QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i));
                        if (WellInfo.w.ExperimentName == Exp.Name)
                        {
                            // The last matching well in row-major order is remembered as the last
                            // selection, with its column in X and its row in Y.
                            lastSelectedControl = WellInfo;
                            lastSelectedWellPos.X = j;
                            lastSelectedWellPos.Y = i;
                            // SelectedPos counts from 100 in selection order: the first match gets
                            // 100, the second 101. With at most 96 wells the highest is 195, which
                            // fits in a byte.
                            WellInfo.w.SelectedPos = (byte)(100 + qsPlateCtrl1.selectedPlateWellList.Count);
                            qsPlateCtrl1.selectedPlateWellList.Add(WellInfo);
                            WellInfo.select();
                            if (cnt > 0)
                            {
                                Wells = Wells + "," + WellInfo.w.FixedLabel;
                            }
                            else
                            {
                                Wells = Wells + WellInfo.w.FixedLabel;
                            }
                            cnt++;
                        }
                        else
                        {
                            WellInfo.deselect();
                        }
                    }
                }
                SetupSummaryRichTextBox.Text = Exp.Type.ToString() + " " + Wells;
            }
            else
            {
                SetupSummaryRichTextBox.Text = "";
                borderlessButtonRemove.Enabled = false;
                borderlessButtonAddExperiment.Enabled = false;
            }
            // Focus goes to the last well selected. When the branch above did not run, the list
            // keeps its earlier contents and that last entry is focused.
            if(qsPlateCtrl1.selectedPlateWellList.Count>0)
                qsPlateCtrl1.selectedPlateWellList[qsPlateCtrl1.selectedPlateWellList.Count - 1].Focus();
        }

        //  Event Helper function:  gets called whenever a different experiment is selected.
        //  Updates the gui with the current experiment settings.
        private void listBoxExperiments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) only empties the summary. Index 0, unlike in the helpers,
            // still fills the Add Experiment form.
            if (listBoxExperiments.SelectedIndex == -1)
            {
                SetupSummaryRichTextBox.Text = "";
                return;
            }

            // Wells are reselected unless the well editor is visible and SkipUpdate is raised, so
            // programmatic updates from the editor do not change the selection.
            if (QSWellEditorForm1.Visible == false || QSWellEditorForm1.SkipUpdate == false)
                SelectWellsBasedOnSelectedExperiment();

            if (QSAddExperimentForm1.Visible)
            {
                int ExpIndex = listBoxExperiments.SelectedIndex;

                // A null name or null comments show as empty text in the form.
                if (((Experiment)ExperimentList[ExpIndex]).Name == null)
                {
                    QSAddExperimentForm1.experimentNameControlRichTextBox().Text = "";
                }
                else
                {
                    QSAddExperimentForm1.experimentNameControlRichTextBox().Text = ((Experiment)ExperimentList[ExpIndex]).Name;
                }

                if (((Experiment)ExperimentList[ExpIndex]).Comments == null)
                {
                    QSAddExperimentForm1.RichTextBoxComments().Text = "";
                }
                else
                {
                    QSAddExperimentForm1.RichTextBoxComments().Text = ((Experiment)ExperimentList[ExpIndex]).Comments;
                }

                // The copy and assay numbers are shown through ToString.
                QSAddExperimentForm1.richTextBoxReferenceCopyNumber.Text = ((Experiment)ExperimentList[ExpIndex]).ReferenceCopyNumber.ToString();
                QSAddExperimentForm1.richTextBoxTargetCopyNumber.Text = ((Experiment)ExperimentList[ExpIndex]).TargetCopyNumber.ToString();
                QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Text = ((Experiment)ExperimentList[ExpIndex]).ReferenceAssayNumber.ToString();
                QSAddExperimentForm1.richTextBoxTargetAssayNumber.Text = ((Experiment)ExperimentList[ExpIndex]).TargetAssayNumber.ToString();

                // Only four types set a radio button. Any other type, such as ControlCell, leaves
                // the current radio selection as it was.
                if (((Experiment)ExperimentList[ExpIndex]).Type == Experiment.ExperimentType.AbsoluteQuantitation)
                {
                    QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked = true;
                }
                else if (((Experiment)ExperimentList[ExpIndex]).Type == Experiment.ExperimentType.CopyNumberVariation)
                {
                    QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked = true;
                }
                else if (((Experiment)ExperimentList[ExpIndex]).Type == Experiment.ExperimentType.RareEventDetection)
                {
                    QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked = true;
                }
                else if (((Experiment)ExperimentList[ExpIndex]).Type == Experiment.ExperimentType.Ratio)
                {
                    QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked = true;
                }

                QSAddExperimentForm1.ButtonExperiment.ForeColor = ((Experiment)ExperimentList[ExpIndex]).ForegroundColor;
                QSAddExperimentForm1.ButtonExperiment.BackColor = ((Experiment)ExperimentList[ExpIndex]).BackgroundColor;
                QSAddExperimentForm1.ColorPickerBackground.Value = ((Experiment)ExperimentList[ExpIndex]).BackgroundColor;
                QSAddExperimentForm1.ColorPickerForeground.Value = ((Experiment)ExperimentList[ExpIndex]).ForegroundColor;

                // The refreshed type image is written back into the experiment, so the stored
                // image matches what the form shows.
                QSAddExperimentForm1.UpdateExperimentImage(((Experiment)ExperimentList[ExpIndex]).Type);
                ((Experiment)ExperimentList[ExpIndex]).Image = QSAddExperimentForm1.PictureBoxExperimentType.Image;
                // Invalidate followed by Update repaints the form immediately with the new values.
                QSAddExperimentForm1.Invalidate();
                QSAddExperimentForm1.Update();
            }
        }
    }
}
