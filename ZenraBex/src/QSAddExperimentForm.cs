/*
 * Lets the user define, edit and delete the main form's experiments, each with a name, type,
 * comments and two colours, plus copy and assay numbers, reaction volume and dilution factor where
 * those boxes are visible. The type radio buttons and colour pickers feed UpdateExperimentImage,
 * which keeps the type letter in a hidden button and rebuilds the preview bitmap from that letter
 * and both colours. Apply and OK check the visible number boxes one at a time and stop at the
 * first failure, after correcting or focusing that box. Only then do they trim the name and
 * comments, call MainForm.addExperiment and write the experiments file if it succeeds. Removal
 * goes through the main form and the plate control. Every path reaches the main form through the
 * static MainForm.QSMainForm, which must be set before this form is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices; 

namespace ZenraBex
{
	/// <summary>
	/// Borderless, rounded dialog for adding, editing and removing experiments. It is hidden rather
	/// than closed, so one instance keeps its field values between showings.
	/// </summary>
	public class QSAddExperimentForm : System.Windows.Forms.Form
	{
        public bool changeAllSelections = false;
        /// <summary>
        /// The last bitmap built by UpdateExperimentImage, which is the same object the picture box
        /// shows.
        /// </summary>
        public Bitmap Image;
        public MainForm QSMainForm;
        /// <summary>
        /// Owns the tool tip, which InitializeComponent creates with this container, so Dispose
        /// releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Panel AddExperimentControlPanel;
        private BorderlessButton buttonAddExperimentApply;
        private BorderlessButton buttonAddExperimentCancel;
        private BorderlessButton buttonAddExperimentOK;
        private Panel ExperimentControlTypePanel;
        /// <summary>
        /// Buttons 1 to 4 stand for Absolute Quantification, Copy Number Variation, Rare Event
        /// Detection and Percentage, with the image letters A, C, R and %. They are public so code
        /// outside the form can read or set the chosen type.
        /// </summary>
        public RadioButton ExperimentControlTypeRadioButton3;
         public RadioButton ExperimentControlTypeRadioButton2;
         public RadioButton ExperimentControlTypeRadioButton1;
        private Label ExperimentControlTypeLabel;
        private Label name;
        private RichTextBox ExperimentNameControlRichTextBox;
        private ToolTip toolTipQSAddExperiment;
        private Label lableComments;
        private RichTextBox richTextBoxComments;
        private BorderlessButton borderlessButtonRemove;
        private Label labelBackgroundColor;
        private ColorDialog colorDialog1;
        /// <summary>
        /// The designer never shows this button. Its Text holds the current type letter and its
        /// colours follow the pickers, and UpdateExperimentImage reads the letter back from it.
        /// </summary>
        private Button buttonExperiment;
        private ColorPicker colorPickerBackground;
        private ColorPicker colorPickerForeground;
        private Label labelForegroundColor;
        private TextBox textBoxSearch;
        private PictureBox pictureBoxExperimentType;
        /// <summary>
        /// Holds the names that the Find box matched. Selecting one selects the same name in the
        /// main experiment list.
        /// </summary>
        private ListBox listBox1;
        private Label labelFind;
        private Label labelReferenceCopyNumber;
        public RichTextBox richTextBoxReferenceCopyNumber;
        private Label labelReferenceAssayNumber;
        public RichTextBox richTextBoxReferenceAssayNumber;
        public RadioButton ExperimentControlTypeRadioButton4;
        private Label labelTargetAssayNumber;
        public RichTextBox richTextBoxTargetAssayNumber;
        private Label labelTargetCopyNumber;
        public RichTextBox richTextBoxTargetCopyNumber;
        public RichTextBox richTextBoxDilutionFactor;
        private Label labelDilutionFactor;
        private Label labelReactionVolume;
        public RichTextBox richTextBoxReactionVolume;
        private BorderlessButton borderlessButtonHelpOnCNV;
        /// <summary>
        /// Returns a GDI region handle, which the caller must free with DeleteObject once it is no
        /// longer needed.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
        (    
         int nLeftRect,     // x-coordinate of upper-left corner
         int nTopRect,      // y-coordinate of upper-left corner
         int nRightRect,    // x-coordinate of lower-right corner
         int nBottomRect,   // y-coordinate of lower-right corner
         int nWidthEllipse, // width of ellipse
         int nHeightEllipse // height of ellipse
         );
        /// <summary>
        /// Frees a GDI object handle, here the region made by CreateRoundRectRgn.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// Stores the main form, although the methods below reach it through the static
		/// MainForm.QSMainForm.
		/// </summary>
		public QSAddExperimentForm(MainForm qsMainForm)
		{	
            QSMainForm = qsMainForm;
			//
			//Required for Windows Form Designer support
			//
			InitializeComponent();
			// Initialize reads MainForm.QSMainForm rather than the qsMainForm argument, so the
			// static main form must already be set when this constructor runs.
			Initialize();
            // Clips the borderless window to a rounded rectangle with 17-pixel corner ellipses, 3
            // pixels in from the right and bottom edges. The region is computed once from the size
            // at construction.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width - 3, Height - 3, 17, 17);
            // At the designer's 447 by 367 client size with no border, the region spans 444 by
            // 364, which matches the size of the inner panel. FromHrgn builds a managed Region
            // from the handle, so the GDI handle is no longer needed afterwards.
            this.Region = System.Drawing.Region.FromHrgn(hRgn);
            // Frees the GDI handle made by CreateRoundRectRgn. The form keeps its own Region built
            // from it.
            DeleteObject(hRgn);

            // A button with a DialogResult sets the form's DialogResult before its Click handler
            // runs. When the OK handler resets it to None on bad input, a modally shown dialog
            // stays open.
            buttonAddExperimentOK.DialogResult = DialogResult.OK;
            buttonAddExperimentCancel.DialogResult = DialogResult.Cancel;
            
            // Enter triggers Apply rather than OK, so pressing Enter saves without closing. Escape
            // triggers Cancel.
            this.AcceptButton = buttonAddExperimentApply;
            this.CancelButton = buttonAddExperimentCancel;
		}

        /// <summary>
        /// Resets the form for a new experiment: the first contrasting colour pair, empty comments,
        /// reference copies 2, reference assay 1 and Absolute Quantification. Reaction volume and
        /// dilution factor are shown only when ShowNewFeatures is on, with dilution defaulting to
        /// 1. When it is off, the Percentage type is hidden instead.
        /// </summary>
        public void Initialize()
        {
            // With the new features off, the reaction volume and dilution boxes keep the
            // designer's Visible = false, so Apply and OK skip their checks entirely.
            if (MainForm.QSMainForm.ShowNewFeatures == false)
            {
                ExperimentControlTypeRadioButton4.Visible = false;
            }
            else
            {
                richTextBoxReactionVolume.Visible = true;
                labelReactionVolume.Visible = true;
                richTextBoxDilutionFactor.Visible = true;
                labelDilutionFactor.Visible = true;

                richTextBoxReactionVolume.Text = "";
                // Initialize fills dilution with "1" because an empty box makes Apply and OK write
                // "1" and stop the save, which would cost the user an extra click.
                richTextBoxDilutionFactor.Text = "1";
            }

            // Both arrays are read at index 0, so the background and foreground colours come from
            // the same contrasting pair.
            colorPickerBackground.Value = Experiment.ContrastingBackgroundColors[0];
            colorPickerForeground.Value = Experiment.ContrastingForegroundColors[0];
            this.BackColor = Color.White;
            this.ForeColor = Color.Black;

            richTextBoxComments.Text = "";
            // These defaults match the values richTextBoxCopyNumberCheck falls back to: 2 for
            // reference copies and 1 for the assay boxes.
            richTextBoxReferenceCopyNumber.Text = "2";
            richTextBoxReferenceAssayNumber.Text = "1";
            // The designer already checks this button, so CheckedChanged may not fire. The
            // explicit image update below covers that case.
            ExperimentControlTypeRadioButton1.Checked = true;
            UpdateExperimentImage(Experiment.ExperimentType.None);

            // The name box is not cleared here, so SetRemoveButtonState judges whatever name is
            // still in it.
            SetRemoveButtonState();

            // Focus succeeds only on a visible, enabled control. When Initialize runs from the
            // constructor, before the form is shown, this call has no effect.
            ExperimentNameControlRichTextBox.Focus();		
        }

		// State functions

		public void SetRemoveButtonState()
		{
			// An empty name disables Remove, OK and Apply. Otherwise OK and Apply follow the 21
			// CFR 11 save permission when that mode is on. Remove is enabled only when the name
			// matches an entry in the main experiment list, ignoring case under the current
			// culture.
			if (ExperimentNameControlRichTextBox.Text == "")
			{
				this.borderlessButtonRemove.Enabled = false;
				this.buttonAddExperimentOK.Enabled = false;
                this.buttonAddExperimentApply.Enabled = false;
                return;
			}
            else
            {
                this.buttonAddExperimentOK.Enabled = true;
                this.buttonAddExperimentApply.Enabled = true;

                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    this.buttonAddExperimentOK.Enabled = MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                    this.buttonAddExperimentApply.Enabled = MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                }
            }

            // Only whether nFound stays -1 matters below. The index itself is not used.
            int nFound = -1;
            // The first match wins, and ListBoxExperiments() is asked again on every pass.
            for (int i = 0; i < MainForm.QSMainForm.ListBoxExperiments().Items.Count; i++)
            {
                // The untrimmed text is compared. For example, "Assay1 " with a trailing space
                // does not match a list entry "assay1", so Remove stays disabled until the name is
                // trimmed.
                if (String.Equals(ExperimentNameControlRichTextBox.Text, MainForm.QSMainForm.ListBoxExperiments().Items[i].ToString(), StringComparison.CurrentCultureIgnoreCase))
                {
                    nFound = i;
                    break;
                }
            }

            if (nFound != -1)
			{
				this.borderlessButtonRemove.Enabled = true;
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    // With 21 CFR 11 mode on, removing counts as a save, so a user who cannot save
                    // cannot remove either.
                    this.borderlessButtonRemove.Enabled = MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                }
			}
			else
			{
				this.borderlessButtonRemove.Enabled = false;
			}
		}

		// Event Handlers 

		private void buttonOK_Click(object sender, System.EventArgs e)
		{	
			// We can't have leading or trailing spaces or the Control Panel Tab
			// won't update well
			this.ExperimentNameControlRichTextBox.Text = this.ExperimentNameControlRichTextBox.Text.Trim();
			this.richTextBoxComments.Text = this.richTextBoxComments.Text.Trim();

			// This will modify the underlying experiment document if changes are valid
			if (MainForm.QSMainForm.addExperiment(true) == false)
			{
				this.Hide();
			}
		}

		private void buttonApply_Click(object sender, System.EventArgs e)
		{	
			// We can't have leading or trailing spaces or the Control Panel Tab
			// won't update well
			this.ExperimentNameControlRichTextBox.Text = this.ExperimentNameControlRichTextBox.Text.Trim();
			this.richTextBoxComments.Text = this.richTextBoxComments.Text.Trim();

			// This will modify the underlying experiment document if changes are valid
			MainForm.QSMainForm.addExperiment(true);
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			
			this.Hide();
		}
        /// <summary>
        /// Validates every visible copy and assay box, then reaction volume and dilution factor,
        /// and only then trims and saves. The first failure stops the save and the dialog stays
        /// open.
        /// </summary>
        private void buttonAddExperimentApply_Click(object sender, EventArgs e)
        {
            // Apply checks the copy and assay boxes before reaction volume and dilution, while OK
            // checks them in the opposite order. With more than one bad field, the two buttons
            // therefore stop on different boxes.
            if (richTextBoxReferenceCopyNumber.Visible == true)
            {
                // Reference copies fall back to 2 and every other box to 1, matching the defaults
                // Initialize writes.
                if (richTextBoxCopyNumberCheck(richTextBoxReferenceCopyNumber, 2.0f) == false) return;
            }
            if (richTextBoxTargetCopyNumber.Visible == true)
            {
                if (richTextBoxCopyNumberCheck(richTextBoxTargetCopyNumber, 1.0f) == false) return;
            }

            if (richTextBoxReferenceAssayNumber.Visible == true)
            {
                if (richTextBoxCopyNumberCheck(richTextBoxReferenceAssayNumber, 1.0f) == false) return;
            }
            if (richTextBoxTargetAssayNumber.Visible == true)
            {
                if (richTextBoxCopyNumberCheck(richTextBoxTargetAssayNumber, 1.0f) == false) return;
            }

            // Reaction volume is settled before dilution. Because each failure returns at once,
            // the user fixes one box per press.
            if (richTextBoxReactionVolume.Visible == true)
            {
                if (richTextBoxReactionVolume.Text == "")
                {
                    // An empty volume is filled with the well maximum and the save stops. The user
                    // sees the value and must press the button again to accept it.
                    richTextBoxReactionVolume.Text = MainForm.WellReactionVolume.ToString("G5");
                    richTextBoxReactionVolume.Focus();
                    return;
                }
                else
                {
                    float value = MainForm.WellReactionVolume;
                    // float.TryParse without a style argument allows thousands separators and
                    // exponents under the current culture. On an English culture "1,5" therefore
                    // parses as 15, not 1.5.
                    if (float.TryParse(richTextBoxReactionVolume.Text, out value))
                    {
                        // An accepted volume is above 0 and at most MainForm.WellReactionVolume,
                        // and it is then reformatted with G5, so "20.00" becomes "20".
                        // Out-of-range input clears the box, unparsable input is left as typed,
                        // and either way the save stops. Parsing follows the current culture's
                        // decimal separator.
                        if ((value > 0) && (value <= MainForm.WellReactionVolume))
                        {
                            // G5 keeps at most five significant digits, so a typed "12.345" stays
                            // "12.345" while a larger value such as 12.34567 becomes "12.346".
                            richTextBoxReactionVolume.Text = value.ToString("G5");
                        }
                        else
                        {
                            richTextBoxReactionVolume.Text = "";
                            richTextBoxReactionVolume.Focus();
                            return;
                        }
                    }
                    else
                    {
                        richTextBoxReactionVolume.Focus();
                        return;
                    }
                }
            }

            if (richTextBoxDilutionFactor.Visible == true)
            {
                if (richTextBoxDilutionFactor.Text == "")
                {
                    richTextBoxDilutionFactor.Text = "1";
                    richTextBoxDilutionFactor.Focus();
                    return;
                }
                else
                {
                    // The dilution factor must parse and lie between 1 and 1,000,000 inclusive.
                    // Out-of-range input is reset to "1", unparsable input is left as typed, and
                    // both stop the save. The box takes at most five typed characters.
                    float value = 1.0f;
                    // Because exponents are accepted, the five-character entry "1E+10" parses as
                    // 10,000,000,000, fails the range test and is reset to "1". Under an English
                    // culture "1,000" parses as 1000 and is accepted.
                    if (float.TryParse(richTextBoxDilutionFactor.Text, out value))
                    {
                        // we are only checking for numerical entry
                        if ((value >= 1) && (value <= 1000000))
                        {
                            // a valid dilution factor is kept as entered
                        }
                        else
                        {
                            richTextBoxDilutionFactor.Text = "1";
                            richTextBoxDilutionFactor.Focus();
                            return;
                        }
                    }
                    else
                    {
                        richTextBoxDilutionFactor.Focus();
                        return;
                    }
                }
            }

            // We can't have leading or trailing spaces or the Control Panel Tab
            // won't update well
            this.ExperimentNameControlRichTextBox.Text = this.ExperimentNameControlRichTextBox.Text.Trim();
            this.richTextBoxComments.Text = this.richTextBoxComments.Text.Trim();

            // This will modify the underlying experiment document if changes are valid
            if (MainForm.QSMainForm.addExperiment(true))
            {
                // The experiments file is written only when addExperiment accepted the entries.
                MainForm.QSMainForm.WriteExperimentsFile();
            }
        }
        private void buttonAddExperimentOK_Click(object sender, EventArgs e)
        {
            // OK repeats Apply's volume and dilution rules, but every early return also clears
            // DialogResult, because the OK button's DialogResult would otherwise close a modally
            // shown dialog.
            if (richTextBoxReactionVolume.Visible == true)
            {
                if (richTextBoxReactionVolume.Text == "")
                {
                    richTextBoxReactionVolume.Text = MainForm.WellReactionVolume.ToString("G5");
                    richTextBoxReactionVolume.Focus();
                    // Keeps the dialog open despite the OK button's DialogResult. Every early
                    // return below does the same.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    float value = MainForm.WellReactionVolume;
                    if (float.TryParse(richTextBoxReactionVolume.Text, out value))
                    {
                        if ((value > 0) && (value <= MainForm.WellReactionVolume))
                        {
                            richTextBoxReactionVolume.Text = value.ToString("G5");
                        }
                        else
                        {
                            richTextBoxReactionVolume.Text = "";
                            richTextBoxReactionVolume.Focus();
                            this.DialogResult = DialogResult.None;
                            return;
                        }
                    }
                    else
                    {
                        richTextBoxReactionVolume.Focus();
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            if (richTextBoxDilutionFactor.Visible == true)
            {
                if (richTextBoxDilutionFactor.Text == "")
                {
                    richTextBoxDilutionFactor.Text = "1";
                    richTextBoxDilutionFactor.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    float value = 1.0f;
                    // The parsing rules here are the same as in Apply: separators and exponents
                    // are allowed, and "1E+10" is reset to "1".
                    if (float.TryParse(richTextBoxDilutionFactor.Text, out value))
                    {
                        // we are only checking for numerical entry
                        if ((value >= 1) && (value <= 1000000))
                        {
                            // a valid dilution factor is kept as entered
                        }
                        else
                        {
                            richTextBoxDilutionFactor.Text = "1";
                            richTextBoxDilutionFactor.Focus();
                            this.DialogResult = DialogResult.None;
                            return;
                        }
                    }
                    else
                    {
                        richTextBoxDilutionFactor.Focus();
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // Unlike Apply, this is an else-if chain. Only the first visible box among reference
            // copies, target copies, reference assay and target assay is checked, in that order.
            if (richTextBoxReferenceCopyNumber.Visible == true)
            {
                if (richTextBoxCopyNumberCheck(richTextBoxReferenceCopyNumber, 2.0f) == false)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            else if (richTextBoxTargetCopyNumber.Visible == true)
            {
                if (richTextBoxCopyNumberCheck(richTextBoxTargetCopyNumber, 1.0f) == false)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            else if (richTextBoxReferenceAssayNumber.Visible == true)
            {
                if (richTextBoxCopyNumberCheck(richTextBoxReferenceAssayNumber, 1.0f) == false) 
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            else if (richTextBoxTargetAssayNumber.Visible == true)
            {
                if (richTextBoxCopyNumberCheck(richTextBoxTargetAssayNumber, 1.0f) == false)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            
            // We can't have leading or trailing spaces or the Control Panel Tab
            // won't update well
            this.ExperimentNameControlRichTextBox.Text = this.ExperimentNameControlRichTextBox.Text.Trim();
            this.richTextBoxComments.Text = this.richTextBoxComments.Text.Trim();

            // This will modify the underlying experiment document if changes are valid
            if (MainForm.QSMainForm.addExperiment(true))
            {
                // The well editor's combo box is pointed at the new name only when that editor is
                // shown. SkipUpdate is raised before the selection changes.
                if (MainForm.QSMainForm.QSWellEditorForm1.Visible == true) 
                {
                    MainForm.QSMainForm.QSWellEditorForm1.SkipUpdate = true;
                    MainForm.QSMainForm.QSWellEditorForm1.SetComboBoxBasedOnExperimentName(ExperimentNameControlRichTextBox.Text);
                    // Focus moves to the well editor's experiment list so the user can assign the
                    // new experiment straight away.
                    MainForm.QSMainForm.QSWellEditorForm1.ComboBoxExperiments().Focus();
                    // Re-enables OK and Apply. When 21 CFR 11 mode is on, the save permission
                    // takes precedence, as in SetRemoveButtonState.
                    buttonAddExperimentOK.Enabled = true;
                    buttonAddExperimentApply.Enabled = true;
                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                    {
                        this.buttonAddExperimentOK.Enabled = MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                        this.buttonAddExperimentApply.Enabled = MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                    }
                }

                // The form is hidden before the experiments file is written.
                this.Hide();

                MainForm.QSMainForm.WriteExperimentsFile();
            }
        }
	
        /// <summary>
        /// Nothing in the fields is discarded here. Focus returns to the well editor's combo box
        /// and the form is hidden, so the entered values remain unless Initialize is called again.
        /// </summary>
        private void buttonAddExperimentCancel_Click(object sender, EventArgs e)
        {
            // The well editor's combo box is focused whether or not that editor is visible.
            MainForm.QSMainForm.QSWellEditorForm1.ComboBoxExperiments().Focus();
            this.Hide();
        }

        private void checkBoxSaveRawData_CheckedChanged(object sender, EventArgs e)
        {

        }
		// Accessors
        public RichTextBox experimentNameControlRichTextBox()
		{
			return this.ExperimentNameControlRichTextBox;
		}
        
        
        public RichTextBox RichTextBoxComments()
		{
			return this.richTextBoxComments;
		}

		public RichTextBox RichTextBoxReferenceCopyNumber()
		{
			return this.richTextBoxReferenceCopyNumber;
		}
		/// <summary>
		/// Despite its name, this returns the reference assay number box.
		/// </summary>
		public RichTextBox RichTextBoxReferenceCopyNumberRatio()
		{
			return this.richTextBoxReferenceAssayNumber;
		}
        public RadioButton experimentControlTypeRadioButton1()
		{
			return this.ExperimentControlTypeRadioButton1;
		}

        public RadioButton experimentControlTypeRadioButton2()
        {
            return this.ExperimentControlTypeRadioButton2;
        }

        public RadioButton experimentControlTypeRadioButton3()
        {
            return this.ExperimentControlTypeRadioButton3;
        }

        public RadioButton experimentControlTypeRadioButton4()
        {
            return this.ExperimentControlTypeRadioButton4;
        }
		private void AddExperimentControlPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics graphicsObj = e.Graphics;
			graphicsObj.SmoothingMode = SmoothingMode.HighQuality;
			// The border is drawn 4 pixels narrower and 3 pixels shorter than the panel, with a
			// 2-pixel pen and corner radius 10.
			using (Pen borderPen = new Pen(Color.Black, 2))
			{
				graphicsObj.DrawRoundedRectangle(
                    borderPen, 0, 0, AddExperimentControlPanel.Width  - 4, AddExperimentControlPanel.Height - 3, 10);
			}
		}

		private void QSAddExperimentForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics graphicsObj = e.Graphics;
			graphicsObj.SmoothingMode = SmoothingMode.HighQuality;
            using (SolidBrush fillBrush = new SolidBrush(Color.Transparent))
            {
                graphicsObj.FillRectangle(fillBrush, 0, 0, Width, Height);
            }
		}

        #region Event Handling					 

		
		
		/// <summary>
		/// The order matters: the experiment leaves the main list, then the plate table, and the
		/// file is written last. The name is used exactly as shown in the box, without trimming.
		/// </summary>
		private void borderlessButtonRemove_Click(object sender, System.EventArgs e)
		{
            // The name is copied once into remExp below, so all three removal calls get exactly
            // the same string, trailing spaces included.
            if (ExperimentNameControlRichTextBox.Text != string.Empty)
            {
                // Only Yes continues. The dialog stays open afterwards, and its fields still show
                // the removed experiment.
                DialogResult result = MessageBox.Show("Are you sure you want to remove the experiment " + ExperimentNameControlRichTextBox.Text + "?\nNOTE: This will remove the experiment name, type and comments from all wells in the current plate!", "Delete Experiment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    string remExp = ExperimentNameControlRichTextBox.Text;

                    // If the main list still has the experiment when the plate table is cleared,
                    // the name stays valid for any lookups made during that step.
                    MainForm.QSMainForm.RemoveExperiment(remExp);
                    MainForm.QSMainForm.qsPlateCtrl1.RemoveExperimentFromTable(remExp);
                    MainForm.QSMainForm.WriteExperimentsFile();
                }
            }
            else
            {
                MessageBox.Show("You are not allowed to remove a undefined experiment.");
            }
		}

		/// <summary>
		/// When GetKnownColor matches the ARGB value, the picker is moved to that known colour.
		/// Assigning only when the value differs avoids setting the same value again. Passing
		/// None redraws the image with the letter of the checked type.
		/// </summary>
		private void colorPickerForeground_TextChanged(object sender, System.EventArgs e)
		{
			Color color = this.colorPickerForeground.Value;
			string sColor;
			// GetKnownColor overwrites color through its out parameter. Its name output, sColor,
			// is not used here.
			if (MainForm.GetKnownColor(colorPickerForeground.Value.ToArgb(), out sColor, out color))
			{
				if (this.colorPickerForeground.Value != color) this.colorPickerForeground.Value = color;
			}
            // The hidden button keeps the colours too, and the image is rebuilt from the pickers
            // right after.
            buttonExperiment.ForeColor = this.colorPickerForeground.Value;
            UpdateExperimentImage(Experiment.ExperimentType.None);
		}

		private void colorPickerBackground_TextChanged(object sender, System.EventArgs e)
		{
			Color color = this.colorPickerBackground.Value;
			string sColor;
			if (MainForm.GetKnownColor(colorPickerBackground.Value.ToArgb(), out sColor, out color))
			{
				if (this.colorPickerBackground.Value != color) this.colorPickerBackground.Value = color;
			}
            buttonExperiment.BackColor = this.colorPickerBackground.Value;
            UpdateExperimentImage(Experiment.ExperimentType.None);
		}

		
		/// <summary>
		/// Searches on every change using the whole box text. The designer sets the "Search" text
		/// before attaching this handler, so that placeholder starts no search.
		/// </summary>
		private void textBoxSearch_TextChanged(object sender, EventArgs e)
		{
            // Runs on every keystroke with the whole text, so typing "abc" searches "a", then
            // "ab", then "abc".
            MainForm.QSMainForm.FindAllExperimentMatchesOfMyString(textBoxSearch.Text);
		}

        public void UpdateExperimentTypeImage(Image image, Experiment.ExperimentType type = Experiment.ExperimentType.None)
        {
            switch (type)
            {
                case Experiment.ExperimentType.None:
                    image = Experiment.CreateExperimentBitmap("A", colorPickerForeground.Value, colorPickerBackground.Value);
                    break;
                case Experiment.ExperimentType.AbsoluteQuantitation:
                    image = Experiment.CreateExperimentBitmap("A", colorPickerForeground.Value, colorPickerBackground.Value);
                    break;
                case Experiment.ExperimentType.CopyNumberVariation:
                    image = Experiment.CreateExperimentBitmap("C", colorPickerForeground.Value, colorPickerBackground.Value);
                    break;
                case Experiment.ExperimentType.RareEventDetection:
                    image = Experiment.CreateExperimentBitmap("R", colorPickerForeground.Value, colorPickerBackground.Value);
                    break;

                case Experiment.ExperimentType.Ratio:
                    image = Experiment.CreateExperimentBitmap("%", colorPickerForeground.Value, colorPickerBackground.Value);
                    break;
                case Experiment.ExperimentType.Phenotype:
                    image = Experiment.CreateExperimentBitmap("P", colorPickerForeground.Value, colorPickerBackground.Value);
                    break;
            }
        }

        /// <summary>
        /// Type None means the letter is taken from the checked radio button. If none is
        /// checked, the current letter is kept. Phenotype has no radio button here and is reached
        /// only when passed explicitly. The bitmap is always rebuilt from the button letter and
        /// both picker colours.
        /// </summary>
        public void UpdateExperimentImage(Experiment.ExperimentType type = Experiment.ExperimentType.None)
        {
            switch (type)
            {
                case Experiment.ExperimentType.None:
                    // For example, after CNV is chosen and the background colour then changes,
                    // None finds button 2 checked and sets "C" again. An explicitly set Phenotype
                    // "P" is therefore replaced on the next colour change whenever any radio
                    // button is checked.
                    if (this.ExperimentControlTypeRadioButton1.Checked == true) buttonExperiment.Text = "A";
                    else if (this.ExperimentControlTypeRadioButton2.Checked == true) buttonExperiment.Text = "C";
                    else if (this.ExperimentControlTypeRadioButton3.Checked == true) buttonExperiment.Text = "R";
                    else if (this.ExperimentControlTypeRadioButton4.Checked == true) buttonExperiment.Text = "%";
                    break;
                case Experiment.ExperimentType.AbsoluteQuantitation:
                    buttonExperiment.Text = "A";
                    break;
                case Experiment.ExperimentType.CopyNumberVariation:
                    buttonExperiment.Text = "C";
                    break;
                case Experiment.ExperimentType.RareEventDetection:
                    buttonExperiment.Text = "R";
                    break;

                case Experiment.ExperimentType.Ratio:
                    buttonExperiment.Text = "%";
                    break;
                case Experiment.ExperimentType.Phenotype:
                    buttonExperiment.Text = "P";
                    break;
            }

            // A new bitmap is built on every call and stored in the public Image field. The
            // picture box is then given the same object.
            Image = Experiment.CreateExperimentBitmap(buttonExperiment.Text, colorPickerForeground.Value, colorPickerBackground.Value);
            this.pictureBoxExperimentType.Image = Image;
            // Update repaints the picture box at once instead of waiting for the next paint cycle.
            this.pictureBoxExperimentType.Update();
		}

        /// <summary>
        /// Each radio handler runs both when its button is checked and when it is unchecked, and
        /// the visibility lines run in both cases. Only the CNV button shows the reference copy
        /// box. Target copies and the CNV help button stay hidden for every type.
        /// </summary>
        private void ExperimentControlTypeRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked button redraws the image, so each change of type redraws it
            // once rather than twice.
            if (ExperimentControlTypeRadioButton1.Checked == true)
            {
                UpdateExperimentImage(Experiment.ExperimentType.AbsoluteQuantitation);
            }

            // Absolute Quantification shows no copy box. Apply and OK therefore check reference
            // copies only while CNV is chosen.
            richTextBoxReferenceCopyNumber.Visible = false;
            labelReferenceCopyNumber.Visible = false;
            richTextBoxTargetCopyNumber.Visible = false;
            labelTargetCopyNumber.Visible = false;
            borderlessButtonHelpOnCNV.Visible = false;
        }

        private void ExperimentControlTypeRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (ExperimentControlTypeRadioButton2.Checked == true)
            {
                UpdateExperimentImage(Experiment.ExperimentType.CopyNumberVariation);
            }

            // This is the only handler that makes the reference copy box visible. It is also the
            // only box among those hidden here that Apply and OK then check by default.
            richTextBoxReferenceCopyNumber.Visible = true;
            labelReferenceCopyNumber.Visible = true;
            richTextBoxTargetCopyNumber.Visible = false;
            labelTargetCopyNumber.Visible = false;
            borderlessButtonHelpOnCNV.Visible = false;
        }

        private void ExperimentControlTypeRadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (ExperimentControlTypeRadioButton3.Checked == true)
            {
                UpdateExperimentImage(Experiment.ExperimentType.RareEventDetection);
            }

            // Rare Event Detection hides the same boxes as Absolute Quantification.
            richTextBoxReferenceCopyNumber.Visible = false;
            labelReferenceCopyNumber.Visible = false;
            richTextBoxTargetCopyNumber.Visible = false;
            labelTargetCopyNumber.Visible = false;
            borderlessButtonHelpOnCNV.Visible = false;
        }

        private void ExperimentControlTypeRadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (ExperimentControlTypeRadioButton4.Checked == true)
            {
                UpdateExperimentImage(Experiment.ExperimentType.Ratio);
            }

            // Percentage hides the same boxes as Absolute Quantification. This button is itself
            // hidden when new features are off.
            richTextBoxReferenceCopyNumber.Visible = false;
            labelReferenceCopyNumber.Visible = false;
            richTextBoxTargetCopyNumber.Visible = false;
            labelTargetCopyNumber.Visible = false;
            borderlessButtonHelpOnCNV.Visible = false;
        }

		#endregion

		private void colorPickerBackground_Validated(object sender, EventArgs e)
		{
            // Does the same work as the TextChanged handler but without the known-colour lookup.
            buttonExperiment.BackColor = this.colorPickerBackground.Value;
            UpdateExperimentImage(Experiment.ExperimentType.None);
		}

		private void colorPickerForeground_Validated(object sender, EventArgs e)
		{
            buttonExperiment.ForeColor = this.colorPickerForeground.Value;
            UpdateExperimentImage(Experiment.ExperimentType.None);
		}

		private void ExperimentNameControlRichTextBox_TextChanged(object sender, EventArgs e)
		{
			if (ExperimentNameControlRichTextBox.Text == "")
			{
				this.borderlessButtonRemove.Enabled = false;
			}
			else
			{
                if (MainForm.QSMainForm.ExperimentNameList.Equals(ExperimentNameControlRichTextBox.Text))
                {
                    this.borderlessButtonRemove.Enabled = true;
                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                    {
                        this.borderlessButtonRemove.Enabled = MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                    }
                }
                else
                {
                    this.borderlessButtonRemove.Enabled = false;
                }
			}
		}

        /// <summary>
        /// FindStringExact ignores case and returns -1 when the name isn't in the main list, which
        /// leaves the selection alone. SkipUpdate is held true only while the main list selection
        /// changes, and then it is put back to its previous value.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, and SelectedItem is
            // then null.
            if (listBox1.SelectedItem != null)
            {            
                string s = listBox1.SelectedItem.ToString();
                int i = MainForm.QSMainForm.ListBoxExperiments().FindStringExact(s);
                if (i != -1)
                {
                    // The previous flag is saved and restored rather than set to false, so a
                    // caller that had already raised it keeps it raised.
                    bool skipUpdate = MainForm.QSMainForm.QSWellEditorForm1.SkipUpdate;
                    MainForm.QSMainForm.QSWellEditorForm1.SkipUpdate = true;
                    MainForm.QSMainForm.ListBoxExperiments().SetSelected(i, true);
                    MainForm.QSMainForm.QSWellEditorForm1.SkipUpdate = skipUpdate;
                }
            }
        }

		private void ExperimentNameControlRichTextBox_TextChanged_1(object sender, EventArgs e)
		{
			// Runs on every edit of the name box, including the trims the save handlers make, so
			// the buttons always reflect the current text.
			SetRemoveButtonState();
        }

        /// <summary>
        /// Checks one copy or assay number box and returns true only for a number from 0.001 to
        /// 1000 inclusive. Empty input is replaced by defaultValue and focused. A rejected value is
        /// replaced by the number stored for the experiment whose name is typed, or by defaultValue
        /// when no such experiment is found. Every false return means the caller must stop saving.
        /// </summary>
        private bool richTextBoxCopyNumberCheck(RichTextBox textBox, float defaultValue)
        {
            // For example, an empty reference copy box becomes "2" and an empty assay box becomes
            // "1", both formatted with the current culture.
            if (textBox.Text == "")
            {
                textBox.Text = defaultValue.ToString();
                textBox.Focus();

                return false;
            }
            else
            {
                int experimentIndex;
                string experimentName, comments;
                Color foreColor, backColor;
                float referenceCopyNumber, targetCopyNumber, referenceAssayNumber, targetAssayNumber;
                // Stays at defaultValue when GetExperimentInfo finds no experiment with this name,
                // as happens for a new one.
                string resetValue = defaultValue.ToString();
                // The lookup uses the name box text as it stands, because the callers trim it only
                // after these checks.
                if (MainForm.QSMainForm.GetExperimentInfo(ExperimentNameControlRichTextBox.Text, out experimentIndex, out experimentName, out comments,
                                    out foreColor, out backColor, out referenceCopyNumber, out targetCopyNumber, out referenceAssayNumber, out targetAssayNumber))
                {
                    if (textBox == richTextBoxReferenceCopyNumber)
                    {
                        // The stored number is formatted with the current culture, so it reads
                        // back the same way when parsed on the next press.
                        resetValue = referenceCopyNumber.ToString();
                    }
                    else if (textBox == richTextBoxTargetCopyNumber)
                    {
                        resetValue = targetCopyNumber.ToString();
                    }
                    else if (textBox == richTextBoxReferenceAssayNumber)
                    {
                        resetValue = referenceAssayNumber.ToString();
                    }
                    else if (textBox == richTextBoxTargetAssayNumber)
                    {
                        resetValue = targetAssayNumber.ToString();
                    }
                }

                // A string that IsFloat rejects is reset and focused. One that IsFloat accepts but
                // float.TryParse rejects keeps its text and is only focused.
                if ((QSAnalyzeCharts.IsFloat(textBox.Text) == true))
                {
                    float value = defaultValue;
                    if (float.TryParse(textBox.Text, out value))
                    {
                        // For example, "0.0005" or "1500" is out of range. It becomes the stored
                        // value, or "2" for a reference copy box with no stored experiment, and
                        // the box is not focused on this path.
                        if ((value < 0.001) || (value > 1E3f))
                        {
                            if (value > 1000)
                            {
                                textBox.Text = resetValue;
                                return false;
                            }
                            else
                            {
                                textBox.Text = resetValue;
                                return false;
                            }
                        }

                        // This is the only path that returns true, and it leaves the text exactly
                        // as typed.
                        return true;
                    }
                    else
                    {
                        textBox.Focus();
                        return false;
                    }
                }
                else
                {
                    // A value IsFloat rejects is replaced and focused, so the user sees the
                    // corrected number at once.
                    textBox.Text = resetValue;
                    textBox.Focus();
                    return false;
                }
            }
        }

        private void richTextBoxReferenceCopyNumber_TextChanged(object sender, EventArgs e)
        {

        }

        private void richTextBoxReferenceCopyNumberRatio_TextChanged(object sender, EventArgs e)
        {  
        }

        private void borderlessButtonHelpOnCNV_Click(object sender, EventArgs e)
        {            
            // The help box is built and then shown with this form passed to ShowThis.
            QSCNVMessageBox cnvBox = new QSCNVMessageBox("", "MessageBox", MessageBoxButtons.OK, MessageBoxIcon.Information);
            cnvBox.ShowThis(this, "", "CNV Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is set in InitializeComponent and holds the tool tip, so its Dispose
            // releases that too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSAddExperimentForm));
            this.AddExperimentControlPanel = new System.Windows.Forms.Panel();
            this.borderlessButtonRemove = new BorderlessButton();
            this.buttonAddExperimentApply = new BorderlessButton();
            this.buttonAddExperimentCancel = new BorderlessButton();
            this.buttonAddExperimentOK = new BorderlessButton();
            this.richTextBoxReactionVolume = new System.Windows.Forms.RichTextBox();
            this.labelReactionVolume = new System.Windows.Forms.Label();
            this.richTextBoxDilutionFactor = new System.Windows.Forms.RichTextBox();
            this.labelTargetAssayNumber = new System.Windows.Forms.Label();
            this.labelDilutionFactor = new System.Windows.Forms.Label();
            this.richTextBoxTargetAssayNumber = new System.Windows.Forms.RichTextBox();
            this.labelFind = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.pictureBoxExperimentType = new System.Windows.Forms.PictureBox();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.colorPickerForeground = new ColorPicker();
            this.labelReferenceAssayNumber = new System.Windows.Forms.Label();
            this.richTextBoxReferenceAssayNumber = new System.Windows.Forms.RichTextBox();
            this.labelForegroundColor = new System.Windows.Forms.Label();
            this.buttonExperiment = new System.Windows.Forms.Button();
            this.colorPickerBackground = new ColorPicker();
            this.labelBackgroundColor = new System.Windows.Forms.Label();
            this.lableComments = new System.Windows.Forms.Label();
            this.richTextBoxComments = new System.Windows.Forms.RichTextBox();
            this.ExperimentControlTypePanel = new System.Windows.Forms.Panel();
            this.borderlessButtonHelpOnCNV = new BorderlessButton();
            this.labelTargetCopyNumber = new System.Windows.Forms.Label();
            this.richTextBoxTargetCopyNumber = new System.Windows.Forms.RichTextBox();
            this.ExperimentControlTypeRadioButton4 = new System.Windows.Forms.RadioButton();
            this.labelReferenceCopyNumber = new System.Windows.Forms.Label();
            this.richTextBoxReferenceCopyNumber = new System.Windows.Forms.RichTextBox();
            this.ExperimentControlTypeRadioButton3 = new System.Windows.Forms.RadioButton();
            this.ExperimentControlTypeRadioButton2 = new System.Windows.Forms.RadioButton();
            this.ExperimentControlTypeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.ExperimentControlTypeLabel = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.Label();
            this.ExperimentNameControlRichTextBox = new System.Windows.Forms.RichTextBox();
            this.toolTipQSAddExperiment = new System.Windows.Forms.ToolTip(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.AddExperimentControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExperimentType)).BeginInit();
            this.ExperimentControlTypePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddExperimentControlPanel
            // 
            this.AddExperimentControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.AddExperimentControlPanel.Controls.Add(this.borderlessButtonRemove);
            this.AddExperimentControlPanel.Controls.Add(this.buttonAddExperimentApply);
            this.AddExperimentControlPanel.Controls.Add(this.buttonAddExperimentCancel);
            this.AddExperimentControlPanel.Controls.Add(this.buttonAddExperimentOK);
            this.AddExperimentControlPanel.Controls.Add(this.richTextBoxReactionVolume);
            this.AddExperimentControlPanel.Controls.Add(this.labelReactionVolume);
            this.AddExperimentControlPanel.Controls.Add(this.richTextBoxDilutionFactor);
            this.AddExperimentControlPanel.Controls.Add(this.labelTargetAssayNumber);
            this.AddExperimentControlPanel.Controls.Add(this.labelDilutionFactor);
            this.AddExperimentControlPanel.Controls.Add(this.richTextBoxTargetAssayNumber);
            this.AddExperimentControlPanel.Controls.Add(this.labelFind);
            this.AddExperimentControlPanel.Controls.Add(this.listBox1);
            this.AddExperimentControlPanel.Controls.Add(this.pictureBoxExperimentType);
            this.AddExperimentControlPanel.Controls.Add(this.textBoxSearch);
            this.AddExperimentControlPanel.Controls.Add(this.colorPickerForeground);
            this.AddExperimentControlPanel.Controls.Add(this.labelReferenceAssayNumber);
            this.AddExperimentControlPanel.Controls.Add(this.richTextBoxReferenceAssayNumber);
            this.AddExperimentControlPanel.Controls.Add(this.labelForegroundColor);
            this.AddExperimentControlPanel.Controls.Add(this.buttonExperiment);
            this.AddExperimentControlPanel.Controls.Add(this.colorPickerBackground);
            this.AddExperimentControlPanel.Controls.Add(this.labelBackgroundColor);
            this.AddExperimentControlPanel.Controls.Add(this.lableComments);
            this.AddExperimentControlPanel.Controls.Add(this.richTextBoxComments);
            this.AddExperimentControlPanel.Controls.Add(this.ExperimentControlTypePanel);
            this.AddExperimentControlPanel.Controls.Add(this.name);
            this.AddExperimentControlPanel.Controls.Add(this.ExperimentNameControlRichTextBox);
            this.AddExperimentControlPanel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.AddExperimentControlPanel.Location = new System.Drawing.Point(0, 0);
            this.AddExperimentControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.AddExperimentControlPanel.Name = "AddExperimentControlPanel";
            this.AddExperimentControlPanel.Size = new System.Drawing.Size(444, 364);
            this.AddExperimentControlPanel.TabIndex = 0;
            this.AddExperimentControlPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.AddExperimentControlPanel_Paint);
            // 
            // borderlessButtonRemove
            // 
            this.borderlessButtonRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.borderlessButtonRemove.Enabled = false;
            this.borderlessButtonRemove.FlatAppearance.BorderSize = 0;
            this.borderlessButtonRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonRemove.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonRemove.Location = new System.Drawing.Point(25, 315);
            this.borderlessButtonRemove.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonRemove.Name = "borderlessButtonRemove";
            this.borderlessButtonRemove.Size = new System.Drawing.Size(62, 26);
            this.borderlessButtonRemove.TabIndex = 9;
            this.borderlessButtonRemove.Text = "Remove";
            this.toolTipQSAddExperiment.SetToolTip(this.borderlessButtonRemove, "Remove the currently displayed experiment");
            this.borderlessButtonRemove.UseVisualStyleBackColor = false;
            this.borderlessButtonRemove.Click += new System.EventHandler(this.borderlessButtonRemove_Click);
            // 
            // buttonAddExperimentApply
            // 
            this.buttonAddExperimentApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddExperimentApply.FlatAppearance.BorderSize = 0;
            this.buttonAddExperimentApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddExperimentApply.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonAddExperimentApply.Location = new System.Drawing.Point(87, 315);
            this.buttonAddExperimentApply.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddExperimentApply.Name = "buttonAddExperimentApply";
            this.buttonAddExperimentApply.Size = new System.Drawing.Size(62, 26);
            this.buttonAddExperimentApply.TabIndex = 3;
            this.buttonAddExperimentApply.Text = "Apply";
            this.toolTipQSAddExperiment.SetToolTip(this.buttonAddExperimentApply, "Either edit or add the current Experiment info to the experiment set");
            this.buttonAddExperimentApply.UseVisualStyleBackColor = false;
            this.buttonAddExperimentApply.Click += new System.EventHandler(this.buttonAddExperimentApply_Click);
            // 
            // buttonAddExperimentCancel
            // 
            this.buttonAddExperimentCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddExperimentCancel.FlatAppearance.BorderSize = 0;
            this.buttonAddExperimentCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddExperimentCancel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonAddExperimentCancel.Location = new System.Drawing.Point(211, 315);
            this.buttonAddExperimentCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddExperimentCancel.Name = "buttonAddExperimentCancel";
            this.buttonAddExperimentCancel.Size = new System.Drawing.Size(62, 26);
            this.buttonAddExperimentCancel.TabIndex = 5;
            this.buttonAddExperimentCancel.Text = "Cancel";
            this.toolTipQSAddExperiment.SetToolTip(this.buttonAddExperimentCancel, "Cancel changes made");
            this.buttonAddExperimentCancel.UseVisualStyleBackColor = false;
            this.buttonAddExperimentCancel.Click += new System.EventHandler(this.buttonAddExperimentCancel_Click);
            // 
            // buttonAddExperimentOK
            // 
            this.buttonAddExperimentOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddExperimentOK.FlatAppearance.BorderSize = 0;
            this.buttonAddExperimentOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddExperimentOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonAddExperimentOK.Location = new System.Drawing.Point(149, 315);
            this.buttonAddExperimentOK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddExperimentOK.Name = "buttonAddExperimentOK";
            this.buttonAddExperimentOK.Size = new System.Drawing.Size(62, 26);
            this.buttonAddExperimentOK.TabIndex = 4;
            this.buttonAddExperimentOK.Text = "OK";
            this.toolTipQSAddExperiment.SetToolTip(this.buttonAddExperimentOK, "Either edit or add the current Experiment info to the experiment set and close this window");
            this.buttonAddExperimentOK.UseVisualStyleBackColor = false;
            this.buttonAddExperimentOK.Click += new System.EventHandler(this.buttonAddExperimentOK_Click);
            // 
            // richTextBoxReactionVolume
            // 
            this.richTextBoxReactionVolume.Location = new System.Drawing.Point(107, 332);
            this.richTextBoxReactionVolume.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxReactionVolume.MaxLength = 5;
            this.richTextBoxReactionVolume.Multiline = false;
            this.richTextBoxReactionVolume.Name = "richTextBoxReactionVolume";
            this.richTextBoxReactionVolume.Size = new System.Drawing.Size(44, 21);
            this.richTextBoxReactionVolume.TabIndex = 35;
            this.richTextBoxReactionVolume.Text = "";
            this.richTextBoxReactionVolume.Visible = false;
            // 
            // labelReactionVolume
            // 
            this.labelReactionVolume.AutoSize = true;
            this.labelReactionVolume.ForeColor = System.Drawing.Color.Black;
            this.labelReactionVolume.Location = new System.Drawing.Point(3, 335);
            this.labelReactionVolume.Margin = new System.Windows.Forms.Padding(0);
            this.labelReactionVolume.Name = "labelReactionVolume";
            this.labelReactionVolume.Size = new System.Drawing.Size(105, 13);
            this.labelReactionVolume.TabIndex = 36;
            this.labelReactionVolume.Text = "Reaction Volume (μl)";
            this.labelReactionVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelReactionVolume, "Experiment name");
            this.labelReactionVolume.Visible = false;
            // 
            // richTextBoxDilutionFactor
            // 
            this.richTextBoxDilutionFactor.Location = new System.Drawing.Point(226, 332);
            this.richTextBoxDilutionFactor.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxDilutionFactor.MaxLength = 5;
            this.richTextBoxDilutionFactor.Multiline = false;
            this.richTextBoxDilutionFactor.Name = "richTextBoxDilutionFactor";
            this.richTextBoxDilutionFactor.Size = new System.Drawing.Size(47, 21);
            this.richTextBoxDilutionFactor.TabIndex = 38;
            this.richTextBoxDilutionFactor.Text = "";
            this.richTextBoxDilutionFactor.Visible = false;
            // 
            // labelTargetAssayNumber
            // 
            this.labelTargetAssayNumber.AutoSize = true;
            this.labelTargetAssayNumber.ForeColor = System.Drawing.Color.Black;
            this.labelTargetAssayNumber.Location = new System.Drawing.Point(150, 348);
            this.labelTargetAssayNumber.Margin = new System.Windows.Forms.Padding(0);
            this.labelTargetAssayNumber.Name = "labelTargetAssayNumber";
            this.labelTargetAssayNumber.Size = new System.Drawing.Size(94, 13);
            this.labelTargetAssayNumber.TabIndex = 32;
            this.labelTargetAssayNumber.Text = "Unknown Assay #";
            this.labelTargetAssayNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelTargetAssayNumber, "The expected number of target assay copies");
            this.labelTargetAssayNumber.Visible = false;
            // 
            // labelDilutionFactor
            // 
            this.labelDilutionFactor.AutoSize = true;
            this.labelDilutionFactor.ForeColor = System.Drawing.Color.Black;
            this.labelDilutionFactor.Location = new System.Drawing.Point(153, 335);
            this.labelDilutionFactor.Margin = new System.Windows.Forms.Padding(0);
            this.labelDilutionFactor.Name = "labelDilutionFactor";
            this.labelDilutionFactor.Size = new System.Drawing.Size(75, 13);
            this.labelDilutionFactor.TabIndex = 37;
            this.labelDilutionFactor.Text = "Dilution Factor";
            this.labelDilutionFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelDilutionFactor, "Experiment name");
            this.labelDilutionFactor.Visible = false;
            // 
            // richTextBoxTargetAssayNumber
            // 
            this.richTextBoxTargetAssayNumber.Location = new System.Drawing.Point(233, 344);
            this.richTextBoxTargetAssayNumber.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxTargetAssayNumber.MaxLength = 5;
            this.richTextBoxTargetAssayNumber.Multiline = false;
            this.richTextBoxTargetAssayNumber.Name = "richTextBoxTargetAssayNumber";
            this.richTextBoxTargetAssayNumber.Size = new System.Drawing.Size(44, 21);
            this.richTextBoxTargetAssayNumber.TabIndex = 31;
            this.richTextBoxTargetAssayNumber.Text = "";
            this.toolTipQSAddExperiment.SetToolTip(this.richTextBoxTargetAssayNumber, "The expected number of target assay copies");
            this.richTextBoxTargetAssayNumber.Visible = false;
            // 
            // labelFind
            // 
            this.labelFind.AutoSize = true;
            this.labelFind.ForeColor = System.Drawing.Color.Black;
            this.labelFind.Location = new System.Drawing.Point(251, 19);
            this.labelFind.Margin = new System.Windows.Forms.Padding(0);
            this.labelFind.Name = "labelFind";
            this.labelFind.Size = new System.Drawing.Size(30, 13);
            this.labelFind.TabIndex = 21;
            this.labelFind.Text = "Find:";
            this.labelFind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelFind, "Searches for the entered string in the list of experiment names");
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(283, 42);
            this.listBox1.Margin = new System.Windows.Forms.Padding(0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(152, 303);
            this.listBox1.TabIndex = 20;
            this.toolTipQSAddExperiment.SetToolTip(this.listBox1, "contains list of experiments that match above search string");
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // pictureBoxExperimentType
            // 
            this.pictureBoxExperimentType.BackColor = System.Drawing.Color.White;
            this.pictureBoxExperimentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxExperimentType.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxExperimentType.Image")));
            this.pictureBoxExperimentType.Location = new System.Drawing.Point(203, 18);
            this.pictureBoxExperimentType.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxExperimentType.Name = "pictureBoxExperimentType";
            this.pictureBoxExperimentType.Size = new System.Drawing.Size(15, 15);
            this.pictureBoxExperimentType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxExperimentType.TabIndex = 19;
            this.pictureBoxExperimentType.TabStop = false;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.ForeColor = System.Drawing.Color.Gray;
            this.textBoxSearch.Location = new System.Drawing.Point(284, 16);
            this.textBoxSearch.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(151, 20);
            this.textBoxSearch.TabIndex = 18;
            this.textBoxSearch.Text = "Search";
            this.toolTipQSAddExperiment.SetToolTip(this.textBoxSearch, "Type in here to find experiments with the characters you enter");
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // colorPickerForeground
            // 
            this.colorPickerForeground.BackColor = System.Drawing.Color.White;
            this.colorPickerForeground.Context = null;
            this.colorPickerForeground.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorPickerForeground.Location = new System.Drawing.Point(127, 285);
            this.colorPickerForeground.Margin = new System.Windows.Forms.Padding(0);
            this.colorPickerForeground.Name = "colorPickerForeground";
            this.colorPickerForeground.ReadOnly = false;
            this.colorPickerForeground.Size = new System.Drawing.Size(146, 20);
            this.colorPickerForeground.TabIndex = 15;
            this.colorPickerForeground.Text = "Black";
            this.colorPickerForeground.Value = System.Drawing.Color.Black;
            this.colorPickerForeground.TextChanged += new System.EventHandler(this.colorPickerForeground_TextChanged);
            // 
            // labelReferenceAssayNumber
            // 
            this.labelReferenceAssayNumber.AutoSize = true;
            this.labelReferenceAssayNumber.ForeColor = System.Drawing.Color.Black;
            this.labelReferenceAssayNumber.Location = new System.Drawing.Point(3, 348);
            this.labelReferenceAssayNumber.Margin = new System.Windows.Forms.Padding(0);
            this.labelReferenceAssayNumber.Name = "labelReferenceAssayNumber";
            this.labelReferenceAssayNumber.Size = new System.Drawing.Size(98, 13);
            this.labelReferenceAssayNumber.TabIndex = 25;
            this.labelReferenceAssayNumber.Text = "Reference Assay #";
            this.labelReferenceAssayNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelReferenceAssayNumber, "The expected number of reference assay copies");
            this.labelReferenceAssayNumber.Visible = false;
            // 
            // richTextBoxReferenceAssayNumber
            // 
            this.richTextBoxReferenceAssayNumber.Location = new System.Drawing.Point(101, 344);
            this.richTextBoxReferenceAssayNumber.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxReferenceAssayNumber.MaxLength = 5;
            this.richTextBoxReferenceAssayNumber.Multiline = false;
            this.richTextBoxReferenceAssayNumber.Name = "richTextBoxReferenceAssayNumber";
            this.richTextBoxReferenceAssayNumber.Size = new System.Drawing.Size(44, 21);
            this.richTextBoxReferenceAssayNumber.TabIndex = 24;
            this.richTextBoxReferenceAssayNumber.Text = "";
            this.toolTipQSAddExperiment.SetToolTip(this.richTextBoxReferenceAssayNumber, "The expected number of reference assay copies");
            this.richTextBoxReferenceAssayNumber.Visible = false;
            this.richTextBoxReferenceAssayNumber.TextChanged += new System.EventHandler(this.richTextBoxReferenceCopyNumberRatio_TextChanged);
            // 
            // labelForegroundColor
            // 
            this.labelForegroundColor.AutoSize = true;
            this.labelForegroundColor.ForeColor = System.Drawing.Color.Black;
            this.labelForegroundColor.Location = new System.Drawing.Point(17, 289);
            this.labelForegroundColor.Margin = new System.Windows.Forms.Padding(0);
            this.labelForegroundColor.Name = "labelForegroundColor";
            this.labelForegroundColor.Size = new System.Drawing.Size(88, 13);
            this.labelForegroundColor.TabIndex = 14;
            this.labelForegroundColor.Text = "Foreground Color";
            this.labelForegroundColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelForegroundColor, "Foreground color of the experiment image");
            // 
            // buttonExperiment
            // 
            this.buttonExperiment.BackColor = System.Drawing.Color.White;
            this.buttonExperiment.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExperiment.ForeColor = System.Drawing.Color.Black;
            this.buttonExperiment.Location = new System.Drawing.Point(221, 15);
            this.buttonExperiment.Margin = new System.Windows.Forms.Padding(0);
            this.buttonExperiment.Name = "buttonExperiment";
            this.buttonExperiment.Size = new System.Drawing.Size(20, 20);
            this.buttonExperiment.TabIndex = 13;
            this.buttonExperiment.Text = "A";
            this.buttonExperiment.UseVisualStyleBackColor = false;
            this.buttonExperiment.Visible = false;
            // 
            // colorPickerBackground
            // 
            this.colorPickerBackground.BackColor = System.Drawing.SystemColors.Window;
            this.colorPickerBackground.Context = null;
            this.colorPickerBackground.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorPickerBackground.Location = new System.Drawing.Point(127, 259);
            this.colorPickerBackground.Margin = new System.Windows.Forms.Padding(0);
            this.colorPickerBackground.Name = "colorPickerBackground";
            this.colorPickerBackground.ReadOnly = false;
            this.colorPickerBackground.Size = new System.Drawing.Size(146, 20);
            this.colorPickerBackground.TabIndex = 12;
            this.colorPickerBackground.Text = "White";
            this.colorPickerBackground.Value = System.Drawing.Color.White;
            this.colorPickerBackground.TextChanged += new System.EventHandler(this.colorPickerBackground_TextChanged);
            // 
            // labelBackgroundColor
            // 
            this.labelBackgroundColor.AutoSize = true;
            this.labelBackgroundColor.ForeColor = System.Drawing.Color.Black;
            this.labelBackgroundColor.Location = new System.Drawing.Point(17, 263);
            this.labelBackgroundColor.Margin = new System.Windows.Forms.Padding(0);
            this.labelBackgroundColor.Name = "labelBackgroundColor";
            this.labelBackgroundColor.Size = new System.Drawing.Size(92, 13);
            this.labelBackgroundColor.TabIndex = 10;
            this.labelBackgroundColor.Text = "Background Color";
            this.labelBackgroundColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelBackgroundColor, "Background color of the experiment image");
            // 
            // lableComments
            // 
            this.lableComments.AutoSize = true;
            this.lableComments.ForeColor = System.Drawing.Color.Black;
            this.lableComments.Location = new System.Drawing.Point(17, 196);
            this.lableComments.Margin = new System.Windows.Forms.Padding(0);
            this.lableComments.Name = "lableComments";
            this.lableComments.Size = new System.Drawing.Size(56, 13);
            this.lableComments.TabIndex = 7;
            this.lableComments.Text = "Comments";
            this.lableComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.lableComments, "Experiment comments");
            // 
            // richTextBoxComments
            // 
            this.richTextBoxComments.AcceptsTab = true;
            this.richTextBoxComments.Location = new System.Drawing.Point(77, 196);
            this.richTextBoxComments.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxComments.MaxLength = 255;
            this.richTextBoxComments.Name = "richTextBoxComments";
            this.richTextBoxComments.Size = new System.Drawing.Size(196, 57);
            this.richTextBoxComments.TabIndex = 6;
            this.richTextBoxComments.Text = "";
            this.toolTipQSAddExperiment.SetToolTip(this.richTextBoxComments, "Experiment comments");
            // 
            // ExperimentControlTypePanel
            // 
            this.ExperimentControlTypePanel.Controls.Add(this.borderlessButtonHelpOnCNV);
            this.ExperimentControlTypePanel.Controls.Add(this.labelTargetCopyNumber);
            this.ExperimentControlTypePanel.Controls.Add(this.richTextBoxTargetCopyNumber);
            this.ExperimentControlTypePanel.Controls.Add(this.ExperimentControlTypeRadioButton4);
            this.ExperimentControlTypePanel.Controls.Add(this.labelReferenceCopyNumber);
            this.ExperimentControlTypePanel.Controls.Add(this.richTextBoxReferenceCopyNumber);
            this.ExperimentControlTypePanel.Controls.Add(this.ExperimentControlTypeRadioButton3);
            this.ExperimentControlTypePanel.Controls.Add(this.ExperimentControlTypeRadioButton2);
            this.ExperimentControlTypePanel.Controls.Add(this.ExperimentControlTypeRadioButton1);
            this.ExperimentControlTypePanel.Controls.Add(this.ExperimentControlTypeLabel);
            this.ExperimentControlTypePanel.Location = new System.Drawing.Point(11, 51);
            this.ExperimentControlTypePanel.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentControlTypePanel.Name = "ExperimentControlTypePanel";
            this.ExperimentControlTypePanel.Size = new System.Drawing.Size(262, 133);
            this.ExperimentControlTypePanel.TabIndex = 2;
            // 
            // borderlessButtonHelpOnCNV
            // 
            this.borderlessButtonHelpOnCNV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.borderlessButtonHelpOnCNV.FlatAppearance.BorderSize = 0;
            this.borderlessButtonHelpOnCNV.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonHelpOnCNV.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonHelpOnCNV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonHelpOnCNV.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonHelpOnCNV.Location = new System.Drawing.Point(98, 103);
            this.borderlessButtonHelpOnCNV.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonHelpOnCNV.Name = "borderlessButtonHelpOnCNV";
            this.borderlessButtonHelpOnCNV.Size = new System.Drawing.Size(87, 26);
            this.borderlessButtonHelpOnCNV.TabIndex = 31;
            this.borderlessButtonHelpOnCNV.Text = "Help on CNV";
            this.toolTipQSAddExperiment.SetToolTip(this.borderlessButtonHelpOnCNV, "Information on CNV specific settings");
            this.borderlessButtonHelpOnCNV.UseVisualStyleBackColor = false;
            this.borderlessButtonHelpOnCNV.Visible = false;
            this.borderlessButtonHelpOnCNV.Click += new System.EventHandler(this.borderlessButtonHelpOnCNV_Click);
            // 
            // labelTargetCopyNumber
            // 
            this.labelTargetCopyNumber.ForeColor = System.Drawing.Color.Black;
            this.labelTargetCopyNumber.Location = new System.Drawing.Point(150, 68);
            this.labelTargetCopyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.labelTargetCopyNumber.Name = "labelTargetCopyNumber";
            this.labelTargetCopyNumber.Size = new System.Drawing.Size(65, 34);
            this.labelTargetCopyNumber.TabIndex = 30;
            this.labelTargetCopyNumber.Text = "Unknown Copies";
            this.labelTargetCopyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelTargetCopyNumber, "The expected number of target genome copies");
            this.labelTargetCopyNumber.Visible = false;
            // 
            // richTextBoxTargetCopyNumber
            // 
            this.richTextBoxTargetCopyNumber.Location = new System.Drawing.Point(215, 75);
            this.richTextBoxTargetCopyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxTargetCopyNumber.MaxLength = 5;
            this.richTextBoxTargetCopyNumber.Multiline = false;
            this.richTextBoxTargetCopyNumber.Name = "richTextBoxTargetCopyNumber";
            this.richTextBoxTargetCopyNumber.Size = new System.Drawing.Size(44, 21);
            this.richTextBoxTargetCopyNumber.TabIndex = 29;
            this.richTextBoxTargetCopyNumber.Text = "";
            this.toolTipQSAddExperiment.SetToolTip(this.richTextBoxTargetCopyNumber, "The expected number of target genome copies");
            this.richTextBoxTargetCopyNumber.Visible = false;
            // 
            // ExperimentControlTypeRadioButton4
            // 
            this.ExperimentControlTypeRadioButton4.AutoSize = true;
            this.ExperimentControlTypeRadioButton4.ForeColor = System.Drawing.Color.Black;
            this.ExperimentControlTypeRadioButton4.Location = new System.Drawing.Point(1, 116);
            this.ExperimentControlTypeRadioButton4.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentControlTypeRadioButton4.Name = "ExperimentControlTypeRadioButton4";
            this.ExperimentControlTypeRadioButton4.Size = new System.Drawing.Size(97, 17);
            this.ExperimentControlTypeRadioButton4.TabIndex = 23;
            this.ExperimentControlTypeRadioButton4.Text = "Percentage (%)";
            this.ExperimentControlTypeRadioButton4.UseVisualStyleBackColor = true;
            this.ExperimentControlTypeRadioButton4.CheckedChanged += new System.EventHandler(this.ExperimentControlTypeRadioButton4_CheckedChanged);
            // 
            // labelReferenceCopyNumber
            // 
            this.labelReferenceCopyNumber.ForeColor = System.Drawing.Color.Black;
            this.labelReferenceCopyNumber.Location = new System.Drawing.Point(32, 66);
            this.labelReferenceCopyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.labelReferenceCopyNumber.Name = "labelReferenceCopyNumber";
            this.labelReferenceCopyNumber.Size = new System.Drawing.Size(61, 38);
            this.labelReferenceCopyNumber.TabIndex = 22;
            this.labelReferenceCopyNumber.Text = "Reference Copies";
            this.labelReferenceCopyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.labelReferenceCopyNumber, "The expected number of reference genome copies");
            this.labelReferenceCopyNumber.Visible = false;
            // 
            // richTextBoxReferenceCopyNumber
            // 
            this.richTextBoxReferenceCopyNumber.Location = new System.Drawing.Point(97, 75);
            this.richTextBoxReferenceCopyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxReferenceCopyNumber.MaxLength = 5;
            this.richTextBoxReferenceCopyNumber.Multiline = false;
            this.richTextBoxReferenceCopyNumber.Name = "richTextBoxReferenceCopyNumber";
            this.richTextBoxReferenceCopyNumber.Size = new System.Drawing.Size(44, 21);
            this.richTextBoxReferenceCopyNumber.TabIndex = 22;
            this.richTextBoxReferenceCopyNumber.Text = "";
            this.toolTipQSAddExperiment.SetToolTip(this.richTextBoxReferenceCopyNumber, "The expected number of reference genome copies");
            this.richTextBoxReferenceCopyNumber.Visible = false;
            this.richTextBoxReferenceCopyNumber.TextChanged += new System.EventHandler(this.richTextBoxReferenceCopyNumber_TextChanged);
            // 
            // ExperimentControlTypeRadioButton3
            // 
            this.ExperimentControlTypeRadioButton3.AutoSize = true;
            this.ExperimentControlTypeRadioButton3.ForeColor = System.Drawing.Color.Black;
            this.ExperimentControlTypeRadioButton3.Location = new System.Drawing.Point(39, 26);
            this.ExperimentControlTypeRadioButton3.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentControlTypeRadioButton3.Name = "ExperimentControlTypeRadioButton3";
            this.ExperimentControlTypeRadioButton3.Size = new System.Drawing.Size(160, 17);
            this.ExperimentControlTypeRadioButton3.TabIndex = 3;
            this.ExperimentControlTypeRadioButton3.Text = "Rare Event Detection (RED)";
            this.ExperimentControlTypeRadioButton3.UseVisualStyleBackColor = true;
            this.ExperimentControlTypeRadioButton3.CheckedChanged += new System.EventHandler(this.ExperimentControlTypeRadioButton3_CheckedChanged);
            // 
            // ExperimentControlTypeRadioButton2
            // 
            this.ExperimentControlTypeRadioButton2.AutoSize = true;
            this.ExperimentControlTypeRadioButton2.ForeColor = System.Drawing.Color.Black;
            this.ExperimentControlTypeRadioButton2.Location = new System.Drawing.Point(39, 50);
            this.ExperimentControlTypeRadioButton2.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentControlTypeRadioButton2.Name = "ExperimentControlTypeRadioButton2";
            this.ExperimentControlTypeRadioButton2.Size = new System.Drawing.Size(164, 17);
            this.ExperimentControlTypeRadioButton2.TabIndex = 2;
            this.ExperimentControlTypeRadioButton2.Text = "Copy Number Variation (CNV)";
            this.ExperimentControlTypeRadioButton2.UseVisualStyleBackColor = true;
            this.ExperimentControlTypeRadioButton2.CheckedChanged += new System.EventHandler(this.ExperimentControlTypeRadioButton2_CheckedChanged);
            // 
            // ExperimentControlTypeRadioButton1
            // 
            this.ExperimentControlTypeRadioButton1.AutoSize = true;
            this.ExperimentControlTypeRadioButton1.Checked = true;
            this.ExperimentControlTypeRadioButton1.ForeColor = System.Drawing.Color.Black;
            this.ExperimentControlTypeRadioButton1.Location = new System.Drawing.Point(39, 2);
            this.ExperimentControlTypeRadioButton1.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentControlTypeRadioButton1.Name = "ExperimentControlTypeRadioButton1";
            this.ExperimentControlTypeRadioButton1.Size = new System.Drawing.Size(164, 17);
            this.ExperimentControlTypeRadioButton1.TabIndex = 1;
            this.ExperimentControlTypeRadioButton1.TabStop = true;
            this.ExperimentControlTypeRadioButton1.Text = "Absolute Quantification (ABS)";
            this.ExperimentControlTypeRadioButton1.UseVisualStyleBackColor = true;
            this.ExperimentControlTypeRadioButton1.CheckedChanged += new System.EventHandler(this.ExperimentControlTypeRadioButton1_CheckedChanged);
            // 
            // ExperimentControlTypeLabel
            // 
            this.ExperimentControlTypeLabel.AutoSize = true;
            this.ExperimentControlTypeLabel.ForeColor = System.Drawing.Color.Black;
            this.ExperimentControlTypeLabel.Location = new System.Drawing.Point(3, 4);
            this.ExperimentControlTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentControlTypeLabel.Name = "ExperimentControlTypeLabel";
            this.ExperimentControlTypeLabel.Size = new System.Drawing.Size(31, 13);
            this.ExperimentControlTypeLabel.TabIndex = 0;
            this.ExperimentControlTypeLabel.Text = "Type";
            this.ExperimentControlTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.ExperimentControlTypeLabel, "Experiment Type");
            // 
            // name
            // 
            this.name.AutoSize = true;
            this.name.ForeColor = System.Drawing.Color.Black;
            this.name.Location = new System.Drawing.Point(3, 18);
            this.name.Margin = new System.Windows.Forms.Padding(0);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(35, 13);
            this.name.TabIndex = 0;
            this.name.Text = "Name";
            this.name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipQSAddExperiment.SetToolTip(this.name, "Experiment name");
            // 
            // ExperimentNameControlRichTextBox
            // 
            this.ExperimentNameControlRichTextBox.Location = new System.Drawing.Point(43, 12);
            this.ExperimentNameControlRichTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentNameControlRichTextBox.MaxLength = 255;
            this.ExperimentNameControlRichTextBox.Multiline = false;
            this.ExperimentNameControlRichTextBox.Name = "ExperimentNameControlRichTextBox";
            this.ExperimentNameControlRichTextBox.Size = new System.Drawing.Size(153, 26);
            this.ExperimentNameControlRichTextBox.TabIndex = 1;
            this.ExperimentNameControlRichTextBox.Text = "";
            this.ExperimentNameControlRichTextBox.TextChanged += new System.EventHandler(this.ExperimentNameControlRichTextBox_TextChanged_1);
            // 
            // QSAddExperimentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(447, 367);
            this.Controls.Add(this.AddExperimentControlPanel);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(149, 39);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSAddExperimentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "QSAddExperimentForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QSAddExperimentForm_Paint);
            this.AddExperimentControlPanel.ResumeLayout(false);
            this.AddExperimentControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExperimentType)).EndInit();
            this.ExperimentControlTypePanel.ResumeLayout(false);
            this.ExperimentControlTypePanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// These read-only properties return the controls themselves, so callers can change the
        /// contents and state of each control directly.
        /// </summary>
        public ListBox ListBox1
        {
            get { return listBox1; }
        }

        public TextBox TextBoxSearch
        {
            get { return textBoxSearch; }
        }

        /// <summary>
        /// UpdateExperimentImage replaces this control's image whenever the type or a colour
        /// changes, so an image set through this property lasts only until the next such change.
        /// </summary>
        public PictureBox PictureBoxExperimentType
        {
            get { return pictureBoxExperimentType; }
        }

        /// <summary>
        /// Setting Value on either picker from outside goes through the same known-colour matching
        /// and image rebuild as a user edit, provided the picker raises TextChanged.
        /// </summary>
        public ColorPicker ColorPickerBackground
        {
            get { return colorPickerBackground; }
        }

        public ColorPicker ColorPickerForeground
        {
            get { return colorPickerForeground; }
        }

        /// <summary>
        /// The button is never shown. Its Text is the letter UpdateExperimentImage uses when it
        /// rebuilds the image.
        /// </summary>
        public Button ButtonExperiment
        {
            get { return buttonExperiment; }
        }
	}
}
