/*
 * Loads the well editor dialog with the values of the wells selected on the main form's plate and
 * then limits editing by the user's permissions. Initialize first places and sizes the dialog over
 * the main form's top panel and fills its experiment and supermix lists. It then picks a source
 * well and takes one of two paths. With one well, that well's values are copied in. With several
 * wells, CheckForMatches reports which fields the selected wells share, and each control is set
 * from that. Throughout, the shared SkipUpdate flag keeps control change handlers from writing
 * back into the wells. It ends with one optional fillInWellInfoForControl call.
 * SetComboBoxBasedOnExperimentName keeps the dialog's experiment combo box in step with the main
 * form's experiment list box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSWellEditorForm : Form
    {
        /// <summary>
        /// Initializes the settings for this dialog.
        /// </summary>
        /// <param name="DoNotUpdateWells">True: Do not update wells when the values change. The caller will take care of updating if needed.</param>
        public void Initialize(bool DoNotUpdateWells = false)
        {
            // The dialog's origin is the main form's location plus the top panel's offset, plus 10
            // horizontally and 31 vertically. Its size is the panel's size less 3 and 2. For
            // example, a main form at (100, 50) with the panel at (0, 40) puts the dialog at (110,
            // 121).
            this.Location = new Point(MainForm.QSMainForm.Location.X + MainForm.QSMainForm.panelTop.Location.X + 10, MainForm.QSMainForm.Location.Y + MainForm.QSMainForm.panelTop.Location.Y + 31);
            this.Size = new Size(MainForm.QSMainForm.panelTop.Size.Width - 3, MainForm.QSMainForm.panelTop.Size.Height - 2);

            //add waveform experiments to combo box
            for (int i = 0; i < MainForm.QSMainForm.ExperimentList.Count; i++)
            {
                // Each experiment in the main form's ExperimentList is passed with its image and
                // name to EditImageComboItem on every call of Initialize, in list order.
                EditImageComboItem(MainForm.QSMainForm.ExperimentList[i].Image, MainForm.QSMainForm.ExperimentList[i].Name);
            }
            // The supermix list is filled only while the combo box is still empty, so later calls
            // of Initialize keep the list built on the first call.
            if ((Chemistry.Configurations != null) && comboBoxWellSuperMix.Items.Count <= 0)
            {
                // Hidden configurations are dropped and the rest are ordered from the highest
                // SystemRevision down. A supermix name shared by several revisions then appears
                // only once in the combo box.
                var superMixNames = Chemistry.Configurations
                    .Where(cc => cc.Visible)
                    .OrderByDescending(cc => cc.SystemRevision)
                    .Select(cc => cc.SuperMixName).Distinct();
                comboBoxWellSuperMix.Items.AddRange(superMixNames.ToArray());
            }
            // The supermix selection is cleared so that no earlier choice shows until the selected
            // wells' values are applied below.
            comboBoxWellSuperMix.SelectedIndex = -1;
            // The preview well control's FAM, VIC and experiment indicators follow the checkbox
            // states as they stand on entry, before the wells are read.
            qsWellInfoCtrl1.FAMPictureBox.Visible = checkBoxExperimentWellFAMType.Checked;
            qsWellInfoCtrl1.VICPictureBox.Visible = checkBoxExperimentWellVICType.Checked;
            qsWellInfoCtrl1.PictureBoxExperimentType.Visible = checkBoxExperiment.Checked;
            qsWellInfoCtrl1.LabelExperimentName.Visible = checkBoxExperiment.Checked;
            // The preview well is reset before any values are copied into it, so fields that the
            // branches below do not touch do not carry over from an earlier use.
            qsWellInfoCtrl1.ResetWellInfoCtrl(true);

            //get one or all of the selected wells in the dialog

            QSWellInfoCtrl wellToCopy = null;
            bool SelectedWellIsPrototype;

            // Source well rules: a non-null list with entries gives its first well, and an empty
            // or null list gives the plate cell at column 1, row 1. SelectedWellIsPrototype is
            // true for exactly one selected well or a null list. It is false for an empty list or
            // two or more wells.
            if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList != null)
            {
                if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 0)
                {
                    wellToCopy = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[0];
                }
                else   //take (1,1).  This is part of a workaround for a problem where selectedPlateWellList does not contain an entry for first click.
                {
                    // When the list exists but is empty, SelectedWellIsPrototype below becomes
                    // false. The multi-well branch then finds no entries, so this well's values
                    // are not loaded.
                    wellToCopy = (QSWellInfoCtrl)MainForm.QSMainForm.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(1, 1);
                }
                if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count == 1)
                {
                    SelectedWellIsPrototype = true;
                }
                else
                {
                    SelectedWellIsPrototype = false;
                }
            }
            else //take (1,1).  This is part of a workaround for a problem where selectedPlateWellList does not contain an entry for first click.
            {
                // With no selection list at all, the cell at column 1, row 1 is loaded as a single
                // well.
                wellToCopy = (QSWellInfoCtrl)MainForm.QSMainForm.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(1, 1);
                SelectedWellIsPrototype = true;
            }

            //update controls on dialog with values from selected well(s)
            if (SelectedWellIsPrototype)
            {
                // CopyWellInfoToWellEditorForm fills the dialog's text boxes from the well. The
                // checks below compare the well's fields against that copied text.
                SkipUpdate = true;   //to prevent the change routines from copying values into wells
                CopyWellInfoToWellEditorForm(wellToCopy);
                // SkipUpdate is set again after the copy, so the checks below start with handlers
                // suppressed whatever the copy left in the flag.
                SkipUpdate = true;

                //check experiment name
                if (wellToCopy.w.ExperimentName == "")
                {
                    // From here SkipUpdate follows the caller's flag. Handlers fired by the
                    // checkbox changes that follow are suppressed only when the caller asked for
                    // no well updates.
                    SkipUpdate = DoNotUpdateWells;
                    checkBoxExperiment.Checked = false;
                    checkBoxExperiment.ForeColor = Color.Silver;
                }
                else
                {
                    // A well with an experiment gets black text. Its checkbox is ticked only when
                    // the combo box text differs from the well's experiment name.
                    checkBoxExperiment.ForeColor = Color.Black;
                    //check the experiment name checkbox if the experiment combobox does not match well's name
                    if (wellToCopy.w.ExperimentName == comboBoxExperiments.Text)
                    {
                        checkBoxExperiment.Checked = false;
                    }
                    else
                    {
                        checkBoxExperiment.Checked = true;
                    }
                }

                //check sample name
                if (wellToCopy.w.SampleName == "")
                {
                    // An empty sample name shows the grey placeholder "enter sample name", and
                    // both the name checkbox and the increment checkbox are cleared.
                    TextBoxSampleName.Text = "enter sample name";
                    SkipUpdate = DoNotUpdateWells;
                    checkBoxSampleName.Checked = false;
                    checkBoxSampleNameInc.Checked = false;
                    TextBoxSampleName.ForeColor = Color.Silver; ;
                }
                else
                {
                    TextBoxSampleName.ForeColor = Color.Black;
                    // compareName keeps the text box contents from before any trimming, so the
                    // comparison below checks the full copied text against the well's name.
                    string compareName = TextBoxSampleName.Text;
                    if (TextBoxSampleName.Text.Length >= 3)
                    {
                        // This takes the last three characters of the well's sample name and
                        // compares them with the well's FixedLabel. For example, a name "TestXYZ"
                        // with FixedLabel "XYZ" trims the text box to "Test" and ticks the
                        // increment checkbox.
                        string subSampleName = wellToCopy.w.SampleName.Substring(wellToCopy.w.SampleName.Length - 3, 3);
                        if (subSampleName == wellToCopy.w.FixedLabel)  //check if the "##" was appended to the end of the name
                        {
                            TextBoxSampleName.Text = TextBoxSampleName.Text.Substring(0, TextBoxSampleName.Text.Length - 3);
                            SkipUpdate = DoNotUpdateWells;
                            checkBoxSampleNameInc.Checked = true;
                        }
                    }
                    //check the sample name checkbox if the remaining text in the combobox does not match well's base name
                    if (wellToCopy.w.SampleName == compareName)
                    {
                        checkBoxSampleName.Checked = false;
                        checkBoxSampleNameInc.Checked = false;
                    }
                    else
                    {
                        checkBoxSampleName.Checked = true;
                    }
                }

                //check FAM Target Name
                if (wellToCopy.w.AssayTarget[(int)Well.PlexDye.FAM] == "")
                {
                    // The FAM target follows the same steps as the sample name, with the channel 1
                    // default text as its placeholder.
                    TextBoxFAM.Text = ch1TargetTextBoxDefaultText;
                    SkipUpdate = DoNotUpdateWells;
                    checkBoxFAMTargetName.Checked = false;
                    checkBoxIncFAM.Checked = false;
                    TextBoxFAM.ForeColor = Color.Silver; ;
                }
                else
                {
                    TextBoxFAM.ForeColor = Color.Black;
                    string compareName = TextBoxFAM.Text;
                    if (TextBoxFAM.Text.Length >= 3)
                    {
                        // A FAM target ending in the well's three-character FixedLabel has that
                        // suffix removed from the text box, and the FAM increment checkbox is
                        // ticked.
                        string subString = wellToCopy.w.AssayTarget[(int)Well.PlexDye.FAM].Substring(wellToCopy.w.AssayTarget[(int)Well.PlexDye.FAM].Length - 3, 3);
                        if (subString == wellToCopy.w.FixedLabel)  //check if the "#" was appended to the end of the name
                        {
                            TextBoxFAM.Text = TextBoxFAM.Text.Substring(0, TextBoxFAM.Text.Length - 3);
                            SkipUpdate = DoNotUpdateWells;
                            checkBoxIncFAM.Checked = true;
                        }
                    }
                    //check the Target Name checkbox if the remaining text in the combobox does not match well's base name
                    if (wellToCopy.w.AssayTarget[(int)Well.PlexDye.FAM] == compareName)
                    {
                        checkBoxFAMTargetName.Checked = false;
                        checkBoxIncFAM.Checked = false;
                    }
                    else
                    {
                        checkBoxFAMTargetName.Checked = true;
                    }
                }

                //check VIC Target Name
                if (wellToCopy.w.AssayTarget[(int)Well.PlexDye.VIC] == "")
                {
                    // The VIC target repeats the FAM steps, using the channel 2 default text and
                    // the VIC checkboxes.
                    TextBoxVIC.ForeColor = Color.Silver;
                    TextBoxVIC.Text = ch2TargetTextBoxDefaultText;
                    SkipUpdate = DoNotUpdateWells;
                    checkBoxVICTargetName.Checked = false;
                    checkBoxIncVIC.Checked = false;
                }
                else
                {
                    TextBoxVIC.ForeColor = Color.Black;
                    string compareName = TextBoxVIC.Text;
                    if (TextBoxVIC.Text.Length >= 3)
                    {
                        // A VIC target ending in the well's FixedLabel loses that suffix in the
                        // text box, and the VIC increment checkbox is ticked.
                        string subString = wellToCopy.w.AssayTarget[(int)Well.PlexDye.VIC].Substring(wellToCopy.w.AssayTarget[(int)Well.PlexDye.VIC].Length - 3, 3);
                        if (subString == wellToCopy.w.FixedLabel)  //check if the "#" was appended to the end of the name
                        {
                            TextBoxVIC.Text = TextBoxVIC.Text.Substring(0, TextBoxVIC.Text.Length - 3);
                            SkipUpdate = DoNotUpdateWells;
                            checkBoxIncVIC.Checked = true;
                        }
                    }
                    //check the Target Name checkbox if the remaining text in the combobox does not match well's base name
                    if (wellToCopy.w.AssayTarget[(int)Well.PlexDye.VIC] == compareName)
                    {
                        checkBoxVICTargetName.Checked = false;
                        checkBoxIncVIC.Checked = false;
                    }
                    else
                    {
                        checkBoxVICTargetName.Checked = true;
                    }
                }

                //check FAM Well Type
                if ((wellToCopy.w.AssayType[(int)Well.PlexDye.FAM] == "") || (wellToCopy.w.AssayType[(int)Well.PlexDye.FAM] == Well.Type_NotUsed))
                {
                    // An empty FAM type is stored on the preview well as Type_NotUsed, and
                    // SetComboBoxTargetType refreshes the channel 1 selector from it. In both
                    // branches the FAM type checkbox is left cleared, so one well's type is shown
                    // without being marked for applying.
                    qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.FAM] = Well.Type_NotUsed;
                    SetComboBoxTargetType(qsWellInfoCtrl1, "Ch1");
                    checkBoxExperimentWellFAMType.Checked = false;
                }
                else
                {
                    qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.FAM] = wellToCopy.w.AssayType[(int)Well.PlexDye.FAM];
                    SetComboBoxTargetType(qsWellInfoCtrl1, "Ch1");
                    checkBoxExperimentWellFAMType.Checked = false;
                }

                //check SuperMix
                checkBoxSuperMix.Checked = false;
                //check VIC Well Type
                if ((wellToCopy.w.AssayType[(int)Well.PlexDye.VIC] == "") || (wellToCopy.w.AssayType[(int)Well.PlexDye.VIC] == Well.Type_NotUsed))
                {
                    // The VIC type is stored the same way on the preview well, and the channel 2
                    // selector is refreshed. Its checkbox is also left cleared.
                    qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.VIC] = Well.Type_NotUsed;
                    SetComboBoxTargetType(qsWellInfoCtrl1, "Ch2");
                    checkBoxExperimentWellVICType.Checked = false;
                }
                else
                {
                    qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.VIC] = wellToCopy.w.AssayType[(int)Well.PlexDye.VIC];
                    SetComboBoxTargetType(qsWellInfoCtrl1, "Ch2");
                    checkBoxExperimentWellVICType.Checked = false;
                }

                // SkipUpdate is cleared before the common tail, which then decides from
                // DoNotUpdateWells whether to run fillInWellInfoForControl.
                SkipUpdate = false;
            }
            else  //selection of multiple wells
            {
                // Handlers stay suppressed while the shared values of several wells are loaded.
                SkipUpdate = true;
                // Single-well selections take the other branch, so any list reaching this point
                // holds two or more wells.
                if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 0)
                {
                    //compare the selected wells for equivalence in every property
                    bool sampleNameIncCheck = true;
                    bool famIncCheck = true;
                    bool vicIncCheck = true;
                    bool experimentCheck = true;
                    bool sampleNameCheck = true;
                    bool famTargetCheck = true;
                    bool vicTargetCheck = true;
                    bool famWellCheck = true;
                    bool vicWellCheck = true;
                    bool superMixCheck = true;

                    // These starting values are replaced by CopyWellInfoToWellEditorForm's
                    // counterpart CheckForMatches through its out parameters. Each Equal value is
                    // later tested only for being 1.
                    int SampleNameEqual = 1;
                    int TargetFAMNameEqual = 1;
                    int TargetVICNameEqual = 1;
                    int ExperimentNameEqual = 1;
                    int SuperMixNameEqual = 1;
                    int WellTypeChannelFAMEqual = 1;
                    int WellTypeChannelVICEqual = 1;
                    string SampleName;
                    string ExpName;
                    string FAMname;
                    string VICname;
                    string welltypeFAM;
                    string welltypeVIC;
                    string superMixName;
                    // For each field, CheckForMatches returns a shared value, a check flag and an
                    // Equal value. The three name fields also get an increment flag. All of these
                    // drive the control updates below.
                    CheckForMatches(out ExpName, out experimentCheck, out ExperimentNameEqual, out SampleName, out sampleNameCheck, out sampleNameIncCheck, out SampleNameEqual, out FAMname, out famTargetCheck, out TargetFAMNameEqual, out famIncCheck, out welltypeFAM, out famWellCheck, out WellTypeChannelFAMEqual, out VICname, out vicTargetCheck, out TargetVICNameEqual, out vicIncCheck, out welltypeVIC, out vicWellCheck, out WellTypeChannelVICEqual, out superMixName, out superMixCheck, out SuperMixNameEqual);

                    //update controls
                    SkipUpdate = true;
                    // The checkboxes are first set straight from the match results while
                    // SkipUpdate is true.
                    checkBoxSampleNameInc.Checked = sampleNameIncCheck;
                    checkBoxIncFAM.Checked = famIncCheck;
                    checkBoxIncVIC.Checked = vicIncCheck;
                    checkBoxExperiment.Checked = experimentCheck;
                    checkBoxSuperMix.Checked = superMixCheck;
                    // In C#, && binds tighter than ||, so the name is shown in either of two
                    // cases. The first is a checked, real experiment name. The second is an
                    // unchecked field where CheckForMatches reported Equal as 1. For example,
                    // experimentCheck false, three wells and ExperimentNameEqual 1 shows the name
                    // with the box unchecked.
                    if (experimentCheck && (ExpName != "") && (ExpName != "add experiment ...") || !experimentCheck && (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (ExperimentNameEqual == 1))
                    {
                        comboBoxExperiments.Text = ExpName; //will automatically callback and set ExperimentNameCheckBox
                    }
                    else
                    {
                        // DoNotShowExperimentDialog is raised only around writing the placeholder
                        // text and is lowered straight after.
                        DoNotShowExperimentDialog = true;
                        comboBoxExperiments.Text = "add experiment ...";
                        DoNotShowExperimentDialog = false;
                        SkipUpdate = DoNotUpdateWells;
                        checkBoxExperiment.Checked = false;
                    }
                    // Whichever branch ran, the experiment checkbox ends equal to experimentCheck.
                    checkBoxExperiment.Checked = experimentCheck;//redundant, but no harm

                    // A checked supermix puts the shared name in the combo box. Otherwise the
                    // selection and the checkbox are cleared.
                    if (superMixCheck)
                    {
                        comboBoxWellSuperMix.Text = superMixName;
                    }
                    else
                    {
                        comboBoxWellSuperMix.SelectedIndex = -1;
                        checkBoxSuperMix.Checked = false;
                    }
                    
                    checkBoxSampleName.Checked = sampleNameCheck;
                    // The sample name uses the same two-case test as the experiment, with "enter
                    // sample name" as the placeholder.
                    if (sampleNameCheck && (SampleName != "") && (SampleName != "enter sample name") || !sampleNameCheck && (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (SampleNameEqual == 1))
                    {
                        // Both branches write the shared name. When no increment was found, the
                        // name checkbox is cleared first, and the line after this block sets it
                        // back to sampleNameCheck.
                        if (sampleNameIncCheck)
                        {
                            TextBoxSampleName.Text = SampleName;  //will automatically callback and set sampleNameCheck
                            SkipUpdate = DoNotUpdateWells;
                        }
                        else
                        {
                            checkBoxSampleName.Checked = false;
                            TextBoxSampleName.Text = SampleName;
                            SkipUpdate = DoNotUpdateWells;
                        }
                    }
                    else
                    {
                        // The placeholder is written only when the text box does not already hold
                        // it.
                        if (TextBoxSampleName.Text != "enter sample name")
                        {
                            TextBoxSampleName.Text = "enter sample name";
                        }
                        SkipUpdate = DoNotUpdateWells;
                        checkBoxSampleName.Checked = false;
                    }
                    checkBoxSampleName.Checked = sampleNameCheck; //redundant, but no harm

                    checkBoxFAMTargetName.Checked = famTargetCheck;
                    // The FAM target follows the sample name pattern, using the FAM increment flag
                    // and the channel 1 default text.
                    if (famTargetCheck && (FAMname != "") && (FAMname != ch1TargetTextBoxDefaultText) || !famTargetCheck && (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (TargetFAMNameEqual == 1))
                    {
                        if (famIncCheck)
                        {
                            TextBoxFAM.Text = FAMname;  //will automatically callback and set vFAMameCheck
                            SkipUpdate = DoNotUpdateWells;
                        }
                        else
                        {
                            checkBoxIncFAM.Checked = false;
                            TextBoxFAM.Text = FAMname;
                            SkipUpdate = DoNotUpdateWells;
                        }
                    }
                    else
                    {
                        checkBoxFAMTargetName.Checked = false;
                        if (TextBoxFAM.Text != ch1TargetTextBoxDefaultText)
                        {
                            TextBoxFAM.Text = ch1TargetTextBoxDefaultText;
                        }
                        SkipUpdate = DoNotUpdateWells;
                    }
                    checkBoxFAMTargetName.Checked = famTargetCheck; //redundant, but no harm
                    checkBoxVICTargetName.Checked = vicTargetCheck;
                    // The VIC target follows the same pattern, using the VIC increment flag and
                    // the channel 2 default text.
                    if (vicTargetCheck && (VICname != "") && (VICname != ch2TargetTextBoxDefaultText) || !vicTargetCheck && (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (TargetVICNameEqual == 1))
                    {
                        if (vicIncCheck)
                        {
                            TextBoxVIC.Text = VICname;  //will automatically callback and set vVICameCheck
                            SkipUpdate = DoNotUpdateWells;
                        }
                        else
                        {
                            checkBoxIncVIC.Checked = false;
                            TextBoxVIC.Text = VICname;
                            SkipUpdate = DoNotUpdateWells;
                        }
                    }
                    else
                    {
                        checkBoxVICTargetName.Checked = false;
                        if (TextBoxVIC.Text != ch2TargetTextBoxDefaultText)
                        {
                            TextBoxVIC.Text = ch2TargetTextBoxDefaultText;
                        }
                        SkipUpdate = DoNotUpdateWells;
                    }
                    checkBoxVICTargetName.Checked = vicTargetCheck; //redundant, but no harm

                    // The shared FAM type is loaded into the preview well when the types were
                    // checked or reported equal. SetComboBoxTargetType then refreshes the channel
                    // 1 selector.
                    if (famWellCheck || (!famWellCheck) && (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (WellTypeChannelFAMEqual == 1))
                    {

                        qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.FAM] = welltypeFAM;
                        checkBoxExperimentWellFAMType.Checked = famWellCheck;
                        SetComboBoxTargetType(qsWellInfoCtrl1, "Ch1");  //will update FAMWellTypeCheckBox
                    }
                    else
                    {
                        if (WellTypeChannelFAMEqual == 1)  //case where wells are not all selected, but are the same
                        {
                            qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.FAM] = welltypeFAM;
                        }
                        else  //not equal for wells selected.  user decides what to choose.
                        {
                            // Differing FAM types leave the preview well at Type_NotUsed, with the
                            // checkbox cleared.
                            qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.FAM] = Well.Type_NotUsed;
                        }
                        checkBoxExperimentWellFAMType.Checked = false;
                        SetComboBoxTargetType(qsWellInfoCtrl1, "Ch1");  //will update FAMWellTypeCheckBox
                    }
                    checkBoxExperimentWellFAMType.Checked = famWellCheck; //redundant, but no harm

                    // The VIC type follows the FAM rules and refreshes the channel 2 selector.
                    if (vicWellCheck || (!vicWellCheck) && (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (WellTypeChannelVICEqual == 1))
                    {
                        qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.VIC] = welltypeVIC;
                        checkBoxExperimentWellVICType.Checked = vicWellCheck;
                        SetComboBoxTargetType(qsWellInfoCtrl1, "Ch2");  //will update VICWellTypeCheckBox
                    }
                    else
                    {
                        if (WellTypeChannelVICEqual == 1)  //case where wells are not all selected, but are the same
                        {
                            qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.VIC] = welltypeVIC;
                        }
                        else  //not equal for wells selected.  user decides what to choose.
                        {
                            qsWellInfoCtrl1.w.AssayType[(int)Well.PlexDye.VIC] = Well.Type_NotUsed;
                        }
                        checkBoxExperimentWellVICType.Checked = false;
                        SetComboBoxTargetType(qsWellInfoCtrl1, "Ch2");  //will update VICWellTypeCheckBox                        
                    }
                    checkBoxExperimentWellVICType.Checked = vicWellCheck; //redundant, but no harm

                    // The preview well's SuperMix and the combo box selection take the shared
                    // supermix when it was checked or reported equal. Otherwise the supermix
                    // becomes the empty string, with the checkbox cleared.
                    if (superMixCheck || (!superMixCheck) && (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (SuperMixNameEqual == 1))
                    {
                        qsWellInfoCtrl1.w.SuperMix = superMixName;
                        checkBoxSuperMix.Checked = superMixCheck;
                        comboBoxWellSuperMix.SelectedItem = superMixName;
                    }
                    else
                    {
                        qsWellInfoCtrl1.w.SuperMix = (SuperMixNameEqual == 1) ? superMixName : "";
                        checkBoxSuperMix.Checked = false;
                        comboBoxWellSuperMix.SelectedItem = qsWellInfoCtrl1.w.SuperMix;
                    }


                    SkipUpdate = false;
                }
                SkipUpdate = false;
            }

            // The caller's request overrides what the branches left, so no well update runs below.
            if (DoNotUpdateWells)
            {
                SkipUpdate = true;
            }

            // fillInWellInfoForControl runs at most once, only after every control has been set.
            // It is skipped when the caller asked for no updates.
            if (SkipUpdate == false)
            {
                fillInWellInfoForControl();
            }

            TextBoxSampleName.Focus(); //this sets focus to the only other top level event so keys are refreshed                
            // SetQSWellInfoCtrl runs on every call, whatever SkipUpdate holds.
            SetQSWellInfoCtrl(); //ensure well_editor is still up to date.        

            // The concentration controls are hidden on every call.
            ShowHideConcentrations(false);

            // When in 21CFR Part 11 mode:
            // If the user does not have permission to edit supermix assignment disable checkboxes and textboxes for supermix
            // If the user does not have permission to edit well level setup then
            //   disable all target and sample name settings
            //   disale Experiment, Sample Type, and supermix assignment
            if (!MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
            {
                // Without setup permission, the three text boxes are cleared as well as disabled,
                // so the values loaded above are removed from view. OK, Apply and Clear All are
                // disabled too, so the dialog cannot apply changes.
                TextBoxFAM.Enabled = false;
                TextBoxFAM.Clear();
                TextBoxVIC.Enabled = false;
                TextBoxVIC.Clear();
                TextBoxSampleName.Enabled = false;
                TextBoxSampleName.Clear();

                comboBoxExperiments.Enabled = false;
                comboBoxWellSuperMix.Enabled = false;

                ExperimentWellFAMComboBox.Enabled = false;
                ExperimentWellVICComboBox.Enabled = false;
                checkBoxExperimentWellSelectAll.Enabled = false;
                checkBoxExperimentWellFAMType.Enabled = false;
                checkBoxExperimentWellVICType.Enabled = false;
                checkBoxSuperMix.Enabled = false;

                checkBoxSampleName.Enabled = false;
                checkBoxFAMTargetName.Enabled = false;
                checkBoxVICTargetName.Enabled = false;
                checkBoxSampleNameInc.Enabled = false;
                checkBoxIncFAM.Enabled = false;
                checkBoxIncVIC.Enabled = false;
                checkBoxExperiment.Enabled = false;

                buttonOK.Enabled = false;
                buttonApply.Enabled = false;
                borderlessButtonClearAll.Enabled = false;
            }


            return;
        }

        /// <summary>
        /// These two accessors return the form's FAM and VIC target image lists as they are.
        /// </summary>
        public ImageList getFAMTargetImageList()
        {
            return FAMTargetImageList;
        }

        public ImageList getVICTargetImageList()
        {
            return VICTargetImageList;
        }

        public void SetComboBoxBasedOnExperimentName(string experimentName)
        {
            // The caller's SkipUpdate is saved and restored after the combo box change, so
            // selecting the experiment here writes nothing back to the wells.
            bool tempSkip = SkipUpdate;
            SkipUpdate = true;
            // FindStringExact returns -1 when no entry matches. Setting that as SelectedIndex
            // clears the list box's selection.
            MainForm.QSMainForm.ListBoxExperiments().SelectedIndex = MainForm.QSMainForm.ListBoxExperiments().FindStringExact(experimentName);

            // List indexes of 1 or more shift up by one in the combo box, while 0 and -1 map
            // unchanged. For example, list index 2 selects combo index 3, and an unknown name
            // gives -1.
            if (MainForm.QSMainForm.ListBoxExperiments().SelectedIndex >= 1)
            {
                comboBoxExperiments.SelectedIndex = MainForm.QSMainForm.ListBoxExperiments().SelectedIndex + 1;
            }
            else
            {
                comboBoxExperiments.SelectedIndex = MainForm.QSMainForm.ListBoxExperiments().SelectedIndex;
            }
            SkipUpdate = tempSkip;
            QSWellInfoCtrl pictureBoxExperimentType = this.qsWellInfoCtrl1;
            // With no combo selection, the preview's experiment picture shows the combo box's
            // image 0. Otherwise it shows the image at the selected index. In both cases the
            // picture is made visible.
            if (this.comboBoxExperiments.SelectedIndex == -1)
            {
                pictureBoxExperimentType.PictureBoxExperimentType.Image = this.comboBoxExperiments.imageList.Images[0];
                pictureBoxExperimentType.PictureBoxExperimentType.Visible = true;
            }
            else
            {
                pictureBoxExperimentType.PictureBoxExperimentType.Image = this.comboBoxExperiments.imageList.Images[this.comboBoxExperiments.SelectedIndex];
                pictureBoxExperimentType.PictureBoxExperimentType.Visible = true;
            }
        }




    }
}
