/*
 * Runs a Windows Forms dialog for editing the selected plate wells: experiment, sample name, the
 * Ch1 (FAM) and Ch2 (VIC) targets and types, and supermix. The constructor gives the embedded
 * well-info control a default well and, when the experiment combo's image list starts empty, seeds
 * it and the main form's ExperimentImageList with two placeholder images.
 * CopyWellInfoToWellEditorForm fills the editor from one well and ticks an increment box when a
 * name ends with the well's FixedLabel or with the next two-digit number. CheckForMatches walks
 * the main form's selected wells and strips matching FixedLabel suffixes, so auto-incremented
 * names count as one value, then returns first-well values and distinct counts. AddImageComboItem
 * and EditImageComboItem keep the combo's image list, the main form's ExperimentImageList and
 * ExperimentList entries at matching indexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZenraBex
{
    public partial class QSWellEditorForm : Form
    {
        private const string ch1TargetTextBoxDefaultText = "enter Ch1 target";
        private const string ch2TargetTextBoxDefaultText = "enter Ch2 target";
        public MainForm.IncrementMode QSSampleIncMode;
        public MainForm.IncrementMode QSFAMTargetIncMode;
        public MainForm.IncrementMode QSVICTargetIncMode;


        /// <summary>
        /// CopyWellInfoToWellEditorForm saves this flag on entry and writes the saved value back
        /// after each section it fills.
        /// </summary>
        public bool SkipUpdate;

        public bool ExperimentTypeReprocess = false;
        public bool AssayTypeReprocess = false;

        public bool changeAllSelections = false;

        /// <summary>
        /// Size of the blank placeholder bitmap made in the constructor, and the image size given
        /// to the main form's ExperimentImageList; the combo's own list uses 13 by 13 instead.
        /// </summary>
        public int BitmapWidth = 15;
        public int BitmapHeight = 15;
        private bool DoNotShowExperimentDialog = false;

        public MainForm QSMainForm;

        private System.ComponentModel.IContainer components;
        public BorderlessButton buttonOK;
        private CheckBox checkBoxSampleName;
        public BorderlessButton buttonApply;
        private CheckBox checkBoxExperimentWellVICType;
        private CheckBox checkBoxExperimentWellSelectAll;
        private CheckBox checkBoxExperimentWellFAMType;
        private BorderlessButton buttonCancel;
        public Panel panel1;
        private TextBox TextBoxFAM;
        private ImageCombo ExperimentWellVICComboBox;
        private ImageCombo ExperimentWellFAMComboBox;
        private CheckBox checkBoxSampleNameInc;
        private ComboBox comboBoxNameAutoIncDigits;
        private ImageList FAMTargetImageList;
        private ImageList VICTargetImageList;
        private CheckBox checkBoxIncFAM;
        private CheckBox checkBoxIncVIC;
        private ComboBox comboBoxIncFAM;
        private TextBox TextBoxVIC;
        private Label labelSelectAll;
        private CheckBox checkBoxExperiment;
        /// <summary>
        /// Its image list is seeded in the constructor and extended or replaced by
        /// AddImageComboItem and EditImageComboItem, with indexes meant to line up with
        /// MainForm.QSMainForm.ExperimentImageList.
        /// </summary>
        private ImageCombo comboBoxExperiments;
        private CheckBox checkBoxFAMTargetName;
        private CheckBox checkBoxVICTargetName;
        private BorderlessButton borderlessButtonAddExperiment;
        private BorderlessButton borderlessButtonClearAll;
        private ToolTip toolTipQSWellEditorForm;
        private Panel panelWellInfoCtrl;
        /// <summary>
        /// Preview control for the edited well; the constructor gives it a default Well, and
        /// CheckForMatches copies names and images into it from the first selected well.
        /// </summary>
        public QSWellInfoCtrl qsWellInfoCtrl1;
        private TextBox TextBoxSampleName;
        private GroupBox groupBoxVIC;
        private Label labelVICType;
        private Label labelVICAutoInc;
        private Label labelVICName;
        private Label labelVICApply;
        private GroupBox groupBoxFAM;
        private Label labelFAMType;
        private Label labelFAMAutoInc;
        private Label labelFAMApply;
        private Label labelFAMName;
        private GroupBox groupBoxWell;
        private Label labelWellExperiment;
        private Label labelWellName;
        private Label labelWellAutoInc;
        private Label labelWellApply;
        private BorderlessButton borderlessButtonApplyToAll;
        private ComboBox comboBoxIncVIC;
        private Label labelAppliedWell;
        private CheckBox checkBoxSuperMix;
        private Label labelWellSuperMix;
        private ImageCombo comboBoxWellSuperMix;

        /// <summary>
        /// Holds the Well type constants in a fixed order, beginning with the not-used type.
        /// </summary>
        private string[] _assayTypeStrings = { Well.Type_NotUsed, Well.Type_Unknown, Well.Type_Reference, Well.Type_PositiveControl, Well.Type_NegativeControl, Well.Type_Blank, Well.Type_NTC };

        public QSWellEditorForm(MainForm qsMainForm)
        {
            QSMainForm = qsMainForm;
            InitializeComponent(); 


            #region Chem001

            // this is initialization representing A1 on plate view. Save the default well
            Well defaultWell
                = new Well("A01", null, null, "", null, "", "Absolute Quantification", "", "", true, false,
                           0, null,
                           null,  null, null, null, null, null, null, null,
                           null, null, null, null, null, null, null, null,
                           null, null, null, null, null, null, null, null,
                           null, 0, null,
                           null, null, null, null, null, null, null,
                           null, null, null, null, null, null, null,
                           0, 0, 0, 0,
                           0, 0, 
                           true,
                           true,
                           true,
                           true,
                           false,
                           false,
                           false,
                           false,
                           true,
                           false,
                           2, 1, 1, 1, 20.0f, 1.0f,
                           null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 
                           0,0,false,false,false,false,
                           2,
                           "",
                           "",
                           0.85f,
                           0,
                           2147483663u,
                           0u);

            // Then attach the well to the control so everything can bud off
            // from this point
            qsWellInfoCtrl1.w = defaultWell;

            #endregion Chem001

            // default color is black.
            this.qsWellInfoCtrl1.ForeColor = Color.Black;
            // After the default well is attached, the preview is enabled, drawn in black, and its
            // two concentration labels are hidden.
            this.qsWellInfoCtrl1.Enabled = true;
            this.qsWellInfoCtrl1.setLabelForegroundColors(Color.Black);
            this.qsWellInfoCtrl1.LabelFAMConcentration.Visible = false;
            this.qsWellInfoCtrl1.LabelVICConcentration.Visible = false;

            // One blank bitmap of BitmapWidth by BitmapHeight (15 by 15) is the image for both
            // placeholder entries in both lists.
            int width = BitmapWidth;
            int height = BitmapHeight;
            Bitmap bitmapForExperimentTypePictureBox = new Bitmap(width, height);
            // Only the combo's image list count is tested, and both lists are seeded inside the
            // same branch. The result is that index 0 has key "" and index 1 has key "add
            // experiment ...", so the first experiment added later gets image index 2.
            if (comboBoxExperiments.imageList.Images.Count == 0)
            {
                comboBoxExperiments.imageList.ImageSize = new Size(13, 13);
                comboBoxExperiments.imageList.Images.Add(bitmapForExperimentTypePictureBox);
                comboBoxExperiments.imageList.Images.Add(bitmapForExperimentTypePictureBox);
                comboBoxExperiments.imageList.Images.SetKeyName(0, "");
                comboBoxExperiments.imageList.Images.SetKeyName(1, "add experiment ...");

                // The main form's list is seeded at the same two indexes. This keeps its keys and
                // positions parallel to the combo's list, and EditImageComboItem depends on that
                // because it looks up one list and writes to both.
                MainForm.QSMainForm.ExperimentImageList.ImageSize = new Size(width, height);
                MainForm.QSMainForm.ExperimentImageList.Images.Add(bitmapForExperimentTypePictureBox);
                MainForm.QSMainForm.ExperimentImageList.Images.SetKeyName(0, "");
                MainForm.QSMainForm.ExperimentImageList.Images.Add(bitmapForExperimentTypePictureBox);
                MainForm.QSMainForm.ExperimentImageList.Images.SetKeyName(1, "add experiment ...");
            }

            // OK and Cancel close the dialog with their DialogResult. Enter is mapped to Apply
            // rather than OK, and Escape to Cancel.
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.buttonApply;
            this.CancelButton = this.buttonCancel;
        }

        /// <summary>
        /// Gives callers access to the private experiment combo, for example to read or set its
        /// items.
        /// </summary>
        public ImageCombo ComboBoxExperiments()
        {
            return comboBoxExperiments;
        }

        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect, //x-coordinate of upper-left corner
            int nTopRect, // y-coordinate of upper-left corner
            int nRightRect, // x-coordinate of lower-right corner
            int nBottomRect, // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Mirrors one well into the editor fields. For the sample name and each channel target it
        /// tries two suffix rules in turn: the last three characters equal FixedLabel, or the last
        /// two characters parse to ConvertToInt(FixedLabel) + 1. When either rule matches it ticks
        /// the matching increment box; otherwise it copies the text unchanged and clears the box.
        /// SampleName and both AssayTarget entries must be non-null, because their Length is read
        /// directly.
        /// </summary>
        public void CopyWellInfoToWellEditorForm(QSWellInfoCtrl sourceWellCtrl)
        {
            // A null source leaves every field untouched.
            if (sourceWellCtrl == null) return;

            bool skipupdate_temp = SkipUpdate; // Need to save the temp value and set it back at the end of this function.

            #region  experiment

            // Setting Text, not SelectedItem, means an experiment name that matches no combo item
            // still shows as typed text.
            comboBoxExperiments.Text = sourceWellCtrl.w.ExperimentName;

            SkipUpdate = skipupdate_temp; //After setting the user control does the validation

            #endregion  experiment

            #region Sample
            int FixedWidth = 3;
            string trimmedString;
            string fixedString;
            string sourceString = sourceWellCtrl.w.SampleName;

            //Incrememnt editor as required.
            bool incremented = false;
            if (sourceString.Length >= FixedWidth) //Well number can't be entered in these slots.
            {
                // For example, SampleName "SampleA01" splits into trimmed "Sample" and fixed
                // "A01". The rebuilt text equals the source name, so the box shows it unchanged
                // and only the increment flag records the match.
                trimmedString = sourceString.Substring(0, sourceString.Length - FixedWidth);
                fixedString = sourceString.Substring(sourceString.Length - FixedWidth, FixedWidth);
                // The comparison is exact, case-sensitive string equality against the well's own
                // FixedLabel.
                if (fixedString == sourceWellCtrl.w.FixedLabel)
                {   // Exactly the same alphanumeric type definitions
                    TextBoxSampleName.Text = trimmedString + sourceWellCtrl.w.FixedLabel;
                    incremented = true;
                }
            }
            // Names shorter than three characters, or longer names whose suffix did not match,
            // fall through to this two-digit rule. Names shorter than two characters skip both
            // rules.
            if (!incremented && sourceString.Length >= 2) //Well number can't be entered in these slots.
            {
                FixedWidth = 2;
                trimmedString = sourceString.Substring(0, sourceString.Length - FixedWidth);
                // This is the last two characters; for example "Mix05" gives trimmed "Mix" and
                // fixed "05".
                fixedString = sourceString.Substring(sourceString.Length - 2);
                int fixedInt;
                // For example, if ConvertToInt(FixedLabel) returns 4, the suffix "05" parses to 5
                // and matches. Any other number, or a suffix such as "AB" that does not parse,
                // leaves incremented false.
                if (int.TryParse(fixedString, out fixedInt) && fixedInt == Well.ConvertToInt(sourceWellCtrl.w.FixedLabel) + 1)
                {   // These numbers were less than or terminal digits and end with numbers, 
                    // but are still in sequence.
                    fixedInt = Well.ConvertToInt(sourceWellCtrl.w.FixedLabel) + 1;
                    // "D2" pads to at least two digits, so 5 becomes "05" and the text reads
                    // "Mix05"; 100 would print as "100".
                    TextBoxSampleName.Text = trimmedString + fixedInt.ToString("D2");
                    incremented = true;
                }
            }
            if (!incremented)
            {   //Incrementation didn't happen, but there is still a need to match. 
                TextBoxSampleName.Text = sourceWellCtrl.w.SampleName; //Just exact match.
            }
            SkipUpdate = skipupdate_temp; //After setting the user control does the validation
            // The box is ticked only when one of the two suffix rules matched for the sample name.
            checkBoxSampleNameInc.Checked = incremented;

            #endregion Sample
            // update the combo boxes for setting the well editor to mirror the well selected
            SetComboBoxTargetType(sourceWellCtrl, "Ch1");
            // The target-type combos for both channels are set from the source well, selected by
            // the channel strings "Ch1" and "Ch2", before the target text boxes are filled.
            SetComboBoxTargetType(sourceWellCtrl, "Ch2");


            #region SuperMix

            // attempt to reset the form with what's in the selected well
            comboBoxWellSuperMix.SelectedItem = sourceWellCtrl.w.SuperMix;
            #endregion

           #region CH1
            // channel 1 is the fluorescein amidite or FAM channel
            incremented = false;
            // AssayTarget[0] is the Ch1 target, and it goes through the same two suffix rules as
            // the sample name. For example, "GeneXB03" with FixedLabel "B03" fills TextBoxFAM with
            // "GeneXB03" and ticks checkBoxIncFAM.
            sourceString = sourceWellCtrl.w.AssayTarget[0];
            if (sourceString.Length >= 3) //Well number can't be entered in these slots.
            {
                FixedWidth = 3;
                trimmedString = sourceString.Substring(0, sourceString.Length - FixedWidth);
                fixedString = sourceString.Substring(sourceString.Length - FixedWidth, FixedWidth);
                if (fixedString == sourceWellCtrl.w.FixedLabel)
                {   // Exactly the same alphanumeric type definitions
                    TextBoxFAM.Text = trimmedString + sourceWellCtrl.w.FixedLabel;
                    incremented = true;
                }
            }
            if (!incremented && sourceString.Length >= 2) //Well number can't be entered in these slots.
            {
                FixedWidth = 2;
                trimmedString = sourceString.Substring(0, sourceString.Length - FixedWidth);
                fixedString = sourceString.Substring(sourceString.Length - 2);
                int fixedInt;
                if (int.TryParse(fixedString, out fixedInt) && fixedInt == Well.ConvertToInt(sourceWellCtrl.w.FixedLabel) + 1)
                {   // These numbers were less than or terminal digits and end with numbers, 
                    // but are still in sequence.
                    fixedInt = Well.ConvertToInt(sourceWellCtrl.w.FixedLabel) + 1;
                    TextBoxFAM.Text = trimmedString + fixedInt.ToString("D2");
                    incremented = true;
                }
            }
            if (!incremented)
            {   //Incrementation didn't happen, but there is still a need to match. 
                TextBoxFAM.Text = sourceWellCtrl.w.AssayTarget[0]; //Just exact match.
            }
            SkipUpdate = skipupdate_temp; //After setting the user control does the validation
            // The FAM increment box reflects only the suffix match on AssayTarget[0].
            checkBoxIncFAM.Checked = incremented;
           #endregion CH1

           #region CH2
            // channel 2 is the VIC channel
            incremented = false;
            // AssayTarget[1] is the Ch2 target, and the rules are applied exactly as for Ch1,
            // writing to TextBoxVIC and checkBoxIncVIC.
            sourceString = sourceWellCtrl.w.AssayTarget[1];
            if (sourceString.Length >= 3) //Well number can't be entered in these slots.
            {
                FixedWidth = 3;
                trimmedString = sourceString.Substring(0, sourceString.Length - FixedWidth);
                fixedString = sourceString.Substring(sourceString.Length - FixedWidth, FixedWidth);
                if (fixedString == sourceWellCtrl.w.FixedLabel)
                {   // Exactly the same alphanumeric type definitions
                    TextBoxVIC.Text = trimmedString + sourceWellCtrl.w.FixedLabel;
                    incremented = true;
                }
            }
            if (!incremented && sourceString.Length >= 2) //Well number can't be entered in these slots.
            {
                FixedWidth = 2;
                trimmedString = sourceString.Substring(0, sourceString.Length - FixedWidth);
                fixedString = sourceString.Substring(sourceString.Length - 2);
                int fixedInt;
                if (int.TryParse(fixedString, out fixedInt) && fixedInt == Well.ConvertToInt(sourceWellCtrl.w.FixedLabel) + 1)
                {   // These numbers were less than or terminal digits and end with numbers, 
                    // but are still in sequence.
                    fixedInt = Well.ConvertToInt(sourceWellCtrl.w.FixedLabel) + 1;
                    TextBoxVIC.Text = trimmedString + fixedInt.ToString("D2");
                    incremented = true;
                }
            }
            if (!incremented)
            {   //Incrementation didn't happen, but there is still a need to match. 
                TextBoxVIC.Text = sourceWellCtrl.w.AssayTarget[1]; //Just exact match.
            }
            SkipUpdate = skipupdate_temp; //After setting the user control does the validation
            // The VIC increment box reflects only the suffix match on AssayTarget[1].
            checkBoxIncVIC.Checked = incremented;
           #endregion CH2
        }


        
        /// <summary>
        /// Summarises MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList. The well at index 0
        /// supplies the returned names and types, and every well adds its values to one HashSet per
        /// field, which gives the distinct counts. The selection must hold at least one well,
        /// because index 0 is read before any count check.
        /// </summary>
        public void CheckForMatches(out string Experiment, out bool ExperimentChecked, out int ExperimentCounts,
                                    out string Sample, out bool SampleChecked, out bool SampleIncChecked, out int SampleCounts,
                                    out string FAM, out bool FAMChecked, out int FAMCounts, out bool FAMIncChecked, out string FAMType, out bool FAMTypeChecked, out int FAMTypesCount,
                                    out string VIC, out bool VICChecked, out int VICCounts, out bool VICIncChecked, out string VICType, out bool VICTypeChecked, out int VICTypesCount,
                                    out string superMix, out bool superMixChecked, out int superMixCounts  )
        {
            Experiment = "";
            ExperimentChecked = true;

            Sample = "";
            SampleChecked = true;
            SampleIncChecked = true;

            FAM = "";
            FAMType = Well.Type_NotUsed;

            VIC = "";
            VICType = Well.Type_NotUsed;

            superMix = "";

            VICTypeChecked = true;
            SampleChecked = true;
            FAMChecked = true;
            VICChecked = true;
            FAMIncChecked = true;
            VICIncChecked = true;
            FAMTypeChecked = true;
            VICTypeChecked = true;
            superMixChecked = true;

            int i = 0;
            string experimentName, sampleName, fam, vic, fType, vType, superMixName,  fixedSampleLabel, fixedFAMLabel, fixedVICLabel;

            HashSet<string> ExperimentCount = new HashSet<string>();
            HashSet<string> SampleCount = new HashSet<string>();
            HashSet<bool> isSampleIncrement = new HashSet<bool>();
            HashSet<string> FAMCount = new HashSet<string>();
            HashSet<bool> isFAMIncrement = new HashSet<bool>();
            HashSet<string> VICCount = new HashSet<string>();
            HashSet<bool> isVICIncrement = new HashSet<bool>();
            HashSet<string> FAMTypeSet = new HashSet<string>();
            HashSet<string> VICTypeSet = new HashSet<string>();
            HashSet<string> superMixCount = new HashSet<string>();
            i = 0;

            // These values come from the first selected well. Sample, FAM and VIC are replaced
            // just below by their text without the FixedLabel suffix when that suffix matches.
            Experiment        = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentName;
            Sample            = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName;
            FAM               = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0];
            VIC               = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1];
            FAMType           = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0];
            VICType           = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1];
            superMix          = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SuperMix;
            ExperimentCount.Add(Experiment);
            superMixCount.Add(superMix);

            // In this block experimentName holds the last three characters of the first well's
            // sample name, for comparison with its FixedLabel.
            experimentName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName;
            if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Length >= 3)
            {
                experimentName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Substring(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Length - 3, 3);
                if (experimentName == MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
                {
                    isSampleIncrement.Add(true);
                    // For example, "SampleA01" in a well whose FixedLabel is "A01" returns Sample
                    // as "Sample" and adds true to isSampleIncrement.
                    Sample = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Substring(0, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Length - 3);
                }
                else
                {
                    isSampleIncrement.Add(false);
                }
            }
            else{
                   isSampleIncrement.Add(false);
                }
            SampleCount.Add(Sample);
            // In this block fixedSampleLabel holds the suffix of the first well's Ch1 target, not
            // its sample name.
            fixedSampleLabel = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0];
            if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Length >= 3)
            {
                fixedSampleLabel = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Substring(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Length - 3, 3);
                if (fixedSampleLabel == MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
                {
                    isFAMIncrement.Add(true);
                    FAM = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Substring(0, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Length - 3);
                }
                else
                {
                    isFAMIncrement.Add(false);
                }
            }
            else{
                   isFAMIncrement.Add(false);
                }
            FAMCount.Add(FAM);
            // The Ch2 target gets the same suffix test. A match strips the suffix from the
            // returned VIC value and adds true to isVICIncrement.
            fixedVICLabel = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1];
            if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Length >= 3)
            {
                fixedVICLabel = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Substring(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Length - 3, 3);
                if (fixedVICLabel == MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
                {
                    isVICIncrement.Add(true);
                    VIC = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Substring(0, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Length - 3);
                }
                else
                {
                    isVICIncrement.Add(false);
                }
            }
            else{
                   isVICIncrement.Add(false);
                }
            VICCount.Add(VIC);
            // Assay types go into their sets as they are, with no suffix handling.
            FAMTypeSet.Add(FAMType);
            VICTypeSet.Add(VICType);

            // The loop starts at 1 because index 0 was recorded above. Each later well goes
            // through the same stripping. For example, "SampleA01" in well A01 and "SampleB01" in
            // well B01 both add "Sample", so SampleCount stays at one entry for an
            // auto-incremented series.
            for (i = 1; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
            {
                {
                    SampleIncChecked = false;
                    sampleName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName;
                    fixedSampleLabel = "";
                    // A name shorter than three characters is added whole and records false as its
                    // increment state.
                    if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Length >= 3)
                    {
                        fixedSampleLabel = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Substring(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Length - 3, 3);
                        if (fixedSampleLabel == MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
                        {
                            isSampleIncrement.Add(true);
                            SampleIncChecked = true;
                            sampleName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Substring(0, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName.Length - 3);
                        }
                        else
                        {
                            isSampleIncrement.Add(false);
                        }
                    }
                    else{
                           isSampleIncrement.Add(false);
                        }
                    SampleCount.Add(sampleName);
                    FAMIncChecked = false;
                    // The Ch1 target of each well is stripped only when its last three characters
                    // equal that well's own FixedLabel. Each well is therefore compared with its
                    // own label, not with the first well's.
                    fam = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0];
                    fixedFAMLabel = "";
                    if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Length >= 3)
                    {
                        fixedFAMLabel = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Substring(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Length - 3, 3);
                        if (fixedFAMLabel == MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
                        {
                            isFAMIncrement.Add(true);
                            FAMIncChecked = true;
                            fam = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Substring(0, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0].Length - 3);
                        }
                        else
                        {
                            isFAMIncrement.Add(false);
                        }
                    }
                    else{
                           isFAMIncrement.Add(false);
                        }
                    FAMCount.Add(fam);
                    VICIncChecked = false;
                    // The Ch2 target is handled the same way. For example, "RefC02" in well C02
                    // adds "Ref" to VICCount.
                    vic = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1];
                    fixedVICLabel = "";
                    if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Length >= 3)
                    {
                        fixedVICLabel = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Substring(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Length - 3, 3);
                        if (fixedVICLabel == MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
                        {
                            VICIncChecked = true;
                            isVICIncrement.Add(true);
                            vic = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Substring(0, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1].Length - 3);
                        }
                        else
                        {
                            isVICIncrement.Add(false);
                        }
                    }
                    else{
                           isVICIncrement.Add(false);
                        }
                    VICCount.Add(vic);
                    // Experiment and supermix names are added as they are, so any difference in
                    // text counts as a separate value.
                    experimentName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentName;
                    ExperimentCount.Add(experimentName);
                    superMixName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SuperMix;
                    superMixCount.Add(superMixName);
                    fType = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0];
                    FAMTypeSet.Add(fType);
                    vType = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1];
                    VICTypeSet.Add(vType);
                }
            }
            // A HashSet already holds unique entries, so each count is the set size. For example,
            // experiments "E1", "E1" and "E2" across three wells give ExperimentCounts 2.
            ExperimentCounts = ExperimentCount.Distinct().Count();
            superMixCounts = superMixCount.Distinct().Count();
            FAMCounts = FAMCount.Distinct().Count();
            VICCounts = VICCount.Distinct().Count();
            SampleCounts = SampleCount.Distinct().Count();


            if (SampleCount.Distinct().Count() == 1)
            {
                SampleChecked = false;
            }
            else
            {
                SampleChecked = false;
            }

            // The bool sets hold at most two entries, and a count of 1 means all wells agree on
            // whether their name carries the FixedLabel suffix.
            if (isSampleIncrement.Distinct().Count() == 1)
            {
                SampleIncChecked = false;
            }
            else
            {
                SampleIncChecked = false;
            }

            if (FAMCount.Distinct().Count() == 1)
            {
                FAMChecked = false;
            }
            else
            {
                FAMChecked = false;
            }

            if (isFAMIncrement.Distinct().Count() == 1)
            {
                FAMIncChecked = false;
            }
            else
            {
                FAMIncChecked = false;
            }

            // FAMTypesCount is 1 when every selected well has the same Ch1 assay type.
            FAMTypesCount = FAMTypeSet.Distinct().Count();
            if (FAMTypeSet.Distinct().Count() == 1)
            {
                FAMTypeChecked = false;
            }
            else
            {
                FAMTypeChecked = false;
            }

            if (VICCount.Distinct().Count() == 1)
            {
                VICChecked = false;
            }
            else
            {
                VICChecked = false;
            }

            if (isVICIncrement.Distinct().Count() == 1)
            {
                VICIncChecked = false;
            }
            else
            {
                VICIncChecked = false;
            }

            // VICTypesCount is 1 when every selected well has the same Ch2 assay type.
            VICTypesCount = VICTypeSet.Distinct().Count();
            if (VICTypeSet.Distinct().Count() == 1)
            {
                VICTypeChecked = false;
            }
            else
            {
                VICTypeChecked = false;
            }

            ExperimentCounts = ExperimentCount.Distinct().Count();
            if (ExperimentCount.Distinct().Count() == 1)
            {
                ExperimentChecked = false;
            }
            else
            {
                ExperimentChecked = false;
            }

            superMixCounts = superMixCount.Distinct().Count();
            if (superMixCount.Distinct().Count() == 1)
            {
                superMixChecked = false;
            }
            else
            {
                superMixChecked =  false;
            }
           
            // The preview takes the first well's displayed sample name either when the flag is set
            // or when more than one well is selected and all of them share one stripped name. With
            // a single selected well, the count test is false.
            if (SampleChecked || ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (SampleCount.Distinct().Count() == 1)))
            {
                qsWellInfoCtrl1.SampleName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[0].SampleName;
            }

            // The same rule copies the first well's FAM name into the preview when all selected
            // wells share one stripped Ch1 target.
            if (FAMChecked || ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (FAMCount.Distinct().Count() == 1)))
            {
                qsWellInfoCtrl1.FAMSampleName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[0].FAMSampleName;
            }

            if (VICChecked || ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (VICCount.Distinct().Count() == 1)))
            {
                qsWellInfoCtrl1.VICSampleName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[0].VICSampleName;
            }

            // The experiment picture is copied when all selected wells share one experiment name.
            if (ExperimentChecked || ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (ExperimentCount.Distinct().Count() == 1)))
            {
                qsWellInfoCtrl1.PictureBoxExperimentType.Image = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[0].PictureBoxExperimentType.Image;
            }

            // The FAM and VIC type pictures follow their type sets; for example, two wells with
            // different Ch1 types leave the FAM picture unchanged.
            if (FAMTypeChecked || ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (FAMTypeSet.Distinct().Count() == 1)))
            {
                qsWellInfoCtrl1.FAMPictureBox.Image = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[0].FAMPictureBox.Image;
            }

            if (VICTypeChecked || ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 1) && (VICTypeSet.Distinct().Count() == 1)))
            {
                qsWellInfoCtrl1.VICPictureBox.Image = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[0].VICPictureBox.Image;
            }
        }


        // updates the experiment combo boxes.
        #region Update Experiment Combo Box

        public int AddImageComboItem(Image image, string text)
        {
            // The new image goes at the end, so its index is the current count. With the two seed
            // images, the first added experiment gets index 2.
            int imageIndex = comboBoxExperiments.imageList.Images.Count;

            System.Windows.Forms.ImageComboItem item = new System.Windows.Forms.ImageComboItem();

            item.ForeColor = Color.Transparent;
            item.ImageIndex = imageIndex;
            item.Mark = false;
            item.Tag = null;
            item.Text = text;

            // The image is added before SetKeyName below, because a key can only be named at an
            // index that already exists.
            comboBoxExperiments.imageList.Images.Add(image);

            // Items.Add returns the item's position in Items. That count is separate from
            // imageIndex, and this position is what the method returns.
            int returnIndex = comboBoxExperiments.Items.Add(item);

            // The key lets a later lookup by text find this entry; ImageList key lookups ignore
            // letter case.
            comboBoxExperiments.imageList.Images.SetKeyName(imageIndex, text);

            MainForm.QSMainForm.ExperimentImageList.Images.Add(image);

            // Image index 2 or above maps to ExperimentList[imageIndex - 1]; for example, index 3
            // updates ExperimentList[2]. Indexes 0 and 1 are used unchanged.
            if (imageIndex > 1) { MainForm.QSMainForm.ExperimentList[imageIndex - 1].Image = image; }
            else { MainForm.QSMainForm.ExperimentList[imageIndex].Image = image; }

            // EditImageComboItem searches this main-form key to decide between editing and adding,
            // so the key has to match the combo's key at the same index.
            MainForm.QSMainForm.ExperimentImageList.Images.SetKeyName(imageIndex, text);

            return returnIndex;
        }


        /// <summary>
        /// Finds the experiment by text in the main form's image list, then uses that index in the
        /// combo's Items and image list as well, so all three must be index-aligned. Because the
        /// entry is found by this same text, the name effectively stays the same; the call swaps
        /// the image, and a case-only difference replaces the stored spelling. It returns the image
        /// index, or -1 for empty text.
        /// </summary>
        public int EditImageComboItem(Image image, string text)
        {
            int index = MainForm.QSMainForm.ExperimentImageList.Images.IndexOfKey(text);

            // If the text is unknown and non-empty, it becomes a new entry through
            // AddImageComboItem, and that method's return value is passed on.
            if (index == -1)
            {
                // Empty text is never added as an experiment, and -1 tells the caller that no
                // entry exists.
                if (text != "") { return AddImageComboItem(image, text); }
                else { return -1; }
            }

            System.Windows.Forms.ImageComboItem item = new System.Windows.Forms.ImageComboItem();

            item.ForeColor = Color.Transparent;
            item.ImageIndex = index;
            item.Mark = false;
            item.Tag = null;
            item.Text = text;

            ((System.Windows.Forms.ImageComboItem)comboBoxExperiments.Items[index]).Text = text;

            // The combo's current image at this index is disposed before the new image takes its
            // place.
            if (comboBoxExperiments.imageList.Images[index] != null)
                comboBoxExperiments.imageList.Images[index].Dispose();

            // The new image and the same key are written at the found index, so later lookups by
            // this text still land here.
            comboBoxExperiments.imageList.Images[index] = image;
            comboBoxExperiments.imageList.Images.SetKeyName(index, text);

            comboBoxExperiments.imageList.Images.IndexOfKey(text);

            // The main form's list gets the same image, and ExperimentList is updated with the
            // index mapping used in AddImageComboItem; for example, index 4 updates
            // ExperimentList[3].
            MainForm.QSMainForm.ExperimentImageList.Images[index] = image;
            if (index > 1) { MainForm.QSMainForm.ExperimentList[index - 1].Image = image; }
            else { MainForm.QSMainForm.ExperimentList[index].Image = image; }

            MainForm.QSMainForm.ExperimentImageList.Images.SetKeyName(index, text);


            // The returned value is the image-list index that was found, not an index from Items.
            return index; ;
        }
        #endregion Update Experiment Combo Box
    }
}
