/*
 * Shows one plate well as a resizable tile: sample name on top, experiment name and two assay
 * names beside their icons, and two concentration readouts, all drawn from the Well held in w.
 * Resizing raises SizeChanged, which runs AdjustDisplayBasedOnSize. That method picks a layout
 * band from the tile's height and width, then refits each name through adjustTextForDisplay and
 * GetNameReturnString, which shorten text with "..." and keep a well or counter suffix at the end.
 * select and deselect keep the selected field and w.Selected in step, and recolour the labels
 * through setLabelBackgroundColors, whose readout colours depend on w's concentrations and assay
 * types. The shared MainForm.scaleRatioY is read in the constructor and by the layout code, and no
 * layout happens until MainForm.QSResizeEnd is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSWellInfoCtrl : UserControl
    {        
        /// <summary>
        /// Container created in InitializeComponent that owns toolTip1. Dispose releases it when
        /// the control is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel ExperimentWellPanel;
        private PictureBox pictureBoxVICTargetType;
        private Label labelWellType;
        private Label labelFAM;
        private Label labelVIC;
        private PictureBox pictureBoxFAMTargetType;
        private Label labelSampleName;
        private Label labelFAMConcentrationValue;
        private Label labelVICConcentrationValue;
        private Label labelExperimentName;
        private Label labelVICConfMinMax;
        private Label labelFAMConfMinMax;
        private ToolTip toolTip1;
        private PictureBox pictureBoxExperimentType;
        private Label labelSuperMix;
        private PictureBox pictureBoxSuperMix;
        /// <summary>
        /// Row and column from ConvertToRowColumn, with X as the 1-based row and Y as the 1-based
        /// column, or (-1,-1) for a label it rejects. Copy overwrites it with the source tile's
        /// value.
        /// </summary>
        public Point position;
        /// <summary>
        /// Tile-side selection flag, set by select and cleared by deselect, which also keep
        /// w.Selected matching it.
        /// </summary>
        public bool selected;
        public bool dirtySelection;
        public bool dirty;

        /// <summary>
        /// The labelled constructor keeps the black BorderPen. The parameterless one swaps it for a
        /// transparent pen before InitializeComponent runs.
        /// </summary>
        public Color BorderColor = System.Drawing.Color.Transparent;
        public Pen BorderPen = System.Drawing.Pens.Black;
        public Pen orderPen;

        /// <summary>
        /// The Well whose SampleName, AssayTarget, ExperimentName, Concentration and AssayType
        /// drive the fitted text and readout colours. The labelled constructor replaces this
        /// initial instance with one built from the label.
        /// </summary>
        public Well w = new Well();

        #region Constructor(s) and Destructor(s)        
        
        /// <summary>
        /// Label heights and fonts are scaled once by MainForm.scaleRatioY.
        /// AdjustDisplayBasedOnSize later overrides the readout heights and fonts whenever it runs.
        /// </summary>
        public QSWellInfoCtrl(string Well)
        {
            // Creates every child label and picture box, so it has to run before any of them is
            // resized or given a font below.
            InitializeComponent();
            this.DoubleBuffered = true;
            // A label that ConvertToRowColumn rejects leaves position at (-1,-1), but the same
            // label is still stored as the Well's FixedLabel.
            position = ConvertToRowColumn(Well); 
            // The well starts as an empty "Absolute Quantification" well for the given label.
            w = new Well(Well, null, null, "", null, "", "Absolute Quantification", "", "", true, false, 0);
            // The int cast truncates. A 13 px label at a ratio of 1.5 becomes 19 px, not 20.
            labelSampleName.Height = (int)(MainForm.scaleRatioY * labelSampleName.Height);
            labelFAM.Height = (int)(MainForm.scaleRatioY * labelFAM.Height);
            labelVIC.Height = (int)(MainForm.scaleRatioY * labelVIC.Height);
            labelExperimentName.Height = (int)(MainForm.scaleRatioY * labelExperimentName.Height);
            labelFAMConcentrationValue.Height = (int)(MainForm.scaleRatioY * labelFAMConcentrationValue.Height);
            labelVICConcentrationValue.Height = (int)(MainForm.scaleRatioY * labelVICConcentrationValue.Height);
            
            labelSampleName.Font = MainForm.SetFont(MainForm.scaleRatioY, labelSampleName.Font);
            labelFAM.Font = MainForm.SetFont(MainForm.scaleRatioY, labelFAM.Font);
            labelVIC.Font = MainForm.SetFont(MainForm.scaleRatioY, labelVIC.Font);
            labelExperimentName.Font = MainForm.SetFont(MainForm.scaleRatioY, labelExperimentName.Font);
            labelFAMConcentrationValue.Font = MainForm.SetFont(MainForm.scaleRatioY, labelFAMConcentrationValue.Font);
            labelVICConcentrationValue.Font = MainForm.SetFont(MainForm.scaleRatioY, labelVICConcentrationValue.Font);
            // Runs only if MainForm.QSResizeEnd is set and the tile is visible. A tile not yet
            // shown keeps the designer layout until a later size change.
            AdjustDisplayBasedOnSize();
        }

        /// <summary>
        /// Copy the well and controls of qsctrl to this control
        /// </summary>
        /// <param name="qsctrl"></param>
        public void Copy(QSWellInfoCtrl qsctrl)
        {
            // Equals is not overridden here, so this is a reference check, and copying a tile onto
            // itself does nothing.
            if (!this.Equals(qsctrl))
            {
                // If the source has no Well, this tile's Well and position are left as they are,
                // but the displayed text, images and colours below are still copied.
                if (qsctrl.w != null)
                {
                    position = ConvertToRowColumn(qsctrl.w.FixedLabel);
                    // Without an existing Well, a new one is built from the source's label alone.
                    // None of the source Well's other data is carried over in that case.
                    if (w == null)
                    {
                        w = new Well(qsctrl.w.FixedLabel, null, null, "", null, "", "Absolute Quantification", "", "");
                    }
                    else
                    {
                        // With an existing Well, the source Well's data is copied into the same
                        // instance, so other holders of w see the change.
                        w.Copy(qsctrl.w);
                    }
                }
                // The contents are copied, not the child controls, so each tile keeps showing its
                // own labels.
                ExperimentWellPanel.BackColor = qsctrl.ExperimentWellPanel.BackColor;
                pictureBoxVICTargetType.Image = qsctrl.pictureBoxVICTargetType.Image;
                labelWellType.Text = qsctrl.labelWellType.Text;
                labelFAM.Text = qsctrl.labelFAM.Text;
                labelVIC.Text = qsctrl.labelVIC.Text;
                pictureBoxFAMTargetType.Image = qsctrl.pictureBoxFAMTargetType.Image;
                pictureBoxExperimentType.Image = qsctrl.pictureBoxExperimentType.Image;
                labelSampleName.Text = qsctrl.labelSampleName.Text;
                labelFAMConcentrationValue.Text = qsctrl.labelFAMConcentrationValue.Text;
                labelVICConcentrationValue.Text = qsctrl.labelVICConcentrationValue.Text;
                labelExperimentName.Text = qsctrl.labelExperimentName.Text;
                labelVICConfMinMax.Text = qsctrl.labelVICConfMinMax.Text;
                labelFAMConfMinMax.Text = qsctrl.labelFAMConfMinMax.Text;
                // From here on the field refers to the source tile's ToolTip object, not just its
                // texts.
                toolTip1 = qsctrl.toolTip1;
                pictureBoxExperimentType.Image = qsctrl.pictureBoxExperimentType.Image;
                // Copied last, so position ends equal to the source's value even though it was
                // recomputed from the label above.
                position = qsctrl.position;
                this.labelExperimentName.BackColor = qsctrl.labelExperimentName.BackColor;
            }
        }

        /// <summary>
        /// Unlike the labelled constructor, this one keeps the default Well, leaves position at
        /// (0,0) and uses a transparent border pen.
        /// </summary>
        public QSWellInfoCtrl()
        {
            this.BorderPen = Pens.Transparent;
            InitializeComponent();
            this.DoubleBuffered = true;
            // Runs the same size-driven layout as the labelled constructor. It still waits on
            // MainForm.QSResizeEnd and visibility.
            AdjustDisplayBasedOnSize();
        }

        /// <summary>
        /// Converts well string to point. 
        /// </summary>
        /// <param name="FixedLabel">String Value [A-H][1-12]</param>
        /// <returns>Row and column of the well, or (-1,-1) if the label is invalid</returns>
        public static Point ConvertToRowColumn(string FixedLabel)
        {
            // Only the column parse is guarded. An empty or null label throws here instead of
            // returning (-1,-1).
            char fixedRowLetter = Char.ToUpper(FixedLabel[0]);
            // Char.ToUpper lets lowercase rows through, so "c5" maps the same as "C5".
            if (fixedRowLetter < 'A' || fixedRowLetter > 'H')
                return new Point(-1,-1);
            // A is 0 through H is 7 here. The returned point adds one to make it 1-based.
            int rowNumber = fixedRowLetter - 'A';

            int columnNumber;
            try
            {
                // Convert.ToInt32 accepts leading zeros, so "A05" and "A5" both give column 5.
                columnNumber = Convert.ToInt32(FixedLabel.Substring(1));
            }
            catch
            {
                // Any parse failure, such as letters or a number too large for int, gives the same
                // (-1,-1) as an out-of-range label.
                return new Point(-1, -1);
            }
            if (columnNumber < 1 || columnNumber > 12)
                return new Point(-1, -1);

            // X is the 1-based row and Y the 1-based column: "A1" gives (1,1), "b07" gives (2,7).
            // "I3", "A13" and "A" (the empty column text fails Convert.ToInt32) give (-1,-1).
            return new Point(rowNumber + 1, columnNumber);
        }

        /// <summary>
        /// Returns the panel that fills the control and holds every child label and icon.
        /// </summary>
        public Panel experimentWellPanel()
        {
            return ExperimentWellPanel;
        }

        #endregion // Constructor(s) and Destructor(s)

        #region Events

        /// <summary>
        /// Wired to SizeChanged in InitializeComponent. Each resize reruns the full layout and name
        /// fitting.
        /// </summary>
        private void QSWellInfoCtrl_SizeChanged(object sender, EventArgs e)
        {
            AdjustDisplayBasedOnSize();
        }

        #endregion // Events

        
        #region Methods

        /// <summary>
        /// Shortens name + incrementString to fit the parent's width minus ParentWidthOffset,
        /// keeping the increment at the end after "...". OriginalOffset must equal 3 (the dots)
        /// plus incrementString's length, so the rebuilt text is as long as the longest plain
        /// prefix that fit.
        /// </summary>
        public void GetNameReturnString(Label ctrl, string name, string incrementString, MainForm.IncrementMode mode, int OriginalOffset, out string TextString, int ParentWidthOffset)
        {
            string baseTextString;
            int Offset = OriginalOffset;
            baseTextString = name + incrementString;
            TextString = name + incrementString;
            Size measureSize = new Size(ctrl.Width, Int32.MaxValue);
            // The first measurement is of the untruncated text, and the label's height is taken
            // from it before any shortening. ctrl.Parent must be set, because its width is read
            // next.
            measureSize = TextRenderer.MeasureText(TextString, ctrl.Font);
            ctrl.Height = measureSize.Height;
            // ParentWidthOffset reserves room to the left of the label. The assay and experiment
            // labels start at x=15, beside a 13 px icon, so they pass 15. The sample label spans
            // the full width and passes 0.
            int parentWidth = ctrl.Parent.Width - ParentWidthOffset;
            // Drop one character at a time until the plain text fits. It may shrink to empty if
            // nothing fits.
            while (measureSize.Width > parentWidth && TextString.Length >= 1)
            {
                // Each pass drops the last character and measures again. A text that already fits
                // returns unchanged, and both fitting steps below are skipped.
                TextString = TextString.Substring(0, TextString.Length - 1);
                measureSize = TextRenderer.MeasureText(TextString, ctrl.Font);
            }
            // Example: base "LongSampleNameA01", increment "A01", offset 6. If 12 characters fit,
            // the text becomes "LongSa" + "..." + "A01" (still 12 characters). The loop below then
            // tries "LongSam...A01" and so on while it still fits.
            if (TextString.Length < baseTextString.Length)
            {
                // When fewer characters fit than the suffix needs, the text is just "..." plus the
                // increment, so the prefix below has length 0.
                if (TextString.Length >= OriginalOffset)
                    TextString = baseTextString.Substring(0, TextString.Length - OriginalOffset) + "..." + incrementString;
                else
                    TextString = "..." + incrementString;

                // Offset counts the characters taken up by "..." plus the increment. Lowering it
                // lets one more name character into the prefix.
                Offset = OriginalOffset;
                // The first candidate uses the same prefix length as the text just built, and is
                // measured to see if there is room to grow.
                String tmpString = baseTextString.Substring(0, TextString.Length - Offset) + "..." + incrementString;
                measureSize = TextRenderer.MeasureText(tmpString, ctrl.Font);
                // The font is proportional, so swapping the last characters for "..." may free
                // room for more name characters. Each pass lengthens the prefix by one, and the
                // prefix is never longer than the base text.
                while (measureSize.Width < parentWidth && TextString.Length - Offset < baseTextString.Length)
                {
                    // Try one more name character. The total text length stays fixed while the
                    // prefix length is TextString.Length - Offset.
                    Offset -= 1;
                    tmpString = baseTextString.Substring(0, TextString.Length - Offset) + "..." + incrementString;
                    measureSize = TextRenderer.MeasureText(tmpString, ctrl.Font);
                    if (measureSize.Width > parentWidth)
                    {
                        Offset += 1;
                        tmpString = baseTextString.Substring(0, TextString.Length - Offset) + "..." + incrementString;
                        // The loop condition is a strict "<", so setting the width to the limit
                        // ends it after the overflowing step is undone.
                        measureSize.Width = parentWidth;	// To stop, while loop
                    }
                }
                // The last candidate that fit is written back through the out parameter. This
                // replaces the name the caller passed in.
                TextString = tmpString;
            }
        }

        /// <summary>
        /// Returns the fitted text. The label is switched to AutoSize and set to its preferred
        /// width, and GetNameReturnString sets its height to the measured text height.
        /// </summary>
        public string adjustTextForDisplay(Label ctrl, string name, string well, MainForm.IncrementMode mode, int ParentWidthOffset)
        {
            string originalName = name;
            string originalWell = well;
            Font tmpFont = ctrl.Font;

            // With AutoSize turned back on, the label's width is set to its PreferredWidth for the
            // text it held before fitting.
            ctrl.AutoSize = false;
            int parentWidth = ctrl.Parent.Width;
            ctrl.AutoSize = true;
            ctrl.Width = ctrl.PreferredWidth;

            // Fitting runs only when CreateGraphics returns an object. Otherwise the name is
            // returned as given, with no shortening.
            Graphics graphics = CreateGraphics();
            if (graphics != null)
            {
                // In WELL mode the increment is the 3-character well label. The offset of 6 covers
                // "..." plus those three characters.
                if (mode == MainForm.IncrementMode.WELL)
                {
                    // A name ending in this well's label has that suffix cut off, then re-added as
                    // the increment. Truncation then eats the name and the well stays visible:
                    // "PlasmaB03" in well B03 can show as "Pla...B03".
                    if (name.Length >= well.Length && name.Substring(name.Length - 3, 3) == well)
                    {
                        name = name.Substring(0, name.Length - 3);
                    }
                    GetNameReturnString(ctrl, name, well, mode, 6, out name, ParentWidthOffset);
                }
                else if (mode == MainForm.IncrementMode.COUNTER)
                {
                    // The number from MainForm.ConvertToInt is padded to two digits (7 becomes
                    // "07"). The suffix compared and re-added is therefore always at least two
                    // characters.
                    well = MainForm.ConvertToInt(well).ToString("D2");
                    if (name.Length >= well.Length && name.Substring(name.Length - 2, 2) == well)
                    {
                        name = name.Substring(0, name.Length - 2);
                    }
                    // The offset of 5 covers "..." plus the two-digit counter suffix.
                    GetNameReturnString(ctrl, name, well, mode, 5, out name, ParentWidthOffset);
                }
                else
                {
                    // With no increment, only "..." is reserved, so the offset is 3 and the
                    // shortened name simply ends in dots.
                    GetNameReturnString(ctrl, name, "", mode, 3, out name, ParentWidthOffset);
                }

            }
            if (graphics != null)
                graphics.Dispose();
            return name;
        }

        /// <summary>
        /// Fit the sample name to the width of the label.
        /// </summary>
        public string adjustSampleNameForDisplay(System.Windows.Forms.Label ctrl, string name, string well, MainForm.IncrementMode mode)
        {
            // The sample label is docked across the top, so no room is reserved beside it.
            return adjustTextForDisplay(ctrl, name, well, mode, 0);
        }
        public string adjustExperimentNameForDisplay(System.Windows.Forms.Label ctrl, string name, string well, MainForm.IncrementMode mode)
        {
            // The experiment label starts at x=15, to the right of its icon, so 15 px of the
            // parent's width is reserved.
            return adjustTextForDisplay(ctrl, name, well, mode, 15);
        }
        public string adjustAssayNameForDisplay(System.Windows.Forms.Label ctrl, string name, string well, MainForm.IncrementMode mode)
        {
            // Used for both assay labels, which start at x=15 beside the FAM and VIC icons.
            return adjustTextForDisplay(ctrl, name, well, mode, 15);
        }

        /// <summary>
        /// Does nothing until MainForm.QSResizeEnd is set and the tile is visible. Otherwise the
        /// layout from the last run stays. Bands by tile height: above 79, the two readouts are
        /// stacked full width. From 67 to 79 and wider than 80, they sit side by side. Otherwise
        /// each readout replaces its assay name beside its icon.
        /// </summary>
        public void AdjustDisplayBasedOnSize()
        {
            if (MainForm.QSResizeEnd && Visible)
            {
                // Default font size, kept by the tallest band. The other bands reassign it before
                // the fonts are built below.
                float fontSize = (float)(MainForm.scaleRatioY * 11);
                // Reset to 16 on every run. The wide 67 to 79 band and the tall band replace it,
                // while the narrow 67 to 79 band sizes its readouts with this 16.
                labelFAMConcentrationValue.Height = 16;
                labelVICConcentrationValue.Height = 16;
                if (this.Size.Height > 79)
                {
                    // The readouts share the extra height: a 89 px tile gives 13 + (89 - 79) / 2 =
                    // 18 px each.
                    labelFAMConcentrationValue.Height = 13 + (this.Size.Height - 79) / 2;
                    labelVICConcentrationValue.Height = 13 + (this.Size.Height - 79) / 2;
                    // The tall band shows both assay names, because the readouts sit on their own
                    // rows below the icons.
                    labelFAM.Visible = true;
                    labelVIC.Visible = true;
                    // Placed directly under the VIC icon, which is y = 53 with the designer
                    // layout. The VIC readout stacks under it.
                    labelFAMConcentrationValue.Location = new Point(pictureBoxVICTargetType.Location.X, pictureBoxVICTargetType.Location.Y + pictureBoxVICTargetType.Height);
                    labelFAMConcentrationValue.Size = new Size((this.Width), labelFAMConcentrationValue.Height);
                    labelVICConcentrationValue.Location = new Point(labelFAMConcentrationValue.Location.X, labelFAMConcentrationValue.Location.Y + labelFAMConcentrationValue.Height);
                    labelVICConcentrationValue.Size = new Size((this.Width), labelVICConcentrationValue.Height);
                }
                else if (this.Size.Height > 66)
                {
                    if (this.Size.Width > 80)
                    {
                        labelFAM.Visible = true;
                        labelVIC.Visible = true;
                        // Each readout gets all the height above 66: a 70 px tile gives 17 px.
                        labelFAMConcentrationValue.Height = 13 + (this.Size.Height - 66);
                        labelVICConcentrationValue.Height = 13 + (this.Size.Height - 66);
                        // Only when there is a VIC value does the FAM readout take the left half.
                        // Otherwise it takes the full width and the empty VIC readout is hidden.
                        if (labelVICConcentrationValue.Text != "")
                        {
                            labelFAMConcentrationValue.Location = new Point(pictureBoxVICTargetType.Location.X, pictureBoxVICTargetType.Location.Y + pictureBoxVICTargetType.Height);
                            // With both values present, the FAM readout takes the left half,
                            // starting at the icon's x under the VIC icon row.
                            labelFAMConcentrationValue.Size = new Size((this.Width / 2), labelFAMConcentrationValue.Height);
                        }
                        else
                        {
                            labelFAMConcentrationValue.Location = new Point(pictureBoxVICTargetType.Location.X, pictureBoxVICTargetType.Location.Y + pictureBoxVICTargetType.Height);
                            labelFAMConcentrationValue.Size = new Size((this.Width), labelFAMConcentrationValue.Height);
                            labelVICConcentrationValue.Visible = false;

                        }
                            // Runs whichever branch above was taken. The VIC readout takes the
                            // right half on the FAM readout's row, or the full row with the empty
                            // FAM readout hidden.
                            if (this.labelFAMConcentrationValue.Text != "")
                            {
                                // The VIC readout starts at half the tile width, on the same row
                                // as the FAM readout. For an 88 px tile that is x=44 and a width
                                // of 44.
                                labelVICConcentrationValue.Location = new Point((this.Width / 2), labelFAMConcentrationValue.Location.Y);
                                labelVICConcentrationValue.Size = new Size((this.Width / 2), labelVICConcentrationValue.Height);
                            }
                            else
                            {
                                labelVICConcentrationValue.Location = new Point(pictureBoxVICTargetType.Location.X, labelFAMConcentrationValue.Location.Y);
                                labelVICConcentrationValue.Size = new Size((this.Width), labelVICConcentrationValue.Height);
                                labelFAMConcentrationValue.Visible = false;

                            }
                        // Tiles over 100 px wide keep the 11 point base size. Those from 81 to 100
                        // px drop to 9 points so the side-by-side readouts fit.
                        if (this.Size.Width > 100)
                        {
                            fontSize = (float)(MainForm.scaleRatioY * 11);
                        }
                        else
                        {
                            fontSize = (float)(MainForm.scaleRatioY * 9);
                        }
                    }
                    else // if this.Size.Width <= 80
                    {
                        fontSize = (float)(MainForm.scaleRatioY * 11);
                        // In the narrow case a readout covers its assay name on the icon row. The
                        // name is shown again only when there is no readout text.
                        if (labelFAMConcentrationValue.Text != "")
                        {
                            labelFAM.Visible = false;
                            // The readout starts right after the 13 px icon and spans the rest of
                            // the tile: an 80 px tile gives x=14 and a width of 67.
                            labelFAMConcentrationValue.Location = new Point(pictureBoxFAMTargetType.Location.X + pictureBoxFAMTargetType.Size.Width, pictureBoxFAMTargetType.Location.Y);
                            labelFAMConcentrationValue.Size = new Size(this.Width - pictureBoxFAMTargetType.Width, labelFAMConcentrationValue.Height);
                        }
                        else
                            labelFAM.Visible = true;

                        if (labelVICConcentrationValue.Text != "")
                        {
                            labelVIC.Visible = false;
                            labelVICConcentrationValue.Location = new Point(pictureBoxVICTargetType.Location.X + pictureBoxVICTargetType.Size.Width, pictureBoxVICTargetType.Location.Y);
                            labelVICConcentrationValue.Size = new Size(this.Width - pictureBoxVICTargetType.Width, labelVICConcentrationValue.Height);
                        }
                        else
                            labelVIC.Visible = true;

                    }
                }
                else if (this.Size.Height > 62)
                {
                    // Heights 63 to 66 use the same icon-row layout as the narrow case, but the
                    // readouts take the icon's height.
                    fontSize = (float)(MainForm.scaleRatioY * 11);
                    // Same test as the narrow band above. A readout with text hides its assay
                    // name, and an empty readout brings the name back.
                    if (labelFAMConcentrationValue.Text != "")
                    {
                        labelFAM.Visible = false;
                        labelFAMConcentrationValue.Location = new Point(pictureBoxFAMTargetType.Location.X + pictureBoxFAMTargetType.Size.Width, pictureBoxFAMTargetType.Location.Y);
                        labelFAMConcentrationValue.Size = new Size(this.Width - pictureBoxFAMTargetType.Width, pictureBoxFAMTargetType.Height);
                    }
                    else
                        labelFAM.Visible = true;

                    if (labelVICConcentrationValue.Text != "")
                    {
                        labelVIC.Visible = false;
                        labelVICConcentrationValue.Location = new Point(pictureBoxVICTargetType.Location.X + pictureBoxVICTargetType.Size.Width, pictureBoxVICTargetType.Location.Y);
                        labelVICConcentrationValue.Size = new Size(this.Width - pictureBoxVICTargetType.Width, pictureBoxVICTargetType.Height);
                    }
                    else
                        labelVIC.Visible = true;
                }
                else
                {
                    // The final band covers heights of 62 and below.
                    if (labelFAMConcentrationValue.Text != "")
                    {
                        labelFAM.Visible = false;
                        labelFAMConcentrationValue.Location = new Point(pictureBoxFAMTargetType.Location.X + pictureBoxFAMTargetType.Size.Width, pictureBoxFAMTargetType.Location.Y);
                        labelFAMConcentrationValue.Size = new Size(this.Width - pictureBoxFAMTargetType.Width, pictureBoxFAMTargetType.Height);
                    }
                    else
                        labelFAM.Visible = true;

                    if (labelVICConcentrationValue.Text != "")
                    {
                        labelVIC.Visible = false;
                        labelVICConcentrationValue.Location = new Point(pictureBoxVICTargetType.Location.X + pictureBoxVICTargetType.Size.Width, pictureBoxVICTargetType.Location.Y);
                        labelVICConcentrationValue.Size = new Size(this.Width - pictureBoxVICTargetType.Width, pictureBoxVICTargetType.Height);
                    }
                    else
                        labelVIC.Visible = true;

                    // Below 63 px the icon-row layout is kept with the smaller 9 point font.
                    fontSize = (float)(MainForm.scaleRatioY * 9);
                }
                #region Set Concentration readout bold/not

                // "No Call" and "Blank" are shown in regular weight. Every other readout,
                // including an empty one, is bold.
                if (labelFAMConcentrationValue.Text == "No Call" || labelFAMConcentrationValue.Text == "Blank")
                    labelFAMConcentrationValue.Font = new Font("Arial Narrow", fontSize, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                else
                    labelFAMConcentrationValue.Font = new Font("Arial Narrow", fontSize, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // Same rule for the VIC readout, using the font size the chosen band left in
                // fontSize.
                if (labelVICConcentrationValue.Text == "No Call" || labelVICConcentrationValue.Text == "Blank")
                    labelVICConcentrationValue.Font = new Font("Arial Narrow", fontSize, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                else
                    labelVICConcentrationValue.Font = new Font("Arial Narrow", fontSize, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                #endregion // Set Concentration readout bold/not

                // The modes start as NONE and are reassigned below from the current text.
                MainForm.IncrementMode modeSample = MainForm.IncrementMode.NONE;
                MainForm.IncrementMode modeFAM = MainForm.IncrementMode.NONE;
                MainForm.IncrementMode modeVIC = MainForm.IncrementMode.NONE;
                // The suffix mode is read from the text currently shown, compared with the
                // 3-character well label.
                if (SampleName.Length >= 3 && SampleName.Substring(SampleName.Length - 3, 3) == w.FixedLabel)
                    modeSample = MainForm.IncrementMode.WELL;
                else
                    modeSample = MainForm.IncrementMode.NONE;
                // A suffix left by an earlier fit, as in "Pla...B03", still ends in the well
                // label, so WELL mode carries over from one run to the next. Only a 3-character
                // FixedLabel can ever match.
                if (FAMSampleName.Length >= 3 && FAMSampleName.Substring(FAMSampleName.Length - 3, 3) == w.FixedLabel)
                    modeFAM = MainForm.IncrementMode.WELL;
                else
                    modeFAM = MainForm.IncrementMode.NONE;
                if (VICSampleName.Length >= 3 && VICSampleName.Substring(VICSampleName.Length - 3, 3) == w.FixedLabel)
                    modeVIC = MainForm.IncrementMode.WELL;
                else
                    modeVIC = MainForm.IncrementMode.NONE;
                // Sample name, assay names and experiment name are always refitted from the Well's
                // data, not from the label text.
                SampleName = this.adjustSampleNameForDisplay(LabelSampleName, w.SampleName, w.FixedLabel, modeSample);
                // Index 0 of AssayTarget feeds the FAM label and index 1 the VIC label, the same
                // index order used for Concentration and AssayType.
                FAMSampleName = this.adjustAssayNameForDisplay(LabelFAM, w.AssayTarget[0], w.FixedLabel, modeFAM);
                VICSampleName = this.adjustAssayNameForDisplay(LabelVIC, w.AssayTarget[1], w.FixedLabel, modeVIC);
                // The experiment name is always fitted with no suffix, whatever it ends with.
                ExperimentName = this.adjustExperimentNameForDisplay(LabelExperimentName, w.ExperimentName, w.FixedLabel, MainForm.IncrementMode.NONE);
                SampleName = this.adjustSampleNameForDisplay(LabelSampleName, w.SampleName, w.FixedLabel, modeSample);
                FAMSampleName = this.adjustAssayNameForDisplay(LabelFAM, w.AssayTarget[0], w.FixedLabel, modeFAM);
                VICSampleName = this.adjustAssayNameForDisplay(LabelVIC, w.AssayTarget[1], w.FixedLabel, modeVIC);
                ExperimentName = this.adjustExperimentNameForDisplay(LabelExperimentName, w.ExperimentName, w.FixedLabel, MainForm.IncrementMode.NONE);
            }
        }

        /// <summary>
        /// AllData true clears everything in the Well except its name. False clears only its setup
        /// part. Image index 0 of each MainForm image list is the default image.
        /// </summary>
        public void ResetWellInfoCtrl( bool AllData = true )
        {
            if ( this == null )
                return ;

            // The label texts are cleared first. The Well's own fields are reset only at the end
            // of the method.
            SampleName = "";
            // Each icon goes back to the first image of its MainForm image list, so those lists
            // must be loaded before a reset.
            FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[0];
            VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[0];
            pictureBoxExperimentType.Image = MainForm.QSMainForm.ExperimentImageList.Images[0];
            FAMSampleName = "";
            VICSampleName = "";
            FAMConcentrationValue = "";
            FAMConcentrationValue = "";
            ExperimentName = "";
            // This runs while w still holds its old concentrations, but the readout texts decide
            // first. A readout emptied above gets a transparent background.
            setLabelBackgroundColors(Color.White);
            this.ForeColor = Color.Black;
            this.BackColor = Color.White;
            BorderStyle = BorderStyle.None;
            // Foreground goes to black on every label that setLabelForegroundColors touches.
            setLabelForegroundColors(Color.Black);
            setLabelBackgroundColors(Color.White);
            LabelFAMConcentration.Text = "";
            LabelVICConcentration.Text = "";
            // The explicit white replaces the transparent background that setLabelBackgroundColors
            // gives to an empty readout.
            LabelFAMConcentration.BackColor = Color.White;
            LabelVICConcentration.BackColor = Color.White;
            // Sets both the "raw" label text and w.SaveRawData before the Well is reset. The
            // getter reads true while the label still says "raw".
            SaveRawData = true;
            if (AllData)
            {
                // True clears all Well data except its label. False clears only the setup data.
                w.ResetAllExceptWellName();
            }
            else
                w.ResetSetupExceptWellName();

        }
        /// <summary>
        /// Selection is shown with a Gainsboro background. The experiment-type icon is visible only
        /// when the well has an experiment name.
        /// </summary>
        public void select()
        {
            // The tile flag is set first. The Well flag is written only if it differs.
            selected = true;
            if (w.Selected == false)
                w.Selected = true;
            // The experiment icon's visibility is updated only on selection. deselect leaves it as
            // it is.
            if (w.ExperimentName == null || w.ExperimentName == "")
                this.pictureBoxExperimentType.Visible = false;
            else
                this.pictureBoxExperimentType.Visible = true;
            // Readouts that have a concentration keep their channel colour over the grey selection
            // background.
            this.setLabelBackgroundColors(Color.Gainsboro);
            this.BackColor = Color.Gainsboro;
        }
        public void deselect()
        {
            // Clears both flags, the reverse of select.
            selected = false;
            if (w.Selected == true)
                w.Selected = false;
            // Deselecting always clears the well's selection order to 0.
            w.SelectedPos = 0;
            // White is the unselected background. Readouts with a concentration keep their channel
            // colour here too.
            this.setLabelBackgroundColors(Color.White);
            this.BackColor = Color.White;
        }
        public void Initialize()
        {
        }

        /// <summary>
        /// A readout with no text is transparent. A readout whose channel has no concentration or
        /// is marked Type_NotUsed takes newColor. Otherwise it keeps its channel colour: index 0
        /// (FAM) light sky blue, index 1 (VIC) light green.
        /// </summary>
        public void setLabelBackgroundColors(Color newColor)
        {
            // The panel fills the tile, so its colour shows wherever no label covers it.
            this.ExperimentWellPanel.BackColor = newColor;
            if (this.labelVICConcentrationValue.Text == "")
                labelVICConcentrationValue.BackColor = Color.Transparent;
            else if (w.Concentration[1] == null || w.AssayType[1] == Well.Type_NotUsed)
                labelVICConcentrationValue.BackColor = newColor;
            else
                labelVICConcentrationValue.BackColor = Color.LightGreen;
            if (this.labelFAMConcentrationValue.Text == "")
                labelFAMConcentrationValue.BackColor = Color.Transparent;
            else if (w.Concentration[0] == null || w.AssayType[0] == Well.Type_NotUsed)
                labelFAMConcentrationValue.BackColor = newColor;
            else
                labelFAMConcentrationValue.BackColor = Color.LightSkyBlue;

                // The name and type labels always take newColor, whatever the concentrations are.
                this.labelExperimentName.BackColor = newColor;
            this.labelSampleName.BackColor = newColor;
            this.labelWellType.BackColor = newColor;
            this.labelFAM.BackColor = newColor;
            this.labelVIC.BackColor = newColor;
        }
        /// <summary>
        /// Same as setLabelBackgroundColors but leaves both concentration readouts unchanged.
        /// </summary>
        public void setLabelBackgroundColorsExceptConc(Color newColor)
        {
            // Used where the readout colours must keep their current state, such as over a
            // selection or highlight colour.
            this.ExperimentWellPanel.BackColor = newColor;
            this.labelExperimentName.BackColor = newColor;
            this.labelSampleName.BackColor = newColor;
            this.labelWellType.BackColor = newColor;
            this.labelFAM.BackColor = newColor;
            this.labelVIC.BackColor = newColor;
        }

        public void SetExperimentLabelBackgroundColor( Color newColor)
        {
            // Changes only the experiment name label, leaving the panel and the other labels as
            // they are.
            this.labelExperimentName.BackColor = newColor;
        }

        /// <summary>
        /// labelSuperMix and the two confidence labels keep their own foreground colours.
        /// </summary>
        public void setLabelForegroundColors(Color newColor)
        {
            this.labelVICConcentrationValue.ForeColor = newColor;
            this.labelFAMConcentrationValue.ForeColor = newColor;
            this.labelExperimentName.ForeColor = newColor;
            this.labelSampleName.ForeColor = newColor;
            this.labelWellType.ForeColor = newColor;
            this.labelFAM.ForeColor = newColor;
            this.labelVIC.ForeColor = newColor;
        }

        public void EnableSuperMix(bool enable)
        {
            // The super mix label and its icon are always shown or hidden together.
            labelSuperMix.Visible = pictureBoxSuperMix.Visible = enable;
        }

        #endregion //Methods

        #region Properties

        /// <summary>
        /// Plain text access with no fitting or shortening, unlike the names refitted in
        /// AdjustDisplayBasedOnSize.
        /// </summary>
        public string SuperMixName {
            get { return labelSuperMix.Text; }
            set { labelSuperMix.Text = value; }
        }

        /// <summary>
        /// components owns toolTip1. The child controls are released by the base Dispose through
        /// the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.ExperimentWellPanel = new System.Windows.Forms.Panel();
            this.pictureBoxExperimentType = new System.Windows.Forms.PictureBox();
            this.labelVICConfMinMax = new System.Windows.Forms.Label();
            this.labelFAMConfMinMax = new System.Windows.Forms.Label();
            this.labelVICConcentrationValue = new System.Windows.Forms.Label();
            this.labelFAMConcentrationValue = new System.Windows.Forms.Label();
            this.labelExperimentName = new System.Windows.Forms.Label();
            this.labelSampleName = new System.Windows.Forms.Label();
            this.labelWellType = new System.Windows.Forms.Label();
            this.labelFAM = new System.Windows.Forms.Label();
            this.labelVIC = new System.Windows.Forms.Label();
            this.pictureBoxFAMTargetType = new System.Windows.Forms.PictureBox();
            this.pictureBoxVICTargetType = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelSuperMix = new System.Windows.Forms.Label();
            this.pictureBoxSuperMix = new System.Windows.Forms.PictureBox();
            this.ExperimentWellPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExperimentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFAMTargetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVICTargetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSuperMix)).BeginInit();
            this.SuspendLayout();
            // 
            // ExperimentWellPanel
            // 
            this.ExperimentWellPanel.BackColor = System.Drawing.Color.White;
            this.ExperimentWellPanel.Controls.Add(this.pictureBoxSuperMix);
            this.ExperimentWellPanel.Controls.Add(this.labelSuperMix);
            this.ExperimentWellPanel.Controls.Add(this.pictureBoxExperimentType);
            this.ExperimentWellPanel.Controls.Add(this.labelVICConfMinMax);
            this.ExperimentWellPanel.Controls.Add(this.labelFAMConfMinMax);
            this.ExperimentWellPanel.Controls.Add(this.labelVICConcentrationValue);
            this.ExperimentWellPanel.Controls.Add(this.labelFAMConcentrationValue);
            this.ExperimentWellPanel.Controls.Add(this.labelExperimentName);
            this.ExperimentWellPanel.Controls.Add(this.labelSampleName);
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
            this.ExperimentWellPanel.Size = new System.Drawing.Size(89, 89);
            this.ExperimentWellPanel.TabIndex = 1;
            // 
            // pictureBoxExperimentType
            // 
            this.pictureBoxExperimentType.BackColor = System.Drawing.Color.White;
            this.pictureBoxExperimentType.Location = new System.Drawing.Point(1, 14);
            this.pictureBoxExperimentType.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxExperimentType.Name = "pictureBoxExperimentType";
            this.pictureBoxExperimentType.Size = new System.Drawing.Size(13, 13);
            this.pictureBoxExperimentType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxExperimentType.TabIndex = 13;
            this.pictureBoxExperimentType.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxExperimentType, "VIC Type");
            // 
            // labelVICConfMinMax
            // 
            this.labelVICConfMinMax.BackColor = System.Drawing.Color.LightGreen;
            this.labelVICConfMinMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVICConfMinMax.ForeColor = System.Drawing.Color.Black;
            this.labelVICConfMinMax.Location = new System.Drawing.Point(45, 86);
            this.labelVICConfMinMax.Margin = new System.Windows.Forms.Padding(0);
            this.labelVICConfMinMax.Name = "labelVICConfMinMax";
            this.labelVICConfMinMax.Size = new System.Drawing.Size(44, 12);
            this.labelVICConfMinMax.TabIndex = 12;
            this.labelVICConfMinMax.Text = "    ";
            this.toolTip1.SetToolTip(this.labelVICConfMinMax, "VIC Confidence Min and Max");
            this.labelVICConfMinMax.UseCompatibleTextRendering = true;
            this.labelVICConfMinMax.Visible = false;
            // 
            // labelFAMConfMinMax
            // 
            this.labelFAMConfMinMax.BackColor = System.Drawing.Color.LightSkyBlue;
            this.labelFAMConfMinMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFAMConfMinMax.ForeColor = System.Drawing.Color.Black;
            this.labelFAMConfMinMax.Location = new System.Drawing.Point(2, 86);
            this.labelFAMConfMinMax.Margin = new System.Windows.Forms.Padding(0);
            this.labelFAMConfMinMax.Name = "labelFAMConfMinMax";
            this.labelFAMConfMinMax.Size = new System.Drawing.Size(44, 12);
            this.labelFAMConfMinMax.TabIndex = 11;
            this.labelFAMConfMinMax.Text = "    ";
            this.toolTip1.SetToolTip(this.labelFAMConfMinMax, "FAM Confidence Min and Max");
            this.labelFAMConfMinMax.UseCompatibleTextRendering = true;
            this.labelFAMConfMinMax.Visible = false;
            // 
            // labelVICConcentrationValue
            // 
            this.labelVICConcentrationValue.BackColor = System.Drawing.Color.White;
            this.labelVICConcentrationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVICConcentrationValue.ForeColor = System.Drawing.Color.Black;
            this.labelVICConcentrationValue.Location = new System.Drawing.Point(8, 66);
            this.labelVICConcentrationValue.Margin = new System.Windows.Forms.Padding(0);
            this.labelVICConcentrationValue.Name = "labelVICConcentrationValue";
            this.labelVICConcentrationValue.Size = new System.Drawing.Size(77, 13);
            this.labelVICConcentrationValue.TabIndex = 10;
            this.labelVICConcentrationValue.Text = "    ";
            this.labelVICConcentrationValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelVICConcentrationValue, "VIC Concentration");
            this.labelVICConcentrationValue.UseCompatibleTextRendering = true;
            // 
            // labelFAMConcentrationValue
            // 
            this.labelFAMConcentrationValue.BackColor = System.Drawing.Color.White;
            this.labelFAMConcentrationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFAMConcentrationValue.ForeColor = System.Drawing.Color.Black;
            this.labelFAMConcentrationValue.Location = new System.Drawing.Point(8, 53);
            this.labelFAMConcentrationValue.Margin = new System.Windows.Forms.Padding(0);
            this.labelFAMConcentrationValue.Name = "labelFAMConcentrationValue";
            this.labelFAMConcentrationValue.Size = new System.Drawing.Size(77, 13);
            this.labelFAMConcentrationValue.TabIndex = 10;
            this.labelFAMConcentrationValue.Text = "    ";
            this.labelFAMConcentrationValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelFAMConcentrationValue, "FAM Concentration");
            this.labelFAMConcentrationValue.UseCompatibleTextRendering = true;
            // 
            // labelExperimentName
            // 
            this.labelExperimentName.AutoEllipsis = true;
            this.labelExperimentName.BackColor = System.Drawing.Color.White;
            this.labelExperimentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.labelExperimentName.ForeColor = System.Drawing.Color.Black;
            this.labelExperimentName.Location = new System.Drawing.Point(15, 14);
            this.labelExperimentName.Margin = new System.Windows.Forms.Padding(0);
            this.labelExperimentName.Name = "labelExperimentName";
            this.labelExperimentName.Size = new System.Drawing.Size(70, 13);
            this.labelExperimentName.TabIndex = 9;
            this.labelExperimentName.Text = "none                       ";
            this.toolTip1.SetToolTip(this.labelExperimentName, "Experiment Name");
            // 
            // labelSampleName
            // 
            this.labelSampleName.BackColor = System.Drawing.Color.White;
            this.labelSampleName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSampleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSampleName.ForeColor = System.Drawing.Color.Black;
            this.labelSampleName.Location = new System.Drawing.Point(0, 0);
            this.labelSampleName.Margin = new System.Windows.Forms.Padding(0);
            this.labelSampleName.Name = "labelSampleName";
            this.labelSampleName.Size = new System.Drawing.Size(89, 12);
            this.labelSampleName.TabIndex = 6;
            this.labelSampleName.Text = "SampleName";
            this.labelSampleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelSampleName, "Sample name");
            // 
            // labelWellType
            // 
            this.labelWellType.BackColor = System.Drawing.Color.White;
            this.labelWellType.ForeColor = System.Drawing.Color.Black;
            this.labelWellType.Location = new System.Drawing.Point(59, 40);
            this.labelWellType.Margin = new System.Windows.Forms.Padding(0);
            this.labelWellType.Name = "labelWellType";
            this.labelWellType.Size = new System.Drawing.Size(26, 12);
            this.labelWellType.TabIndex = 5;
            this.labelWellType.Text = "raw";
            this.toolTip1.SetToolTip(this.labelWellType, "Save Raw Data");
            this.labelWellType.UseCompatibleTextRendering = true;
            this.labelWellType.Visible = false;
            // 
            // labelFAM
            // 
            this.labelFAM.BackColor = System.Drawing.Color.White;
            this.labelFAM.ForeColor = System.Drawing.Color.Black;
            this.labelFAM.Location = new System.Drawing.Point(15, 27);
            this.labelFAM.Margin = new System.Windows.Forms.Padding(0);
            this.labelFAM.Name = "labelFAM";
            this.labelFAM.Size = new System.Drawing.Size(74, 13);
            this.labelFAM.TabIndex = 4;
            this.labelFAM.Text = "sampleFAM       ";
            this.labelFAM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.labelFAM, "Ch1 Assay Name");
            // 
            // labelVIC
            // 
            this.labelVIC.BackColor = System.Drawing.Color.White;
            this.labelVIC.ForeColor = System.Drawing.Color.Black;
            this.labelVIC.Location = new System.Drawing.Point(15, 40);
            this.labelVIC.Margin = new System.Windows.Forms.Padding(0);
            this.labelVIC.Name = "labelVIC";
            this.labelVIC.Size = new System.Drawing.Size(74, 13);
            this.labelVIC.TabIndex = 3;
            this.labelVIC.Text = "sampleVIC           ";
            this.labelVIC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.labelVIC, "Ch2 Assay Name");
            // 
            // pictureBoxFAMTargetType
            // 
            this.pictureBoxFAMTargetType.BackColor = System.Drawing.Color.White;
            this.pictureBoxFAMTargetType.Location = new System.Drawing.Point(1, 27);
            this.pictureBoxFAMTargetType.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxFAMTargetType.Name = "pictureBoxFAMTargetType";
            this.pictureBoxFAMTargetType.Size = new System.Drawing.Size(13, 13);
            this.pictureBoxFAMTargetType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFAMTargetType.TabIndex = 2;
            this.pictureBoxFAMTargetType.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxFAMTargetType, "FAM Type");
            // 
            // pictureBoxVICTargetType
            // 
            this.pictureBoxVICTargetType.BackColor = System.Drawing.Color.White;
            this.pictureBoxVICTargetType.Location = new System.Drawing.Point(1, 40);
            this.pictureBoxVICTargetType.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxVICTargetType.Name = "pictureBoxVICTargetType";
            this.pictureBoxVICTargetType.Size = new System.Drawing.Size(13, 13);
            this.pictureBoxVICTargetType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxVICTargetType.TabIndex = 1;
            this.pictureBoxVICTargetType.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxVICTargetType, "VIC Type");
            // 
            // labelSuperMix
            // 
            this.labelSuperMix.BackColor = System.Drawing.Color.White;
            this.labelSuperMix.ForeColor = System.Drawing.Color.Black;
            this.labelSuperMix.Location = new System.Drawing.Point(15, 53);
            this.labelSuperMix.Margin = new System.Windows.Forms.Padding(0);
            this.labelSuperMix.Name = "labelSuperMix";
            this.labelSuperMix.Size = new System.Drawing.Size(74, 13);
            this.labelSuperMix.TabIndex = 14;
            this.labelSuperMix.Text = "superMix";
            this.labelSuperMix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.labelSuperMix, "Super Mix Name");
            this.labelSuperMix.Visible = false;
            // 
            // pictureBoxSuperMix
            // 
            this.pictureBoxSuperMix.BackColor = System.Drawing.Color.White;
            this.pictureBoxSuperMix.Location = new System.Drawing.Point(1, 53);
            this.pictureBoxSuperMix.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxSuperMix.Name = "pictureBoxSuperMix";
            this.pictureBoxSuperMix.Size = new System.Drawing.Size(13, 13);
            this.pictureBoxSuperMix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSuperMix.TabIndex = 15;
            this.pictureBoxSuperMix.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxSuperMix, "Super Mix");
            this.pictureBoxSuperMix.Visible = false;
            // 
            // QSWellInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ExperimentWellPanel);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSWellInfoCtrl";
            this.Size = new System.Drawing.Size(89, 89);
            this.SizeChanged += new System.EventHandler(this.QSWellInfoCtrl_SizeChanged);
            this.ExperimentWellPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExperimentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFAMTargetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVICTargetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSuperMix)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Getters and Setters


        /// <summary>
        /// Gives callers direct access to the experiment-type icon, for example to change its image
        /// or visibility.
        /// </summary>
        public PictureBox PictureBoxExperimentType {
            get { return this.pictureBoxExperimentType; }
        }

        public Label LabelSampleName {
            get { return this.labelSampleName; }
        }

        public Label LabelFAM {
            get { return this.labelFAM; }
        }

        public Label LabelVIC {
            get { return this.labelVIC; }
        }

        public Label LabelExperimentName {
            get { return this.labelExperimentName; }
        }

        /// <summary>
        /// Reads the text as displayed, which may be shortened. The full name is in w.SampleName.
        /// </summary>
        public string SampleName {
            get { return this.labelSampleName.Text; }
            set { this.labelSampleName.Text = value; }
        }

        /// <summary>
        /// The VIC assay label's text, which may be shortened. The full name is w.AssayTarget[1].
        /// </summary>
        public string VICSampleName {
            get { return this.labelVIC.Text; }
            set { this.labelVIC.Text = value; }
        }

        /// <summary>
        /// The FAM assay label's text, which may be shortened. The full name is w.AssayTarget[0].
        /// </summary>
        public string FAMSampleName {
            get { return this.labelFAM.Text; }
            set { this.labelFAM.Text = value; }
        }
        /// <summary>
        /// The displayed experiment name, refitted from w.ExperimentName on each layout run.
        /// </summary>
        public string ExperimentName {
            get { return this.labelExperimentName.Text; }
            set { this.labelExperimentName.Text = value; }
        }
        /// <summary>
        /// The setter only reassigns the field. The panel's Controls collection still holds the box
        /// added by InitializeComponent.
        /// </summary>
        public PictureBox FAMPictureBox {
            get { return this.pictureBoxFAMTargetType; }
            set { this.pictureBoxFAMTargetType = value; }
        }
        public PictureBox VICPictureBox {
            get { return this.pictureBoxVICTargetType; }
            set { this.pictureBoxVICTargetType = value; }
        }


        /// <summary>
        /// The same label that SaveRawData sets to "raw" or "".
        /// </summary>
        public string WellType {
            get { return this.labelWellType.Text; }
            set { this.labelWellType.Text = value; }
        }



        /// <summary>
        /// Raw access to the FAM readout text. After changing it, AdjustDisplayBasedOnSize has to
        /// run for the layout and boldness to follow the new text.
        /// </summary>
        public string FAMConcentrationValue {
            get { return this.labelFAMConcentrationValue.Text; }
            set { this.labelFAMConcentrationValue.Text = value; }
        }

        /// <summary>
        /// As with FAMPictureBox, the setter swaps the field only and does not change the panel's
        /// children.
        /// </summary>
        public Label LabelFAMConcentration {
            get { return this.labelFAMConcentrationValue; }
            set { this.labelFAMConcentrationValue = value; }
        }

        /// <summary>
        /// Raw access to the VIC readout text. AdjustDisplayBasedOnSize decides its placement and
        /// weight from this text.
        /// </summary>
        public string VICConcentrationValue {
            get { return this.labelVICConcentrationValue.Text; }
            set { this.labelVICConcentrationValue.Text = value; }
        }

        public Label LabelVICConcentration {
            get { return this.labelVICConcentrationValue; }
            set { this.labelVICConcentrationValue = value; }

        }

        /// <summary>
        /// Reads true if either the "raw" label text or the Well flag is set. The setter keeps the
        /// two in step.
        /// </summary>
        public bool SaveRawData
        {
            // Either source alone is enough. A Well flagged true reads true even when the label
            // has been cleared.
            get { if (labelWellType.Text == "raw" || w.SaveRawData)
                    return true;
                else
                    return false; }
            // Writes the label and the Well flag together, so after any set the two agree.
            set { if (value) {
                labelWellType.Text = "raw";
                w.SaveRawData = true;
            }
                else {
                    labelWellType.Text = "";
                    w.SaveRawData = false;
                }}
        }
        /// <summary>
        /// Same label text as FAMConcentrationValue, under a second name.
        /// </summary>
        public string LabelFAMConcentrationValue {
            get { return this.labelFAMConcentrationValue.Text; }
            set { this.labelFAMConcentrationValue.Text = value; }
        }
        /// <summary>
        /// Same label text as VICConcentrationValue, under a second name.
        /// </summary>
        public string LabelVICConcentrationValue {
            get { return this.labelVICConcentrationValue.Text; }
            set { this.labelVICConcentrationValue.Text = value; }
        }
        #endregion //Getters and Setters

        #endregion //Properties

    }
}
