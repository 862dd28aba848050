/*
 * Shows a borderless, owned popup that lists selected wells the current analysis chart leaves out,
 * in Ch1 and Ch2 concentration, CNV and ratio lists, and acts on the wells the user picks.
 * UpdateDisplay gets the display flags from the charts form's HasFAM_VIC_CNV_Ratio and narrows
 * them by chart type and radio buttons. It then decides whether the popup and each list show, and
 * selects every item. A selection change enables the deselect button. Deselect and display walk
 * all four lists, either taking wells out of the analysis table's selected and merged lists or
 * switching them to manual single-well thresholds. Both then rebuild the chart list and, only if
 * that succeeds, reset GUI defaults and redraw the analyze display, all on the main form reached
 * through the static MainForm.QSMainForm.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;


namespace ZenraBex
{
    /// <summary>
    /// Borderless popup that lists, per channel and for the copy-number and ratio views, the
    /// selected wells the current chart leaves out. It lets the user deselect them or switch them
    /// to manual per-well thresholds. BackColor and TransparencyKey are both LightGray, so the form
    /// background is see-through and only the white panel and the painted outline show.
    /// </summary>
    public class QSUnchartedWellsMessageForm : System.Windows.Forms.Form
    {
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
             int nLeftRect,
             int nTopRect,
             int nRightRect,
             int nBottomRect,
             int nWidthEllipse,
             int nHeightEllipse
        );

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Keeps the main window in the QSMainForm field and sets it as Owner. The methods below
        /// reach the main window through the static MainForm.QSMainForm instead of this field.
        /// </summary>
        public QSUnchartedWellsMessageForm(MainForm mainform)
        {
            InitializeComponent();

            QSMainForm = mainform;
            // An owned form stays above its owner and is minimized and restored with it.
            this.Owner = mainform;
        }

        public MainForm QSMainForm;

        /// <summary>
        /// components holds toolTip1, which is created with this container in InitializeComponent,
        /// so disposing the container also releases the tooltip.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSUnchartedWellsMessageForm));
            this.labelListOfUnchartedFAMConcWells = new System.Windows.Forms.Label();
            this.buttonCancel = new BorderlessButton();
            this.buttonOK = new BorderlessButton();
            this.checkBoxDoNotAskAgain = new System.Windows.Forms.CheckBox();
            this.buttonRemoveSelectedWells = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.listBoxUnchartedFAMConcWells = new System.Windows.Forms.ListBox();
            this.listBoxUnchartedCNVWells = new System.Windows.Forms.ListBox();
            this.listBoxUnchartedVICConcWells = new System.Windows.Forms.ListBox();
            this.buttonDisplaySelectedWells = new System.Windows.Forms.Button();
            this.listBoxUnchartedRatioWells = new System.Windows.Forms.ListBox();
            this.labelListOfUnchartedVICConcWells = new System.Windows.Forms.Label();
            this.labelUnchartedWellData = new System.Windows.Forms.Label();
            this.labelListOfUnchartedCNVWells = new System.Windows.Forms.Label();
            this.labelListOfUnchartedRatioWells = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelListOfUnchartedFAMConcWells
            // 
            this.labelListOfUnchartedFAMConcWells.AutoSize = true;
            this.labelListOfUnchartedFAMConcWells.BackColor = System.Drawing.Color.White;
            this.labelListOfUnchartedFAMConcWells.Location = new System.Drawing.Point(0, 26);
            this.labelListOfUnchartedFAMConcWells.Name = "labelListOfUnchartedFAMConcWells";
            this.labelListOfUnchartedFAMConcWells.Size = new System.Drawing.Size(32, 13);
            this.labelListOfUnchartedFAMConcWells.TabIndex = 4;
            this.labelListOfUnchartedFAMConcWells.Text = "Ch1:";
            this.toolTip1.SetToolTip(this.labelListOfUnchartedFAMConcWells, "Ch1 Concentration");
            // 
            // buttonCancel
            // 
            this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonCancel.Location = new System.Drawing.Point(7, 309);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(53, 22);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonOK.Location = new System.Drawing.Point(22, 330);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(53, 22);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "ok";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Visible = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxDoNotAskAgain
            // 
            this.checkBoxDoNotAskAgain.AutoSize = true;
            this.checkBoxDoNotAskAgain.Checked = true;
            this.checkBoxDoNotAskAgain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDoNotAskAgain.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDoNotAskAgain.Location = new System.Drawing.Point(7, 358);
            this.checkBoxDoNotAskAgain.Name = "checkBoxDoNotAskAgain";
            this.checkBoxDoNotAskAgain.Size = new System.Drawing.Size(350, 16);
            this.checkBoxDoNotAskAgain.TabIndex = 8;
            this.checkBoxDoNotAskAgain.Text = "Do not prompt for EULA again (Click the About Box to re-enable display of EULA";
            this.checkBoxDoNotAskAgain.UseVisualStyleBackColor = true;
            this.checkBoxDoNotAskAgain.Visible = false;
            this.checkBoxDoNotAskAgain.CheckedChanged += new System.EventHandler(this.checkBoxDoNotPromptAgain_CheckedChanged);
            // 
            // buttonRemoveSelectedWells
            // 
            this.buttonRemoveSelectedWells.BackColor = System.Drawing.Color.White;
            this.buttonRemoveSelectedWells.FlatAppearance.BorderSize = 0;
            this.buttonRemoveSelectedWells.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemoveSelectedWells.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonRemoveSelectedWells.Location = new System.Drawing.Point(20, 382);
            this.buttonRemoveSelectedWells.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRemoveSelectedWells.Name = "buttonRemoveSelectedWells";
            this.buttonRemoveSelectedWells.Size = new System.Drawing.Size(55, 23);
            this.buttonRemoveSelectedWells.TabIndex = 10;
            this.buttonRemoveSelectedWells.Text = "deselect";
            this.toolTip1.SetToolTip(this.buttonRemoveSelectedWells, "Removes the well(s) from the list of selected wells displayed");
            this.buttonRemoveSelectedWells.UseVisualStyleBackColor = false;
            this.buttonRemoveSelectedWells.Visible = false;
            this.buttonRemoveSelectedWells.Click += new System.EventHandler(this.buttonRemoveSelectedWells_Click);
            // 
            // listBoxUnchartedFAMConcWells
            // 
            this.listBoxUnchartedFAMConcWells.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxUnchartedFAMConcWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxUnchartedFAMConcWells.ForeColor = System.Drawing.Color.Black;
            this.listBoxUnchartedFAMConcWells.FormattingEnabled = true;
            this.listBoxUnchartedFAMConcWells.Location = new System.Drawing.Point(0, 42);
            this.listBoxUnchartedFAMConcWells.Name = "listBoxUnchartedFAMConcWells";
            this.listBoxUnchartedFAMConcWells.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxUnchartedFAMConcWells.Size = new System.Drawing.Size(44, 160);
            this.listBoxUnchartedFAMConcWells.TabIndex = 11;
            this.toolTip1.SetToolTip(this.listBoxUnchartedFAMConcWells, "List of Uncharted FAM Wells - double click to deselect well from chart or single" +
        " click and press the deselect button");
            this.listBoxUnchartedFAMConcWells.SelectedIndexChanged += new System.EventHandler(this.listBoxUnchartedFAMConcWells_SelectedIndexChanged);
            this.listBoxUnchartedFAMConcWells.DoubleClick += new System.EventHandler(this.listBoxUnchartedFAMConcWells_DoubleClick);
            // 
            // listBoxUnchartedCNVWells
            // 
            this.listBoxUnchartedCNVWells.ForeColor = System.Drawing.Color.Black;
            this.listBoxUnchartedCNVWells.FormattingEnabled = true;
            this.listBoxUnchartedCNVWells.Location = new System.Drawing.Point(0, 220);
            this.listBoxUnchartedCNVWells.Name = "listBoxUnchartedCNVWells";
            this.listBoxUnchartedCNVWells.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxUnchartedCNVWells.Size = new System.Drawing.Size(44, 160);
            this.listBoxUnchartedCNVWells.TabIndex = 12;
            this.toolTip1.SetToolTip(this.listBoxUnchartedCNVWells, "List of Uncharted CNV Wells - double click to deselect well from chart or single " +
        "click and press the deselect button");
            this.listBoxUnchartedCNVWells.SelectedIndexChanged += new System.EventHandler(this.listBoxUnchartedCNVWells_SelectedIndexChanged);
            this.listBoxUnchartedCNVWells.DoubleClick += new System.EventHandler(this.listBoxUnchartedCNVWells_DoubleClick);
            // 
            // listBoxUnchartedVICConcWells
            // 
            this.listBoxUnchartedVICConcWells.ForeColor = System.Drawing.Color.Black;
            this.listBoxUnchartedVICConcWells.FormattingEnabled = true;
            this.listBoxUnchartedVICConcWells.Location = new System.Drawing.Point(48, 42);
            this.listBoxUnchartedVICConcWells.Name = "listBoxUnchartedVICConcWells";
            this.listBoxUnchartedVICConcWells.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxUnchartedVICConcWells.Size = new System.Drawing.Size(44, 160);
            this.listBoxUnchartedVICConcWells.TabIndex = 14;
            this.toolTip1.SetToolTip(this.listBoxUnchartedVICConcWells, "List of Uncharted VIC Wells - double click to deselect well from chart or single " +
        "click and press the deselect button");
            this.listBoxUnchartedVICConcWells.SelectedIndexChanged += new System.EventHandler(this.listBoxUnchartedVICConcWells_SelectedIndexChanged);
            this.listBoxUnchartedVICConcWells.DoubleClick += new System.EventHandler(this.listBoxUnchartedVICConcWells_DoubleClick);
            // 
            // buttonDisplaySelectedWells
            // 
            this.buttonDisplaySelectedWells.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonDisplaySelectedWells.FlatAppearance.BorderSize = 0;
            this.buttonDisplaySelectedWells.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDisplaySelectedWells.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonDisplaySelectedWells.Location = new System.Drawing.Point(0, 382);
            this.buttonDisplaySelectedWells.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDisplaySelectedWells.Name = "buttonDisplaySelectedWells";
            this.buttonDisplaySelectedWells.Size = new System.Drawing.Size(48, 23);
            this.buttonDisplaySelectedWells.TabIndex = 16;
            this.buttonDisplaySelectedWells.Text = "display";
            this.toolTip1.SetToolTip(this.buttonDisplaySelectedWells, "Changes the well threshold(s) to manual and shows the well(s) in the display");
            this.buttonDisplaySelectedWells.UseVisualStyleBackColor = false;
            this.buttonDisplaySelectedWells.Visible = false;
            this.buttonDisplaySelectedWells.Click += new System.EventHandler(this.buttonDisplaySelectedWells_Click);
            // 
            // listBoxUnchartedRatioWells
            // 
            this.listBoxUnchartedRatioWells.ForeColor = System.Drawing.Color.Black;
            this.listBoxUnchartedRatioWells.FormattingEnabled = true;
            this.listBoxUnchartedRatioWells.Location = new System.Drawing.Point(48, 220);
            this.listBoxUnchartedRatioWells.Name = "listBoxUnchartedRatioWells";
            this.listBoxUnchartedRatioWells.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxUnchartedRatioWells.Size = new System.Drawing.Size(44, 160);
            this.listBoxUnchartedRatioWells.TabIndex = 17;
            this.toolTip1.SetToolTip(this.listBoxUnchartedRatioWells, "List of Uncharted Ratio Wells - double click to deselect well from chart or singl" +
        "e click and press the deselect button");
            this.listBoxUnchartedRatioWells.SelectedIndexChanged += new System.EventHandler(this.listBoxUnchartedRatioWells_SelectedIndexChanged);
            this.listBoxUnchartedRatioWells.DoubleClick += new System.EventHandler(this.listBoxUnchartedRatioWells_DoubleClick);
            // 
            // labelListOfUnchartedVICConcWells
            // 
            this.labelListOfUnchartedVICConcWells.AutoSize = true;
            this.labelListOfUnchartedVICConcWells.BackColor = System.Drawing.Color.White;
            this.labelListOfUnchartedVICConcWells.Location = new System.Drawing.Point(48, 26);
            this.labelListOfUnchartedVICConcWells.Name = "labelListOfUnchartedVICConcWells";
            this.labelListOfUnchartedVICConcWells.Size = new System.Drawing.Size(27, 13);
            this.labelListOfUnchartedVICConcWells.TabIndex = 13;
            this.labelListOfUnchartedVICConcWells.Text = "Ch2:";
            this.toolTip1.SetToolTip(this.labelListOfUnchartedVICConcWells, "Ch2 Concentration");
            // 
            // labelUnchartedWellData
            // 
            this.labelUnchartedWellData.BackColor = System.Drawing.Color.White;
            this.labelUnchartedWellData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnchartedWellData.Location = new System.Drawing.Point(17, 0);
            this.labelUnchartedWellData.Name = "labelUnchartedWellData";
            this.labelUnchartedWellData.Size = new System.Drawing.Size(66, 26);
            this.labelUnchartedWellData.TabIndex = 19;
            this.labelUnchartedWellData.Text = "Uncharted Wells";
            this.labelUnchartedWellData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.labelUnchartedWellData, "Wells with infromation not charted");
            this.labelUnchartedWellData.Click += new System.EventHandler(this.labelUnchartedWellData_Click);
            // 
            // labelListOfUnchartedCNVWells
            // 
            this.labelListOfUnchartedCNVWells.AutoSize = true;
            this.labelListOfUnchartedCNVWells.BackColor = System.Drawing.Color.White;
            this.labelListOfUnchartedCNVWells.Location = new System.Drawing.Point(0, 204);
            this.labelListOfUnchartedCNVWells.Name = "labelListOfUnchartedCNVWells";
            this.labelListOfUnchartedCNVWells.Size = new System.Drawing.Size(32, 13);
            this.labelListOfUnchartedCNVWells.TabIndex = 15;
            this.labelListOfUnchartedCNVWells.Text = "CNV:";
            // 
            // labelListOfUnchartedRatioWells
            // 
            this.labelListOfUnchartedRatioWells.AutoSize = true;
            this.labelListOfUnchartedRatioWells.BackColor = System.Drawing.Color.White;
            this.labelListOfUnchartedRatioWells.Location = new System.Drawing.Point(48, 204);
            this.labelListOfUnchartedRatioWells.Name = "labelListOfUnchartedRatioWells";
            this.labelListOfUnchartedRatioWells.Size = new System.Drawing.Size(35, 13);
            this.labelListOfUnchartedRatioWells.TabIndex = 18;
            this.labelListOfUnchartedRatioWells.Text = "Ratio:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.labelUnchartedWellData);
            this.panel1.Controls.Add(this.buttonRemoveSelectedWells);
            this.panel1.Controls.Add(this.buttonDisplaySelectedWells);
            this.panel1.Controls.Add(this.labelListOfUnchartedRatioWells);
            this.panel1.Controls.Add(this.listBoxUnchartedRatioWells);
            this.panel1.Controls.Add(this.labelListOfUnchartedCNVWells);
            this.panel1.Controls.Add(this.listBoxUnchartedVICConcWells);
            this.panel1.Controls.Add(this.labelListOfUnchartedVICConcWells);
            this.panel1.Controls.Add(this.listBoxUnchartedCNVWells);
            this.panel1.Controls.Add(this.listBoxUnchartedFAMConcWells);
            this.panel1.Controls.Add(this.labelListOfUnchartedFAMConcWells);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.checkBoxDoNotAskAgain);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Location = new System.Drawing.Point(23, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(92, 407);
            this.panel1.TabIndex = 19;
            this.panel1.Visible = false;
            // 
            // QSUnchartedWellsMessageForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(137, 413);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QSUnchartedWellsMessageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Wells Not Charted";
            this.TransparencyKey = System.Drawing.Color.LightGray;
            this.Activated += new System.EventHandler(this.QSUnchartedWellsMessageForm_Activated);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QSUnchartedWellsMessageForm_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Only the tooltip is added to this container. Dispose releases it when the form is
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public List<string> UnchartedFAMConcItems = new List<string>();
        public List<string> UnchartedVICConcItems = new List<string>();
        public List<string> UnchartedCNVItems = new List<string>();
        public List<string> UnchartedRatioItems = new List<string>();

        public bool Success = true;

        private System.Windows.Forms.Label labelListOfUnchartedFAMConcWells;
        private BorderlessButton buttonCancel;
        private BorderlessButton buttonOK;
        public System.Windows.Forms.CheckBox checkBoxDoNotAskAgain;
        private System.Windows.Forms.Button buttonRemoveSelectedWells;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Nothing in this form adds items to the four public lists. It only shows, selects and
        /// reads them.
        /// </summary>
        public System.Windows.Forms.ListBox listBoxUnchartedFAMConcWells;
        public System.Windows.Forms.ListBox listBoxUnchartedCNVWells;
        public System.Windows.Forms.ListBox listBoxUnchartedVICConcWells;
        private System.Windows.Forms.Label labelListOfUnchartedVICConcWells;
        private System.Windows.Forms.Label labelListOfUnchartedCNVWells;
        private System.Windows.Forms.Button buttonDisplaySelectedWells;
        public System.Windows.Forms.ListBox listBoxUnchartedRatioWells;
        private System.Windows.Forms.Label labelListOfUnchartedRatioWells;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelUnchartedWellData;



        /// <summary>
        /// Hide keeps this form instance and its list contents for the next UpdateDisplay. Closing
        /// a form that was shown modelessly would dispose it.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Hides the form in the same way as ok, so it can be shown again with its lists intact.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Runs on every change of the box, so the charts form flag always follows the box's
        /// Checked state. The box starts checked and hidden.
        /// </summary>
        private void checkBoxDoNotPromptAgain_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox = checkBoxDoNotAskAgain.Checked;
        }

        private void QSUnchartedWellsMessageForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // High-quality smoothing antialiases the curved corners of the outline drawn below.
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            using (SolidBrush brush = new SolidBrush(System.Drawing.Color.Transparent))
            {
                graphics.FillRectangle(brush, 0, 0, this.Width, this.Height);
            }
            // The outline is drawn 2 pixels short of the form size so the 2-pixel pen stays inside
            // the client area. With the 137 x 413 client size the rectangle spans 135 x 411 with
            // corner radius 10.
            using (Pen pen = new Pen(Color.Black, 2))
            {
                GraphicsExtension.DrawRoundedRectangle(graphics, pen, 0, 0, this.Width - 2, this.Height - 2, 10);
            }
        }

        private void QSUnchartedWellsMessageForm_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds which lists are visible for the current chart type, then selects every listed
        /// well so one click on deselect acts on all of them.
        /// </summary>
        public void UpdateDisplay()
        {
            // Nothing is shown or positioned while the main window is minimized.
            if (MainForm.QSMainForm.WindowState == FormWindowState.Minimized)
            {
                return;
            }

            // The form is made visible before the checks below, which can hide it again at the end
            // of this method.
            this.Visible = true;
            MainForm.QSMainForm.SetStartingQSUnchartedWellsMessageForm();

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.AllowUnchartedWellsToBeShown == true)
            {
                // Selections are cleared before the lists are refilled with a full selection
                // below, so nothing stays selected from the last display.
                this.listBoxUnchartedFAMConcWells.ClearSelected();
                this.listBoxUnchartedFAMConcWells.SelectionMode = SelectionMode.MultiExtended;
                this.listBoxUnchartedVICConcWells.ClearSelected();
                this.listBoxUnchartedVICConcWells.SelectionMode = SelectionMode.MultiExtended;
                this.listBoxUnchartedCNVWells.ClearSelected();
                this.listBoxUnchartedCNVWells.SelectionMode = SelectionMode.MultiExtended;
                this.listBoxUnchartedRatioWells.ClearSelected();
                this.listBoxUnchartedRatioWells.SelectionMode = SelectionMode.MultiExtended;
            }
            else
            {
                // Without permission to show uncharted wells, only the selections are cleared. The
                // selection modes keep whatever value they already had.
                this.listBoxUnchartedFAMConcWells.ClearSelected();
                this.listBoxUnchartedVICConcWells.ClearSelected();
                this.listBoxUnchartedCNVWells.ClearSelected();
                this.listBoxUnchartedRatioWells.ClearSelected();
            }

            // Each flag decides whether a list is shown. The out call below assigns all eight
            // before any is read.
            bool Chart1Ratio;
            bool Chart2Ratio;
            bool Chart2CNV;
            bool Chart2Ratio2;
            bool Chart1Ratio2;
            bool Chart1CNV;
            bool Chart1Unused;
            bool Chart2Unused;

            // Out arguments bind by position, so they follow the callee's parameter order, not the
            // declaration order above. Chart1CNV, Chart1Unused and Chart2Unused come third to
            // fifth, and Chart2CNV comes sixth.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out Chart1Ratio, out Chart2Ratio, out Chart1CNV, out Chart1Unused,
                                                                                out Chart2Unused, out Chart2CNV, out Chart2Ratio2, out Chart1Ratio2);

            // Each case clears the flags for lists the given chart type has no use for. There is
            // no default, so chart types not listed keep every flag as HasFAM_VIC_CNV_Ratio
            // returned it.
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                // These four types clear all five flags the hide test reads, so for them the popup
                // always ends up hidden.
                case MainForm.ChartType.FAM_VIC:
                case MainForm.ChartType.FAM:
                case MainForm.ChartType.VIC:
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    Chart1Ratio = false;
                    Chart2Ratio = false;

                    Chart2CNV = false;
                    Chart2Ratio2 = false;
                    Chart1Ratio2 = false;
                    break;

                // A single-channel concentration view drops the other channel's list. CNV and both
                // ratio flags survive only when the matching radio button on the concentration
                // control is checked. For example, FAM_CONCENTRATION with only Show CNV checked
                // keeps Chart1Ratio and Chart2CNV as returned and clears Chart2Ratio and both
                // ratio flags.
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION)
                    {
                        Chart2Ratio = false;
                    }

                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
                    {
                        Chart1Ratio = false;
                    }

                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButtonShowCNV.Checked == false)
                    {
                        Chart2CNV = false;
                    }

                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButtonShowRatio.Checked == false)
                    {
                        Chart2Ratio2 = false;
                    }

                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked == false)
                    {
                        Chart1Ratio2 = false;
                    }

                    break;

                // Only the two channel flags are cleared, so a CNV view keeps the popup open only
                // if the CNV or a ratio flag came back true.
                case MainForm.ChartType.CNV:
                    Chart1Ratio = false;
                    Chart2Ratio = false;
                    break;

                // Both ratio views follow the same rule as CNV and keep the CNV and ratio flags as
                // returned.
                case MainForm.ChartType.RATIO:
                case MainForm.ChartType.RATIO_2:
                    Chart1Ratio = false;
                    Chart2Ratio = false;
                    break;

                // Events view clears the same five flags as the plain views, so the popup is
                // always hidden for it.
                case MainForm.ChartType.EVENTS:
                    Chart1Ratio = false;
                    Chart2Ratio = false;

                    Chart2CNV = false;
                    Chart2Ratio2 = false;
                    Chart1Ratio2 = false;
                    break;

            }

            // The popup hides when no flag survives the switch, or when uncharted wells may not be
            // shown. Otherwise the Ch1, Ch2 and CNV lists are all forced on, so any one surviving
            // flag shows those three lists together.
            if ((Chart1Ratio == false) && (Chart2Ratio == false) && (Chart2CNV == false) && (Chart2Ratio2 == false) && (Chart1Ratio2 == false)
                || MainForm.QSMainForm.QSAnalyzeChartsForm1.AllowUnchartedWellsToBeShown == false)
            {
                this.Visible = false;
                panel1.Visible = false;
            }
            else
            {
                this.Visible = true;
                panel1.Visible = true;

                bool ShowAll = true;
                Chart2CNV = ShowAll;
                Chart2Ratio = ShowAll;
                Chart1Ratio = ShowAll;
            }

            // This runs after the visibility decision, so the popup can stay visible with the
            // ratio list hidden when only a ratio flag kept it open.
            if (MainForm.QSMainForm.ShowRatioExperimentType == false)
            {
                Chart2Ratio2 = false;
                Chart1Ratio2 = false;
            }

            // Each label shares its list's visibility, so a caption never shows without its list.
            labelListOfUnchartedFAMConcWells.Visible = Chart1Ratio;
            listBoxUnchartedFAMConcWells.Visible = Chart1Ratio;
            labelListOfUnchartedVICConcWells.Visible = Chart2Ratio;
            listBoxUnchartedVICConcWells.Visible = Chart2Ratio;

            labelListOfUnchartedCNVWells.Visible = Chart2CNV;
            listBoxUnchartedCNVWells.Visible = Chart2CNV;

            // One ratio list serves both ratio flags, so either flag alone is enough to show it.
            labelListOfUnchartedRatioWells.Visible = Chart2Ratio2 || Chart1Ratio2;
            listBoxUnchartedRatioWells.Visible = Chart2Ratio2 || Chart1Ratio2;

            // Selecting every item raises SelectedIndexChanged, which makes the deselect button
            // visible and enabled. SetSelected needs a selection mode other than None, and
            // MultiExtended lets all items stay selected together.
            int i = 0;

            for (i = 0; i < listBoxUnchartedFAMConcWells.Items.Count; i++)
            {
                listBoxUnchartedFAMConcWells.SetSelected(i, true);
            }

            for (i = 0; i < listBoxUnchartedVICConcWells.Items.Count; i++)
            {
                listBoxUnchartedVICConcWells.SetSelected(i, true);
            }

            for (i = 0; i < listBoxUnchartedCNVWells.Items.Count; i++)
            {
                listBoxUnchartedCNVWells.SetSelected(i, true);
            }

            for (i = 0; i < listBoxUnchartedRatioWells.Items.Count; i++)
            {
                listBoxUnchartedRatioWells.SetSelected(i, true);
            }

            // Brings the popup to the front of the z-order once the lists are updated. This also
            // runs when the form was just hidden.
            this.BringToFront();
        }

        /// <summary>
        /// Called on every selection change, including the ones UpdateDisplay triggers when it
        /// selects all items.
        /// </summary>
        private void ShowHideRemoveSelectedAndDisplayButton(ListBox listBoxUnchartedWells)
        {
            // The collection built here is replaced by SelectedItems on the next line, so the live
            // selection is what gets counted.
            ListBox.SelectedObjectCollection selectedWells = new ListBox.SelectedObjectCollection(listBoxUnchartedWells);
            selectedWells = listBoxUnchartedWells.SelectedItems;

            // The deselect button becomes visible on the first selection change. No code in this
            // form hides it again.
            this.buttonRemoveSelectedWells.Visible = true;

            // Only the deselect button depends on the count. A non-empty selection enables it and
            // an empty one disables it.
            if (selectedWells.Count > 0)
            {
                this.buttonDisplaySelectedWells.Enabled = false;
                this.buttonRemoveSelectedWells.Enabled = true;
            }
            else
            {
                this.buttonRemoveSelectedWells.Enabled = false;
                this.buttonDisplaySelectedWells.Enabled = false;
            }

        }



        /// <summary>
        /// Each handler passes only its own list. The button state therefore reflects the list that
        /// changed last, even if another list still has a selection.
        /// </summary>
        private void listBoxUnchartedFAMConcWells_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHideRemoveSelectedAndDisplayButton(listBoxUnchartedFAMConcWells);

        }

        private void listBoxUnchartedVICConcWells_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHideRemoveSelectedAndDisplayButton(listBoxUnchartedVICConcWells);
        }

        private void listBoxUnchartedCNVWells_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHideRemoveSelectedAndDisplayButton(listBoxUnchartedCNVWells);

        }

        private void listBoxUnchartedRatioWells_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHideRemoveSelectedAndDisplayButton(listBoxUnchartedRatioWells);
        }

        /// <summary>
        /// Lists that UpdateDisplay hid still take part, because only their selection is checked,
        /// not their visibility. UpdateDisplay also selects every item in hidden lists.
        /// </summary>
        private void buttonRemoveSelectedWells_Click(object sender, EventArgs e)
        {
            // All four lists are processed, not only the one that raised the event. Each call with
            // a selection refreshes the charts on its own. A failed refresh returns only from that
            // call, so later lists are still processed.
            RemoveSelectedWells(listBoxUnchartedFAMConcWells);
            RemoveSelectedWells(listBoxUnchartedVICConcWells);
            RemoveSelectedWells(listBoxUnchartedCNVWells);
            RemoveSelectedWells(listBoxUnchartedRatioWells);
        }

        /// <summary>
        /// Deselects the chosen wells from the analysis and rebuilds the charts. A merged label
        /// removes every well in its merged group.
        /// </summary>
        private void RemoveSelectedWells(ListBox listBoxUnchartedWells)
        {
            // The collection built here is replaced by SelectedItems on the next line, so the live
            // selection is what gets read.
            ListBox.SelectedObjectCollection selectedWells = new ListBox.SelectedObjectCollection(listBoxUnchartedWells);
            selectedWells = listBoxUnchartedWells.SelectedItems;
            // pWell is reused for each matched well. It is null again only when a plain label
            // finds no match.
            QSMiniWellInfoCtrl pWell = null;

            // A list with nothing selected does nothing: no message, no removal and no chart
            // refresh.
            if (selectedWells.Count > 0)
            {
                // Items must be non-empty, since Substring(0, 1) needs one character. Only the
                // first selected item's prefix decides which guard applies: "M" marks merged
                // labels and compares against MergedSelectedList, anything else against
                // selectedAnalyzePlateWellList. Removing every selected well is refused, so the
                // analysis is never left empty.
                if (((string)selectedWells[0]).Substring(0, 1) != "M" && selectedWells.Count == MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count)
                {
                    // The guard compares counts only. With 4 wells selected in the analysis and 4
                    // plain labels selected here, the message shows and nothing is removed. With 3
                    // of 4, the removal goes ahead.
                    MessageBox.Show("You can not remove all selected wells", "Selected Wells Error", MessageBoxButtons.OK);
                    return;
                }
                else if (((string)selectedWells[0]).Substring(0, 1) == "M" && selectedWells.Count == MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count)
                {
                    MessageBox.Show("You can not remove all merged selected wells", "Selected Wells Error", MessageBoxButtons.OK);
                    return;
                }

                // Labels are handled one by one, so one selection can mix merged and plain labels.
                // Each label takes its own branch, whatever the first item's prefix was.
                for (int j = 0; j < selectedWells.Count; j++)
                {
                    if (((string)selectedWells[j]).Substring(0, 1) == "M")
                    {
                        // Every merged entry whose label matches is expanded, not only the first
                        // match.
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                        {
                            if (((string)selectedWells[j]) == MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.FixedLabel)
                            {


                                // MergedSelectedList and MergedList are indexed by the same i, so
                                // the two lists must stay parallel. Every member well of the
                                // matched merged entry is deselected.
                                for (int m = 0; m < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i].Count; m++)
                                {
                                    pWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i][m];
                                    // The well is taken out of the analysis list first, and then
                                    // its control is told to deselect.
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Remove(pWell);
                                    pWell.deselect();
                                }
                            }
                        }
                    }
                    else
                    {
                        int index;

                        // A label with no matching selected well leaves pWell null and is skipped.
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.FindCtrlInSelectedAnalyzePlateWellList((string)selectedWells[j], out pWell, out index);

                        if (pWell != null)
                        {
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Remove(pWell);
                            pWell.deselect();
                        }
                    }
                }

                // The selection is cleared before the charts are rebuilt, so the removed labels
                // are not left selected in this list.
                listBoxUnchartedWells.ClearSelected();
                // The chart list is rebuilt from the edited well lists before any GUI defaults are
                // recomputed.
                bool Success = MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChartSelectedList(false);

                // When the chart list cannot be rebuilt, the GUI defaults and analyze display are
                // left as they were.
                if (Success == false)
                {
                    return;
                }

                // GUI defaults are reset from the reduced well list before the redraw, so the
                // analyze display draws with them.
                MainForm.QSMainForm.SetGUIDefaultsBasedOnSelectedAnalyzePlateWellList(false, true);
                MainForm.QSMainForm.ShowAnalyzeDisplay(false, true);
            }
        }

        /// <summary>
        /// Like deselect, this walks all four lists, including lists UpdateDisplay left hidden but
        /// fully selected. Each list with a selection rebuilds and redraws on its own.
        /// </summary>
        private void buttonDisplaySelectedWells_Click(object sender, EventArgs e)
        {
            DisplaySelectedWells(listBoxUnchartedFAMConcWells);
            DisplaySelectedWells(listBoxUnchartedVICConcWells);
            DisplaySelectedWells(listBoxUnchartedCNVWells);
            DisplaySelectedWells(listBoxUnchartedRatioWells);
        }

        /// <summary>
        /// Sets manual and single-well thresholding on both channel slots, 0 and 1, for each
        /// selected well, expanding merged labels to their member wells. dirty is set only when a
        /// flag actually changes.
        /// </summary>
        private void DisplaySelectedWells(ListBox listBoxUnchartedWells)
        {
            // The new collection is replaced at once by the list's live SelectedItems, so the
            // current selection is what gets read.
            ListBox.SelectedObjectCollection selectedWells = new ListBox.SelectedObjectCollection(listBoxUnchartedWells);
            selectedWells = listBoxUnchartedWells.SelectedItems;
            QSMiniWellInfoCtrl pWell = null;

            // An empty selection in this list skips all flag changes and the refresh below.
            if (selectedWells.Count > 0)
            {
                for (int j = 0; j < selectedWells.Count; j++)
                {
                    // A label must have at least one character for Substring(0, 1). A leading M
                    // marks a merged label, expanded through MergedList at the index of its
                    // MergedSelectedList match.
                    if (((string)selectedWells[j]).Substring(0, 1) == "M")
                    {
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                        {
                            if (((string)selectedWells[j]) == MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.FixedLabel)
                            {
                                for (int m = 0; m < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i].Count; m++)
                                {
                                    pWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i][m];

                                    // Each flag is tested before it is set. A well with manual
                                    // thresholds on both slots but UseSingleWell[1] false gets
                                    // only that flag set, and is marked dirty once.
                                    if (pWell.w.UseManualSetting[0] == false)
                                    {
                                        pWell.w.UseManualSetting[0] = true;
                                        pWell.dirty = true;
                                    }

                                    if (pWell.w.UseManualSetting[1] == false)
                                    {
                                        pWell.w.UseManualSetting[1] = true;
                                        pWell.dirty = true;
                                    }

                                    if (pWell.w.UseSingleWell[0] == false)
                                    {
                                        pWell.w.UseSingleWell[0] = true;
                                        pWell.dirty = true;
                                    }

                                    if (pWell.w.UseSingleWell[1] == false)
                                    {
                                        pWell.w.UseSingleWell[1] = true;
                                        pWell.dirty = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Every selected well whose FixedLabel matches is updated, not only the
                        // first match.
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                        {
                            pWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];

                            if (pWell.w.FixedLabel == (string)selectedWells[j])
                            {
                                if (pWell.w.UseManualSetting[0] == false)
                                {
                                    pWell.w.UseManualSetting[0] = true;
                                    pWell.dirty = true;
                                }

                                if (pWell.w.UseManualSetting[1] == false)
                                {
                                    pWell.w.UseManualSetting[1] = true;
                                    pWell.dirty = true;
                                }

                                if (pWell.w.UseSingleWell[0] == false)
                                {
                                    pWell.w.UseSingleWell[0] = true;
                                    pWell.dirty = true;
                                }

                                if (pWell.w.UseSingleWell[1] == false)
                                {
                                    pWell.w.UseSingleWell[1] = true;
                                    pWell.dirty = true;
                                }
                            }
                        }
                    }
                }

                // Unlike deselect, no wells are removed here. The rebuild runs on the same well
                // set with the changed per-well flags.
                bool Success = MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChartSelectedList(false);

                if (Success == false)
                {
                    return;
                }

                MainForm.QSMainForm.SetGUIDefaultsBasedOnSelectedAnalyzePlateWellList(false, true);

                // These assignments follow SetGUIDefaultsBasedOnSelectedAnalyzePlateWellList, so
                // the values set here are the ones in place when ShowAnalyzeDisplay runs. Per-well
                // thresholding is on, and auto and mode thresholding are off, for both channels.
                MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet = true;
                MainForm.QSMainForm.DefaultVICPerWellThresholdsSet = true;

                MainForm.QSMainForm.DefaultFAMAutoThresholdsSet = false;
                MainForm.QSMainForm.DefaultVICAutoThresholdsSet = false;

                MainForm.QSMainForm.DefaultFAMThresholdsModeSet = false;
                MainForm.QSMainForm.DefaultVICThresholdsModeSet = false;

                // Slot 0 takes the FAM default and slot 1 the VIC default, matching the channel
                // indices used on the wells above.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] = MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] = MainForm.QSMainForm.DefaultVICPerWellThresholdsSet;

                MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = MainForm.QSMainForm.DefaultFAMAutoThresholdsSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = MainForm.QSMainForm.DefaultVICAutoThresholdsSet;

                MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[0] = MainForm.QSMainForm.DefaultFAMThresholdsModeSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[1] = MainForm.QSMainForm.DefaultVICThresholdsModeSet;

                // This is set before ShowAnalyzeDisplay so the redraw picks it up.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.EmptyWellChanges = true;

                MainForm.QSMainForm.ShowAnalyzeDisplay(false, true);
            }
        }

        private void QSUnchartedWellsMessageForm_Paint_1(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), 0, 0, this.Width, this.Height);
        }

        /// <summary>
        /// Double-clicking runs the deselect action with null arguments, which the handler ignores.
        /// It removes the selected wells in all four lists.
        /// </summary>
        private void listBoxUnchartedFAMConcWells_DoubleClick(object sender, EventArgs e)
        {
            buttonRemoveSelectedWells_Click(null, null);
        }

        private void listBoxUnchartedVICConcWells_DoubleClick(object sender, EventArgs e)
        {
            buttonRemoveSelectedWells_Click(null, null);
        }

        private void listBoxUnchartedCNVWells_DoubleClick(object sender, EventArgs e)
        {
            buttonRemoveSelectedWells_Click(null, null);
        }

        private void listBoxUnchartedRatioWells_DoubleClick(object sender, EventArgs e)
        {
            buttonRemoveSelectedWells_Click(null, null);
        }

        private void labelUnchartedWellData_Click(object sender, EventArgs e)
        {

        }
    }
}
