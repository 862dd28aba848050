namespace ZenraBex
{
    partial class QSPreferencesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonMiddle = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.groupBoxThreshold = new System.Windows.Forms.GroupBox();
            this.groupBoxThresholdColor = new System.Windows.Forms.GroupBox();
            this.checkBoxShowThresholdLines = new System.Windows.Forms.CheckBox();
            this.buttonResetManualThreshold = new ZenraBex.BorderlessButton();
            this.buttonResetAutoThreshold = new ZenraBex.BorderlessButton();
            this.colorPickerManualThresholdColor = new ZenraBex.ColorPicker();
            this.colorPickerAutoThresholdColor = new ZenraBex.ColorPicker();
            this.labelAutoThresholdColor = new System.Windows.Forms.Label();
            this.labelManualThresholdColor = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxThreshold.SuspendLayout();
            this.groupBoxThresholdColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLeft
            // 
            this.buttonLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLeft.Location = new System.Drawing.Point(12, 115);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(60, 23);
            this.buttonLeft.TabIndex = 1;
            this.buttonLeft.Text = "OK";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // buttonMiddle
            // 
            this.buttonMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMiddle.Location = new System.Drawing.Point(158, 115);
            this.buttonMiddle.Name = "buttonMiddle";
            this.buttonMiddle.Size = new System.Drawing.Size(60, 23);
            this.buttonMiddle.TabIndex = 2;
            this.buttonMiddle.Text = "Apply";
            this.buttonMiddle.UseVisualStyleBackColor = true;
            this.buttonMiddle.Click += new System.EventHandler(this.buttonMiddle_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRight.Location = new System.Drawing.Point(304, 115);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(60, 23);
            this.buttonRight.TabIndex = 3;
            this.buttonRight.Text = "Cancel";
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // groupBoxThreshold
            // 
            this.groupBoxThreshold.Controls.Add(this.groupBoxThresholdColor);
            this.groupBoxThreshold.Location = new System.Drawing.Point(12, 12);
            this.groupBoxThreshold.Name = "groupBoxThreshold";
            this.groupBoxThreshold.Size = new System.Drawing.Size(353, 94);
            this.groupBoxThreshold.TabIndex = 4;
            this.groupBoxThreshold.TabStop = false;
            this.groupBoxThreshold.Text = "Threshold";
            // 
            // groupBoxThresholdColor
            // 
            this.groupBoxThresholdColor.Controls.Add(this.checkBoxShowThresholdLines);
            this.groupBoxThresholdColor.Controls.Add(this.buttonResetManualThreshold);
            this.groupBoxThresholdColor.Controls.Add(this.buttonResetAutoThreshold);
            this.groupBoxThresholdColor.Controls.Add(this.colorPickerManualThresholdColor);
            this.groupBoxThresholdColor.Controls.Add(this.colorPickerAutoThresholdColor);
            this.groupBoxThresholdColor.Controls.Add(this.labelAutoThresholdColor);
            this.groupBoxThresholdColor.Controls.Add(this.labelManualThresholdColor);
            this.groupBoxThresholdColor.Location = new System.Drawing.Point(6, 19);
            this.groupBoxThresholdColor.Name = "groupBoxThresholdColor";
            this.groupBoxThresholdColor.Size = new System.Drawing.Size(341, 69);
            this.groupBoxThresholdColor.TabIndex = 0;
            this.groupBoxThresholdColor.TabStop = false;
            this.groupBoxThresholdColor.Text = "Color";
            // 
            // checkBoxShowThresholdLines
            // 
            this.checkBoxShowThresholdLines.AutoSize = true;
            this.checkBoxShowThresholdLines.Checked = true;
            this.checkBoxShowThresholdLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowThresholdLines.Location = new System.Drawing.Point(222, 31);
            this.checkBoxShowThresholdLines.Name = "checkBoxShowThresholdLines";
            this.checkBoxShowThresholdLines.Size = new System.Drawing.Size(53, 17);
            this.checkBoxShowThresholdLines.TabIndex = 26;
            this.checkBoxShowThresholdLines.Text = "Show";
            this.toolTip1.SetToolTip(this.checkBoxShowThresholdLines, "Show/Hide chart threshold lines");
            this.checkBoxShowThresholdLines.UseVisualStyleBackColor = true;
            this.checkBoxShowThresholdLines.CheckedChanged += new System.EventHandler(this.checkBoxShowThresholdLines_CheckedChanged);
            // 
            // buttonResetManualThreshold
            // 
            this.buttonResetManualThreshold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonResetManualThreshold.FlatAppearance.BorderSize = 0;
            this.buttonResetManualThreshold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonResetManualThreshold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonResetManualThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetManualThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonResetManualThreshold.Location = new System.Drawing.Point(282, 26);
            this.buttonResetManualThreshold.Name = "buttonResetManualThreshold";
            this.buttonResetManualThreshold.Size = new System.Drawing.Size(54, 26);
            this.buttonResetManualThreshold.TabIndex = 25;
            this.buttonResetManualThreshold.Text = "Reset";
            this.toolTip1.SetToolTip(this.buttonResetManualThreshold, "Resets Manual threshold to the ZenraBex default value");
            this.buttonResetManualThreshold.UseVisualStyleBackColor = false;
            this.buttonResetManualThreshold.Click += new System.EventHandler(this.buttonResetManualThreshold_Click);
            // 
            // buttonResetAutoThreshold
            // 
            this.buttonResetAutoThreshold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonResetAutoThreshold.FlatAppearance.BorderSize = 0;
            this.buttonResetAutoThreshold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonResetAutoThreshold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonResetAutoThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetAutoThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonResetAutoThreshold.Location = new System.Drawing.Point(282, 10);
            this.buttonResetAutoThreshold.Name = "buttonResetAutoThreshold";
            this.buttonResetAutoThreshold.Size = new System.Drawing.Size(54, 26);
            this.buttonResetAutoThreshold.TabIndex = 24;
            this.buttonResetAutoThreshold.Text = "Reset";
            this.toolTip1.SetToolTip(this.buttonResetAutoThreshold, "Resets Auto threshold to the ZenraBex default value");
            this.buttonResetAutoThreshold.UseVisualStyleBackColor = false;
            this.buttonResetAutoThreshold.Visible = false;
            this.buttonResetAutoThreshold.Click += new System.EventHandler(this.buttonResetAutoThreshold_Click);
            // 
            // colorPickerManualThresholdColor
            // 
            this.colorPickerManualThresholdColor.BackColor = System.Drawing.SystemColors.Window;
            this.colorPickerManualThresholdColor.Context = null;
            this.colorPickerManualThresholdColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorPickerManualThresholdColor.Location = new System.Drawing.Point(59, 29);
            this.colorPickerManualThresholdColor.Name = "colorPickerManualThresholdColor";
            this.colorPickerManualThresholdColor.ReadOnly = false;
            this.colorPickerManualThresholdColor.Size = new System.Drawing.Size(146, 20);
            this.colorPickerManualThresholdColor.TabIndex = 23;
            this.colorPickerManualThresholdColor.Text = "White";
            this.toolTip1.SetToolTip(this.colorPickerManualThresholdColor, "Select a color for the manual threshold lines");
            this.colorPickerManualThresholdColor.Value = System.Drawing.Color.White;
            this.colorPickerManualThresholdColor.TextChanged += new System.EventHandler(this.colorPickerManualThresholdColor_TextChanged);
            // 
            // colorPickerAutoThresholdColor
            // 
            this.colorPickerAutoThresholdColor.BackColor = System.Drawing.SystemColors.Window;
            this.colorPickerAutoThresholdColor.Context = null;
            this.colorPickerAutoThresholdColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorPickerAutoThresholdColor.Location = new System.Drawing.Point(59, 10);
            this.colorPickerAutoThresholdColor.Name = "colorPickerAutoThresholdColor";
            this.colorPickerAutoThresholdColor.ReadOnly = false;
            this.colorPickerAutoThresholdColor.Size = new System.Drawing.Size(146, 20);
            this.colorPickerAutoThresholdColor.TabIndex = 22;
            this.colorPickerAutoThresholdColor.Text = "White";
            this.toolTip1.SetToolTip(this.colorPickerAutoThresholdColor, "Select a color for the auto threshold lines");
            this.colorPickerAutoThresholdColor.Value = System.Drawing.Color.White;
            this.colorPickerAutoThresholdColor.Visible = false;
            this.colorPickerAutoThresholdColor.TextChanged += new System.EventHandler(this.colorPickerAutoThresholdColor_TextChanged);
            // 
            // labelAutoThresholdColor
            // 
            this.labelAutoThresholdColor.AutoSize = true;
            this.labelAutoThresholdColor.Location = new System.Drawing.Point(6, 10);
            this.labelAutoThresholdColor.Name = "labelAutoThresholdColor";
            this.labelAutoThresholdColor.Size = new System.Drawing.Size(29, 13);
            this.labelAutoThresholdColor.TabIndex = 1;
            this.labelAutoThresholdColor.Text = "Auto";
            this.labelAutoThresholdColor.Visible = false;
            // 
            // labelManualThresholdColor
            // 
            this.labelManualThresholdColor.AutoSize = true;
            this.labelManualThresholdColor.Location = new System.Drawing.Point(6, 33);
            this.labelManualThresholdColor.Name = "labelManualThresholdColor";
            this.labelManualThresholdColor.Size = new System.Drawing.Size(42, 13);
            this.labelManualThresholdColor.TabIndex = 0;
            this.labelManualThresholdColor.Text = "Manual";
            // 
            // QSPreferencesForm
            // 
            this.AcceptButton = this.buttonLeft;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 144);
            this.Controls.Add(this.groupBoxThreshold);
            this.Controls.Add(this.buttonRight);
            this.Controls.Add(this.buttonMiddle);
            this.Controls.Add(this.buttonLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QSPreferencesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Threshold Options";
            this.groupBoxThreshold.ResumeLayout(false);
            this.groupBoxThresholdColor.ResumeLayout(false);
            this.groupBoxThresholdColor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonMiddle;
        private System.Windows.Forms.Button buttonRight;
        private System.Windows.Forms.GroupBox groupBoxThreshold;
        private System.Windows.Forms.GroupBox groupBoxThresholdColor;
        private System.Windows.Forms.Label labelAutoThresholdColor;
        private System.Windows.Forms.Label labelManualThresholdColor;
        private ColorPicker colorPickerManualThresholdColor;
        private ColorPicker colorPickerAutoThresholdColor;
        private BorderlessButton buttonResetManualThreshold;
        private System.Windows.Forms.ToolTip toolTip1;
        private BorderlessButton buttonResetAutoThreshold;
        private System.Windows.Forms.CheckBox checkBoxShowThresholdLines;

    }
}
