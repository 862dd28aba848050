/*
 * Draws one well of a plate as a small coloured tile and keeps the tile's look in step with a Well
 * object. The label constructor parses the well label into a plate position and builds a fresh
 * Well for it. select and deselect then read that Well's two assay types and experiment name, and
 * from them choose the panel shade, whether the control is enabled, which icons are visible, and
 * whether the FAM and VIC icons come from the full-strength or the faded image lists on
 * MainForm.QSMainForm. The properties mostly pass label text through. SaveRawData writes to both a
 * label and the Well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace ZenraBex
{
    /// <summary>
    /// One tile of the plate view for a single well. It shows FAM and VIC target icons and colours
    /// itself by which of the two channels are in use.
    /// </summary>
    public class QSMiniWellInfoCtrl : UserControl
    {
        public System.Drawing.Color BorderColor = Color.Transparent;
        /// <summary>
        /// Holds 1-based (row, column) from ConvertToRowColumn, or (-1, -1) for a bad label. The
        /// parameterless constructor leaves it at (0, 0), which that method never returns.
        /// </summary>
        public Point position;
        /// <summary>
        /// Holds the state that select or deselect last applied. Both methods compare against it,
        /// so dirtySelection and w.Selected change only on a real transition.
        /// </summary>
        public Boolean selected;
        /// <summary>
        /// select puts this image in the experiment icon. It is null until a caller assigns it, and
        /// passing null to SetImage clears the icon.
        /// </summary>
        public Bitmap SelectedExperimentImage;
        /// <summary>
        /// deselect puts this image in the experiment icon. Like the selected image, it is null
        /// until assigned.
        /// </summary>
        public Bitmap DeselectedExperimentImage;
        /// <summary>
        /// Set whenever the selected state actually changes. Nothing in this class clears it.
        /// </summary>
        public Boolean dirtySelection;

        public Boolean dirty;
        public Boolean Merged;

        /// <summary>
        /// Only the parameterless constructor sets this. The label constructor leaves it null.
        /// </summary>
        public System.Drawing.Pen BorderPen;

        /// <summary>
        /// select, deselect and the image methods all read this Well, so it must be set before they
        /// are called.
        /// </summary>
        public Well w = new Well();


        /// <summary>
        /// Expects a plate label such as "A1". An empty string throws inside ConvertToRowColumn. A
        /// label outside the plate still builds a tile, with position (-1, -1), and the raw label
        /// is still passed into the Well.
        /// </summary>
        public QSMiniWellInfoCtrl(string well)
        {
            // Must run before the scaling below, because the scaling reads the heights and fonts
            // of the labels that InitializeComponent creates.
            InitializeComponent();

            // Draws through an off-screen buffer so the repeated recolouring done by select and
            // deselect does not flicker.
            this.DoubleBuffered = true;

            position = ConvertToRowColumn(well);

            // This local Well is built from the label and then replaces the default Well created
            // by the field initializer.
            Well w = new Well(well, null, null, "", null, "", "Absolute Quantification", "", "", true, false, 0, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, 0, 0, 0, 0, 0, true, true, true, true, false, false, false, false, true, false, 2, 1, 1, 1, 20, 1, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, 0, false, false, false, false, 2, "", "", (float).85, 0, 2147483663, 0);
            this.w = w;

            // Heights are truncated to whole pixels after scaling, so a 12 px label at a ratio of
            // 1.3 becomes 15 px, not 15.6.
            labelSampleName.Height = (int)(MainForm.scaleRatioY * labelSampleName.Height);
            labelFAM.Height = (int)(MainForm.scaleRatioY * labelFAM.Height);
            labelVIC.Height = (int)(MainForm.scaleRatioY * labelVIC.Height);
            labelExperimentName.Height = (int)(MainForm.scaleRatioY * labelExperimentName.Height);
            labelFAMConcentrationValue.Height = (int)(MainForm.scaleRatioY * labelFAMConcentrationValue.Height);
            labelVICConcentrationValue.Height = (int)(MainForm.scaleRatioY * labelVICConcentrationValue.Height);

            // Each font goes through MainForm.SetFont with the same vertical ratio used for the
            // heights, so text and label size scale together. labelWellType is missing from both
            // lists and keeps its designer height and font.
            labelSampleName.Font = MainForm.SetFont(MainForm.scaleRatioY, labelSampleName.Font);
            labelFAM.Font = MainForm.SetFont(MainForm.scaleRatioY, labelFAM.Font);
            labelVIC.Font = MainForm.SetFont(MainForm.scaleRatioY, labelVIC.Font);
            labelExperimentName.Font = MainForm.SetFont(MainForm.scaleRatioY, labelExperimentName.Font);
            labelFAMConcentrationValue.Font = MainForm.SetFont(MainForm.scaleRatioY, labelFAMConcentrationValue.Font);
            labelVICConcentrationValue.Font = MainForm.SetFont(MainForm.scaleRatioY, labelVICConcentrationValue.Font);
        }

        /// <summary>
        /// Used where no label is known. w keeps the default Well from the field initializer, and
        /// the labels keep their designer heights and fonts because no MainForm scaling is applied.
        /// </summary>
        public QSMiniWellInfoCtrl()
        {
            BorderPen = System.Drawing.Pens.Transparent;
            InitializeComponent();

            this.DoubleBuffered = true;
        }




        #region Class Methods

        /// <summary>
        /// Applies the selected look: it records the state, draws a single border, shades the tile
        /// by which channels are in use, shows both channel icons and swaps in full-strength icons.
        /// It indexes w.AssayType at 0 and 1, so that array needs at least two entries.
        /// </summary>
        public void select()
        {
            // dirtySelection is raised only on a real change, so calling select twice marks it
            // once.
            if (!selected)
            {
                selected = true;
                dirtySelection = true;
                w.Selected = true;
            }
            if (BorderStyle != BorderStyle.FixedSingle)
            {
                BorderStyle = BorderStyle.FixedSingle;
            }
            // The control is disabled first and re-enabled only in a branch where at least one
            // channel is in use.
            Enabled = false;

            Color ColorToUse;
            // AssayType[0] drives the FAM icon and AssayType[1] the VIC icon. Both are used, FAM
            // only, and VIC only each get their own shade. A well with neither channel in use
            // stays white and stays disabled.
            if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
            {
                ColorToUse = Color.MediumAquamarine;
                Enabled = true;
            }
            else if (w.AssayType[0] != Well.Type_NotUsed)
            {
                // Reached only when VIC is not in use. For example, FAM Unknown with VIC NotUsed
                // gives SteelBlue.
                ColorToUse = Color.SteelBlue;
                Enabled = true;
            }
            else if (w.AssayType[1] != Well.Type_NotUsed)
            {
                ColorToUse = Color.DarkSeaGreen;
                Enabled = true;
            }
            else
            {
                ColorToUse = Color.White;
            }

            // Both channel icons are shown even when a channel is not in use. That channel then
            // gets image 0, the not-used icon, from SetSelectedImages.
            if (!FAMPictureBox.Visible)
            {
                FAMPictureBox.Visible = true;
            }
            if (!VICPictureBox.Visible)
            {
                VICPictureBox.Visible = true;
            }
            // The icon follows the Well's own experiment name, not the ExperimentName label text,
            // which can differ.
            if (w.ExperimentName != null && w.ExperimentName != "")
            {
                if (!ExperimentPictureBox.Visible)
                {
                    ExperimentPictureBox.Visible = true;
                }
            }
            else
            {
                ExperimentPictureBox.Visible = false;
            }

            setLabelForegroundColors(Color.Black);

            setLabelBackgroundColors(ColorToUse);

            // Selected state uses the full-strength image lists, and deselect uses the faded ones.
            SetSelectedImages();
            // When SelectedExperimentImage is null, this clears the experiment icon even if the
            // branch above has just made it visible.
            SetImage(ExperimentPictureBox, SelectedExperimentImage);
        }

        /// <summary>
        /// Applies the unselected look. The steps match select but run in a different order: icon
        /// visibility first, then border and shade, then faded icons.
        /// </summary>
        public void deselect()
        {
            if (selected)
            {
                selected = false;
                dirtySelection = true;
                w.Selected = false;
            }
            // SelectedPos is cleared on every call, even when the well was not selected.
            w.SelectedPos = 0;
            if (!FAMPictureBox.Visible)
            {
                FAMPictureBox.Visible = true;
            }
            if (!VICPictureBox.Visible)
            {
                VICPictureBox.Visible = true;
            }
            if (w.ExperimentName != null && w.ExperimentName != "")
            {
                if (!ExperimentPictureBox.Visible)
                {
                    ExperimentPictureBox.Visible = true;
                }
            }
            else
            {
                // Checks visibility before hiding, whereas select hides without checking. The end
                // state is the same.
                if (ExperimentPictureBox.Visible)
                {
                    ExperimentPictureBox.Visible = false;
                }
            }
            // Assigned without the guard that select uses, so the border is written on every call.
            BorderStyle = BorderStyle.FixedSingle;
            Enabled = false;

            Color ColorToUse;
            // Same channel rules as select, with lighter shades so a selected well stands out from
            // a deselected one.
            if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
            {
                // For example, FAM Unknown with VIC Reference gives Aquamarine, the lighter
                // partner of the MediumAquamarine that select would use.
                ColorToUse = Color.Aquamarine;
                Enabled = true;
            }
            else if (w.AssayType[0] != Well.Type_NotUsed)
            {
                ColorToUse = Color.LightSkyBlue;
                Enabled = true;
            }
            else if (w.AssayType[1] != Well.Type_NotUsed)
            {
                ColorToUse = Color.LightGreen;
                Enabled = true;
            }
            else
            {
                ColorToUse = Color.White;
            }


            setLabelForegroundColors(Color.Black);

            setLabelBackgroundColors(ColorToUse);

            // Faded icons go with the lighter shades. Calling select afterwards swaps both channel
            // icons back to the full-strength lists.
            SetDeselectedImages();
            SetImage(ExperimentPictureBox, DeselectedExperimentImage);
        }

        /// <summary>
        /// Assigns only when the reference differs, so repeated select or deselect calls skip a
        /// redundant image assignment and the repaint it causes.
        /// </summary>
        public void SetImage(PictureBox dest, Image src)
        {
            // Compares references, not pixels, so a different Image object holding the same
            // picture is still assigned.
            if (dest.Image != src)
            {
                dest.Image = src;
            }
        }

        /// <summary>
        /// Both image lists must hold at least seven images in this order: 0 not used, 1 unknown, 2
        /// reference, 3 positive control, 4 negative control, 5 blank and 6 NTC. An assay type
        /// outside these leaves the current icon in place.
        /// </summary>
        public void SetDeselectedImages()
        {
            // The comparisons run in a different order from the image indices. Each type maps to
            // one fixed index, so the order does not change the result as long as the Well.Type_
            // constants are distinct.
            if (w.AssayType[0] == Well.Type_Reference)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageListFaded.Images[2]);
            }
            else if (w.AssayType[0] == Well.Type_Blank)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageListFaded.Images[5]);
            }
            else if (w.AssayType[0] == Well.Type_Unknown)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageListFaded.Images[1]);
            }
            else if (w.AssayType[0] == Well.Type_PositiveControl)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageListFaded.Images[3]);
            }
            else if (w.AssayType[0] == Well.Type_NegativeControl)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageListFaded.Images[4]);
            }
            else if (w.AssayType[0] == Well.Type_NotUsed)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageListFaded.Images[0]);
            }
            else if (w.AssayType[0] == Well.Type_NTC)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageListFaded.Images[6]);
            }

            // VIC uses the same index table against its own faded list, so the FAM and VIC lists
            // must keep the same slot order.
            if (w.AssayType[1] == Well.Type_Reference)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageListFaded.Images[2]);
            }
            else if (w.AssayType[1] == Well.Type_Blank)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageListFaded.Images[5]);
            }
            else if (w.AssayType[1] == Well.Type_Unknown)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageListFaded.Images[1]);
            }
            else if (w.AssayType[1] == Well.Type_PositiveControl)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageListFaded.Images[3]);
            }
            else if (w.AssayType[1] == Well.Type_NegativeControl)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageListFaded.Images[4]);
            }
            else if (w.AssayType[1] == Well.Type_NotUsed)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageListFaded.Images[0]);
            }
            else if (w.AssayType[1] == Well.Type_NTC)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageListFaded.Images[6]);
            }
        }
        /// <summary>
        /// Uses the same type-to-index mapping as SetDeselectedImages, but reads the full-strength
        /// FAMTargetImageList and VICTargetImageList, which need the same seven-slot order as their
        /// faded pairs. select calls it just before setting the experiment icon.
        /// </summary>
        public void SetSelectedImages()
        {
            if (w.AssayType[0] == Well.Type_Reference)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageList.Images[2]);
            }
            else if (w.AssayType[0] == Well.Type_Blank)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageList.Images[5]);
            }
            else if (w.AssayType[0] == Well.Type_Unknown)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageList.Images[1]);
            }
            else if (w.AssayType[0] == Well.Type_PositiveControl)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageList.Images[3]);
            }
            else if (w.AssayType[0] == Well.Type_NegativeControl)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageList.Images[4]);
            }
            else if (w.AssayType[0] == Well.Type_NotUsed)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageList.Images[0]);
            }
            else if (w.AssayType[0] == Well.Type_NTC)
            {
                SetImage(FAMPictureBox, MainForm.QSMainForm.FAMTargetImageList.Images[6]);
            }

            if (w.AssayType[1] == Well.Type_Reference)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageList.Images[2]);
            }
            else if (w.AssayType[1] == Well.Type_Blank)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageList.Images[5]);
            }
            else if (w.AssayType[1] == Well.Type_Unknown)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageList.Images[1]);
            }
            else if (w.AssayType[1] == Well.Type_PositiveControl)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageList.Images[3]);
            }
            else if (w.AssayType[1] == Well.Type_NegativeControl)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageList.Images[4]);
            }
            else if (w.AssayType[1] == Well.Type_NotUsed)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageList.Images[0]);
            }
            else if (w.AssayType[1] == Well.Type_NTC)
            {
                SetImage(VICPictureBox, MainForm.QSMainForm.VICTargetImageList.Images[6]);
            }
        }

        /// <summary>
        /// The panel colour stands in for all the labels. If one label is recoloured elsewhere, it
        /// is not corrected while the panel already has the new colour.
        /// </summary>
        public void setLabelBackgroundColors(System.Drawing.Color newColor) {
            if (ExperimentWellPanel.BackColor != newColor)
            {
                // Only the panel and the labels are recoloured. The three picture boxes keep their
                // designer white background, so each icon sits on a white square inside a shaded
                // tile.
                ExperimentWellPanel.BackColor = newColor;
                labelVICConcentrationValue.BackColor = newColor;
                labelFAMConcentrationValue.BackColor = newColor;
                labelExperimentName.BackColor = newColor;
                labelSampleName.BackColor = newColor;
                labelWellType.BackColor = newColor;
                labelFAM.BackColor = newColor;
                labelVIC.BackColor = newColor;
            }
        }

        /// <summary>
        /// Unlike the background method, this leaves the panel's own ForeColor as it is.
        /// </summary>
        public void setLabelForegroundColors(System.Drawing.Color newColor)
        {
            // labelVICConcentrationValue stands in for all the labels listed below, so they stay
            // in step only if their foreground is changed through this method.
            if (labelVICConcentrationValue.ForeColor != newColor)
            {
                labelVICConcentrationValue.ForeColor = newColor;
                labelFAMConcentrationValue.ForeColor = newColor;
                labelExperimentName.ForeColor = newColor;
                labelSampleName.ForeColor = newColor;
                labelWellType.ForeColor = newColor;
                labelFAM.ForeColor = newColor;
                labelVIC.ForeColor = newColor;
            }
        }
        #endregion

        /// <summary>
        /// Parses a plate label into a 1-based (row, column) point for an 8 x 12 plate. Rows are A
        /// to H in either case and columns 1 to 12, so "B7" gives (2, 7) and "h12" gives (8, 12).
        /// Any label outside that range gives (-1, -1).
        /// </summary>
        public static Point ConvertToRowColumn(string FixedLabel)
        {
            // An empty label throws here, before any range check, because there is no first
            // character to read.
            char rowLetter = char.ToUpper(FixedLabel[0]);

            // Upper-casing first makes "b7" and "B7" map to the same row. Anything before 'A' or
            // after 'H', such as a digit or 'I', stops here.
            if ((rowLetter < 'A') || (rowLetter > 'H'))
            {
                return new Point(-1, -1);
            }
            // 'A' gives 0 here and 'H' gives 7; the return adds one to each.
            int row = rowLetter - 'A';
            int column;

            try
            {
                // A bare letter such as "B" leaves an empty string, which fails to parse and falls
                // through to (-1, -1) like any non-numeric text.
                column = System.Convert.ToInt32(FixedLabel.Substring(1));
            }
            catch
            {
                // Catching every exception also covers a digit string too large for an int, which
                // ends as (-1, -1) rather than throwing.
                return new Point(-1, -1);
            }


            // "B0" and "B13" parse but are rejected here. Convert.ToInt32 accepts a leading zero,
            // so "A07" passes as column 7 and gives (1, 7).
            if ((column < 1) || (column > 12))
            {
                return new Point(-1, -1);
            }


            // Row is shifted to 1-based to match the column, so 'A' is row 1 and not row 0.
            return new Point(row + 1, column);
        }

        /// <summary>
        /// Exposes the inner panel, which fills the whole tile and holds every label and icon.
        /// </summary>
        public Panel experimentWellPanel()
        {
            return ExperimentWellPanel;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel ExperimentWellPanel;
        private PictureBox pictureBoxVICTargetType;
        private Label labelWellType;
        private Label labelFAM;
        private Label labelVIC;
        private PictureBox pictureBoxFAMTargetType;
        private Label labelSampleName;
        private Label labelFAMConcentrationValue;
        private Label labelVICConcentrationValue;
        private Label labelExperimentName;
        private ToolTip toolTipQSWellEditorForm;
        private PictureBox pictureBoxExperimentType;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the tooltip registered with it in
            // InitializeComponent. The child controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds one panel that fills the 43 x 23 tile, with three 14-pixel icons along the top at
        /// x 0, 13 and 26. Every label and icon starts hidden, and several labels sit beyond the
        /// 43-pixel width. The panel itself starts disabled and white.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ExperimentWellPanel = new System.Windows.Forms.Panel();
            this.pictureBoxExperimentType = new System.Windows.Forms.PictureBox();
            this.labelSampleName = new System.Windows.Forms.Label();
            this.labelVICConcentrationValue = new System.Windows.Forms.Label();
            this.labelFAMConcentrationValue = new System.Windows.Forms.Label();
            this.labelExperimentName = new System.Windows.Forms.Label();
            this.labelWellType = new System.Windows.Forms.Label();
            this.labelFAM = new System.Windows.Forms.Label();
            this.labelVIC = new System.Windows.Forms.Label();
            this.pictureBoxFAMTargetType = new System.Windows.Forms.PictureBox();
            this.pictureBoxVICTargetType = new System.Windows.Forms.PictureBox();
            this.toolTipQSWellEditorForm = new System.Windows.Forms.ToolTip(this.components);
            this.ExperimentWellPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExperimentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFAMTargetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVICTargetType)).BeginInit();
            this.SuspendLayout();
            // 
            // ExperimentWellPanel
            // 
            this.ExperimentWellPanel.BackColor = System.Drawing.Color.White;
            this.ExperimentWellPanel.Controls.Add(this.pictureBoxExperimentType);
            this.ExperimentWellPanel.Controls.Add(this.labelSampleName);
            this.ExperimentWellPanel.Controls.Add(this.labelVICConcentrationValue);
            this.ExperimentWellPanel.Controls.Add(this.labelFAMConcentrationValue);
            this.ExperimentWellPanel.Controls.Add(this.labelExperimentName);
            this.ExperimentWellPanel.Controls.Add(this.labelWellType);
            this.ExperimentWellPanel.Controls.Add(this.labelFAM);
            this.ExperimentWellPanel.Controls.Add(this.labelVIC);
            this.ExperimentWellPanel.Controls.Add(this.pictureBoxFAMTargetType);
            this.ExperimentWellPanel.Controls.Add(this.pictureBoxVICTargetType);
            this.ExperimentWellPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExperimentWellPanel.Enabled = false;
            this.ExperimentWellPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExperimentWellPanel.ForeColor = System.Drawing.Color.Black;
            this.ExperimentWellPanel.Location = new System.Drawing.Point(0, 0);
            this.ExperimentWellPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ExperimentWellPanel.Name = "ExperimentWellPanel";
            this.ExperimentWellPanel.Size = new System.Drawing.Size(43, 23);
            this.ExperimentWellPanel.TabIndex = 1;
            // 
            // pictureBoxExperimentType
            // 
            this.pictureBoxExperimentType.BackColor = System.Drawing.Color.White;
            this.pictureBoxExperimentType.Location = new System.Drawing.Point(0, 3);
            this.pictureBoxExperimentType.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxExperimentType.Name = "pictureBoxExperimentType";
            this.pictureBoxExperimentType.Size = new System.Drawing.Size(14, 14);
            this.pictureBoxExperimentType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxExperimentType.TabIndex = 14;
            this.pictureBoxExperimentType.TabStop = false;
            this.pictureBoxExperimentType.Visible = false;
            // 
            // labelSampleName
            // 
            this.labelSampleName.BackColor = System.Drawing.Color.White;
            this.labelSampleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSampleName.ForeColor = System.Drawing.Color.Black;
            this.labelSampleName.Location = new System.Drawing.Point(13, 39);
            this.labelSampleName.Margin = new System.Windows.Forms.Padding(0);
            this.labelSampleName.Name = "labelSampleName";
            this.labelSampleName.Size = new System.Drawing.Size(67, 22);
            this.labelSampleName.TabIndex = 6;
            this.labelSampleName.Text = "sample";
            this.labelSampleName.Visible = false;
            // 
            // labelVICConcentrationValue
            // 
            this.labelVICConcentrationValue.BackColor = System.Drawing.Color.White;
            this.labelVICConcentrationValue.ForeColor = System.Drawing.Color.Black;
            this.labelVICConcentrationValue.Location = new System.Drawing.Point(150, 14);
            this.labelVICConcentrationValue.Margin = new System.Windows.Forms.Padding(0);
            this.labelVICConcentrationValue.Name = "labelVICConcentrationValue";
            this.labelVICConcentrationValue.Size = new System.Drawing.Size(30, 12);
            this.labelVICConcentrationValue.TabIndex = 10;
            this.labelVICConcentrationValue.Text = "000.0";
            this.labelVICConcentrationValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVICConcentrationValue.UseCompatibleTextRendering = true;
            this.labelVICConcentrationValue.Visible = false;
            // 
            // labelFAMConcentrationValue
            // 
            this.labelFAMConcentrationValue.BackColor = System.Drawing.Color.White;
            this.labelFAMConcentrationValue.ForeColor = System.Drawing.Color.Black;
            this.labelFAMConcentrationValue.Location = new System.Drawing.Point(117, 14);
            this.labelFAMConcentrationValue.Name = "labelFAMConcentrationValue";
            this.labelFAMConcentrationValue.Size = new System.Drawing.Size(30, 12);
            this.labelFAMConcentrationValue.TabIndex = 10;
            this.labelFAMConcentrationValue.Text = "000.0";
            this.labelFAMConcentrationValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFAMConcentrationValue.UseCompatibleTextRendering = true;
            this.labelFAMConcentrationValue.Visible = false;
            // 
            // labelExperimentName
            // 
            this.labelExperimentName.BackColor = System.Drawing.Color.White;
            this.labelExperimentName.ForeColor = System.Drawing.Color.Black;
            this.labelExperimentName.Location = new System.Drawing.Point(148, 27);
            this.labelExperimentName.Name = "labelExperimentName";
            this.labelExperimentName.Size = new System.Drawing.Size(25, 12);
            this.labelExperimentName.TabIndex = 9;
            this.labelExperimentName.Text = "none";
            this.labelExperimentName.Visible = false;
            // 
            // labelWellType
            // 
            this.labelWellType.BackColor = System.Drawing.Color.White;
            this.labelWellType.ForeColor = System.Drawing.Color.Black;
            this.labelWellType.Location = new System.Drawing.Point(117, 26);
            this.labelWellType.Margin = new System.Windows.Forms.Padding(0);
            this.labelWellType.Name = "labelWellType";
            this.labelWellType.Size = new System.Drawing.Size(26, 12);
            this.labelWellType.TabIndex = 5;
            this.labelWellType.Text = "raw";
            this.labelWellType.UseCompatibleTextRendering = true;
            this.labelWellType.Visible = false;
            // 
            // labelFAM
            // 
            this.labelFAM.BackColor = System.Drawing.Color.White;
            this.labelFAM.ForeColor = System.Drawing.Color.Black;
            this.labelFAM.Location = new System.Drawing.Point(59, 2);
            this.labelFAM.Name = "labelFAM";
            this.labelFAM.Size = new System.Drawing.Size(57, 12);
            this.labelFAM.TabIndex = 4;
            this.labelFAM.Text = "sampleFAM";
            this.labelFAM.Visible = false;
            // 
            // labelVIC
            // 
            this.labelVIC.BackColor = System.Drawing.Color.White;
            this.labelVIC.ForeColor = System.Drawing.Color.Black;
            this.labelVIC.Location = new System.Drawing.Point(59, 26);
            this.labelVIC.Name = "labelVIC";
            this.labelVIC.Size = new System.Drawing.Size(52, 12);
            this.labelVIC.TabIndex = 3;
            this.labelVIC.Text = "sampleVIC";
            this.labelVIC.Visible = false;
            // 
            // pictureBoxFAMTargetType
            // 
            this.pictureBoxFAMTargetType.BackColor = System.Drawing.Color.White;
            this.pictureBoxFAMTargetType.Enabled = false;
            this.pictureBoxFAMTargetType.Location = new System.Drawing.Point(13, 3);
            this.pictureBoxFAMTargetType.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxFAMTargetType.Name = "pictureBoxFAMTargetType";
            this.pictureBoxFAMTargetType.Size = new System.Drawing.Size(14, 14);
            this.pictureBoxFAMTargetType.TabIndex = 2;
            this.pictureBoxFAMTargetType.TabStop = false;
            this.pictureBoxFAMTargetType.Visible = false;
            // 
            // pictureBoxVICTargetType
            // 
            this.pictureBoxVICTargetType.BackColor = System.Drawing.Color.White;
            this.pictureBoxVICTargetType.Location = new System.Drawing.Point(26, 3);
            this.pictureBoxVICTargetType.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxVICTargetType.Name = "pictureBoxVICTargetType";
            this.pictureBoxVICTargetType.Size = new System.Drawing.Size(14, 14);
            this.pictureBoxVICTargetType.TabIndex = 1;
            this.pictureBoxVICTargetType.TabStop = false;
            this.pictureBoxVICTargetType.Visible = false;
            // 
            // QSMiniWellInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ExperimentWellPanel);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSMiniWellInfoCtrl";
            this.Size = new System.Drawing.Size(43, 23);
            this.ExperimentWellPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExperimentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFAMTargetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVICTargetType)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion




        #region Properties
        /// <summary>
        /// Backed directly by the label text. Unlike SaveRawData, setting it does not touch the
        /// Well.
        /// </summary>
        public string SampleName
        {
            get { return labelSampleName.Text; }
            set { labelSampleName.Text = value; }
        }

        public string VICSampleName
        {
            get { return labelVIC.Text; }
            set { labelVIC.Text = value; }
        }

        public string FAMSampleName
        {
            get { return labelFAM.Text; }
            set { labelFAM.Text = value; }
        }

        public string ExperimentName {
            get { return labelExperimentName.Text; }
            set { labelExperimentName.Text = value; }
        }

        /// <summary>
        /// Setting this changes which PictureBox select, deselect and SetImage work on. It does not
        /// change the panel's Controls, so the box added by InitializeComponent stays on screen.
        /// </summary>
        public PictureBox ExperimentPictureBox
        {
            get { return pictureBoxExperimentType; }
            set { pictureBoxExperimentType = value; }
        }

        public PictureBox FAMPictureBox
        {
            get { return pictureBoxFAMTargetType; }
            set { pictureBoxFAMTargetType = value; }
        }

        public PictureBox VICPictureBox
        {
            get { return pictureBoxVICTargetType; }
            set { pictureBoxVICTargetType = value; }
        }
        public string WellType
        {
            get { return labelWellType.Text; }
            set { labelWellType.Text = value; }
        }
        public string FAMConcentrationValue
        {
            get { return labelFAMConcentrationValue.Text; }
            set { labelFAMConcentrationValue.Text = value; }
        }

        /// <summary>
        /// Like the picture box properties, the setter only repoints the field that
        /// setLabelBackgroundColors and setLabelForegroundColors recolour.
        /// </summary>
        public Label LabelFAMConcentration {
            get { return labelFAMConcentrationValue; }
            set { labelFAMConcentrationValue = value; }
        }

        public string VICConcentrationValue
        {
            get { return labelVICConcentrationValue.Text; }
            set { labelVICConcentrationValue.Text = value; }
        }
        public Label LabelVICConcentration {
            get { return labelVICConcentrationValue; }
            set { labelVICConcentrationValue = value; }
        }



        /// <summary>
        /// The getter treats the label text and the Well flag as two sources. With the label blank
        /// and w.SaveRawData true, it still returns true.
        /// </summary>
        public bool SaveRawData
        {
            get {
                // The designer text of labelWellType is "raw", so a new tile reports true until
                // the setter clears it, whatever the Well says.
                return ((labelWellType.Text == "raw" || w.SaveRawData) ? true : false);
            }
            set{
                // Keeps the label text and the Well flag in step. Clearing it blanks the label, so
                // the getter then depends on the Well alone.
                if (value)
                {
                    labelWellType.Text = "raw";
                    w.SaveRawData = true;
                }
                else
                {
                    labelWellType.Text = "";
                    w.SaveRawData = false;
                }
            }
        }

        /// <summary>
        /// Reads and writes the same label as FAMConcentrationValue.
        /// </summary>
        public string LabelFAMConcentrationValue
        {
            get { return labelFAMConcentrationValue.Text; }
            set { labelFAMConcentrationValue.Text = value; }
        }

        /// <summary>
        /// Reads and writes the same label as VICConcentrationValue.
        /// </summary>
        public string LabelVICConcentrationValue
        {
            get { return labelVICConcentrationValue.Text; }
            set { labelVICConcentrationValue.Text = value; }
        }
        #endregion
    }
}
