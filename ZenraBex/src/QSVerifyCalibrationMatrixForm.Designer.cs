namespace ZenraBex
{
    partial class QSVerifyCalibrationMatrixForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxMatrix0_0 = new System.Windows.Forms.TextBox();
            this.textBoxMatrix0_1 = new System.Windows.Forms.TextBox();
            this.textBoxMatrix1_0 = new System.Windows.Forms.TextBox();
            this.textBoxMatrix1_1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAddExperimentCancel = new BorderlessButton();
            this.buttonAddExperimentOK = new BorderlessButton();
            this.checkBoxApplyMatrixToRestOfFiles = new System.Windows.Forms.CheckBox();
            this.labelRawFilename = new System.Windows.Forms.Label();
            this.buttonApplyIdentityMatrix = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxNewMatrix1_1 = new System.Windows.Forms.TextBox();
            this.textBoxNewMatrix1_0 = new System.Windows.Forms.TextBox();
            this.textBoxNewMatrix0_1 = new System.Windows.Forms.TextBox();
            this.textBoxNewMatrix0_0 = new System.Windows.Forms.TextBox();
            this.richTextBoxCalibrationInfo = new System.Windows.Forms.RichTextBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxMatrix0_0
            // 
            this.textBoxMatrix0_0.Location = new System.Drawing.Point(23, 57);
            this.textBoxMatrix0_0.Name = "textBoxMatrix0_0";
            this.textBoxMatrix0_0.ReadOnly = true;
            this.textBoxMatrix0_0.Size = new System.Drawing.Size(100, 20);
            this.textBoxMatrix0_0.TabIndex = 0;
            this.textBoxMatrix0_0.Text = "0";
            this.textBoxMatrix0_0.TextChanged += new System.EventHandler(this.textBoxMatrix0_0_TextChanged);
            // 
            // textBoxMatrix0_1
            // 
            this.textBoxMatrix0_1.Location = new System.Drawing.Point(129, 57);
            this.textBoxMatrix0_1.Name = "textBoxMatrix0_1";
            this.textBoxMatrix0_1.ReadOnly = true;
            this.textBoxMatrix0_1.Size = new System.Drawing.Size(100, 20);
            this.textBoxMatrix0_1.TabIndex = 1;
            this.textBoxMatrix0_1.Text = "0";
            this.textBoxMatrix0_1.TextChanged += new System.EventHandler(this.textBoxMatrix0_1_TextChanged);
            // 
            // textBoxMatrix1_0
            // 
            this.textBoxMatrix1_0.Location = new System.Drawing.Point(23, 83);
            this.textBoxMatrix1_0.Name = "textBoxMatrix1_0";
            this.textBoxMatrix1_0.ReadOnly = true;
            this.textBoxMatrix1_0.Size = new System.Drawing.Size(100, 20);
            this.textBoxMatrix1_0.TabIndex = 2;
            this.textBoxMatrix1_0.Text = "0";
            this.textBoxMatrix1_0.TextChanged += new System.EventHandler(this.textBoxMatrix1_0_TextChanged);
            // 
            // textBoxMatrix1_1
            // 
            this.textBoxMatrix1_1.Location = new System.Drawing.Point(129, 83);
            this.textBoxMatrix1_1.Name = "textBoxMatrix1_1";
            this.textBoxMatrix1_1.ReadOnly = true;
            this.textBoxMatrix1_1.Size = new System.Drawing.Size(100, 20);
            this.textBoxMatrix1_1.TabIndex = 3;
            this.textBoxMatrix1_1.Text = "0";
            this.textBoxMatrix1_1.TextChanged += new System.EventHandler(this.textBoxMatrix1_1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Original Calibration Matrix Below:";
            // 
            // buttonAddExperimentCancel
            // 
            this.buttonAddExperimentCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddExperimentCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAddExperimentCancel.FlatAppearance.BorderSize = 0;
            this.buttonAddExperimentCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddExperimentCancel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonAddExperimentCancel.Location = new System.Drawing.Point(384, 440);
            this.buttonAddExperimentCancel.Name = "buttonAddExperimentCancel";
            this.buttonAddExperimentCancel.Size = new System.Drawing.Size(53, 30);
            this.buttonAddExperimentCancel.TabIndex = 7;
            this.buttonAddExperimentCancel.Text = "cancel";
            this.buttonAddExperimentCancel.UseVisualStyleBackColor = false;
            this.buttonAddExperimentCancel.Visible = false;
            this.buttonAddExperimentCancel.Click += new System.EventHandler(this.buttonAddExperimentCancel_Click);
            // 
            // buttonAddExperimentOK
            // 
            this.buttonAddExperimentOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddExperimentOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAddExperimentOK.FlatAppearance.BorderSize = 0;
            this.buttonAddExperimentOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAddExperimentOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddExperimentOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonAddExperimentOK.Location = new System.Drawing.Point(443, 440);
            this.buttonAddExperimentOK.Name = "buttonAddExperimentOK";
            this.buttonAddExperimentOK.Size = new System.Drawing.Size(53, 30);
            this.buttonAddExperimentOK.TabIndex = 6;
            this.buttonAddExperimentOK.Text = "ok";
            this.buttonAddExperimentOK.UseVisualStyleBackColor = false;
            this.buttonAddExperimentOK.Click += new System.EventHandler(this.buttonAddExperimentOK_Click);
            // 
            // checkBoxApplyMatrixToRestOfFiles
            // 
            this.checkBoxApplyMatrixToRestOfFiles.AutoSize = true;
            this.checkBoxApplyMatrixToRestOfFiles.Checked = true;
            this.checkBoxApplyMatrixToRestOfFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxApplyMatrixToRestOfFiles.Location = new System.Drawing.Point(349, 4);
            this.checkBoxApplyMatrixToRestOfFiles.Name = "checkBoxApplyMatrixToRestOfFiles";
            this.checkBoxApplyMatrixToRestOfFiles.Size = new System.Drawing.Size(147, 17);
            this.checkBoxApplyMatrixToRestOfFiles.TabIndex = 8;
            this.checkBoxApplyMatrixToRestOfFiles.Text = "Apply matrix to rest of files";
            this.checkBoxApplyMatrixToRestOfFiles.UseVisualStyleBackColor = true;
            this.checkBoxApplyMatrixToRestOfFiles.Visible = false;
            this.checkBoxApplyMatrixToRestOfFiles.CheckedChanged += new System.EventHandler(this.checkBoxApplyMatrixToRestOfFiles_CheckedChanged);
            // 
            // labelRawFilename
            // 
            this.labelRawFilename.AutoSize = true;
            this.labelRawFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelRawFilename.Location = new System.Drawing.Point(0, 0);
            this.labelRawFilename.Name = "labelRawFilename";
            this.labelRawFilename.Size = new System.Drawing.Size(74, 13);
            this.labelRawFilename.TabIndex = 9;
            this.labelRawFilename.Text = "Raw Filename";
            this.labelRawFilename.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonApplyIdentityMatrix
            // 
            this.buttonApplyIdentityMatrix.Location = new System.Drawing.Point(260, 0);
            this.buttonApplyIdentityMatrix.Name = "buttonApplyIdentityMatrix";
            this.buttonApplyIdentityMatrix.Size = new System.Drawing.Size(89, 23);
            this.buttonApplyIdentityMatrix.TabIndex = 10;
            this.buttonApplyIdentityMatrix.Text = "Set to Identity";
            this.buttonApplyIdentityMatrix.UseVisualStyleBackColor = true;
            this.buttonApplyIdentityMatrix.Visible = false;
            this.buttonApplyIdentityMatrix.Click += new System.EventHandler(this.buttonApplyIdentityMatrix_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(314, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "New Calibration Matrix Below:";
            // 
            // textBoxNewMatrix1_1
            // 
            this.textBoxNewMatrix1_1.Location = new System.Drawing.Point(399, 85);
            this.textBoxNewMatrix1_1.Name = "textBoxNewMatrix1_1";
            this.textBoxNewMatrix1_1.ReadOnly = true;
            this.textBoxNewMatrix1_1.Size = new System.Drawing.Size(100, 20);
            this.textBoxNewMatrix1_1.TabIndex = 14;
            this.textBoxNewMatrix1_1.Text = "0";
            // 
            // textBoxNewMatrix1_0
            // 
            this.textBoxNewMatrix1_0.Location = new System.Drawing.Point(293, 85);
            this.textBoxNewMatrix1_0.Name = "textBoxNewMatrix1_0";
            this.textBoxNewMatrix1_0.ReadOnly = true;
            this.textBoxNewMatrix1_0.Size = new System.Drawing.Size(100, 20);
            this.textBoxNewMatrix1_0.TabIndex = 13;
            this.textBoxNewMatrix1_0.Text = "0";
            // 
            // textBoxNewMatrix0_1
            // 
            this.textBoxNewMatrix0_1.Location = new System.Drawing.Point(399, 59);
            this.textBoxNewMatrix0_1.Name = "textBoxNewMatrix0_1";
            this.textBoxNewMatrix0_1.ReadOnly = true;
            this.textBoxNewMatrix0_1.Size = new System.Drawing.Size(100, 20);
            this.textBoxNewMatrix0_1.TabIndex = 12;
            this.textBoxNewMatrix0_1.Text = "0";
            // 
            // textBoxNewMatrix0_0
            // 
            this.textBoxNewMatrix0_0.Location = new System.Drawing.Point(293, 59);
            this.textBoxNewMatrix0_0.Name = "textBoxNewMatrix0_0";
            this.textBoxNewMatrix0_0.ReadOnly = true;
            this.textBoxNewMatrix0_0.Size = new System.Drawing.Size(100, 20);
            this.textBoxNewMatrix0_0.TabIndex = 11;
            this.textBoxNewMatrix0_0.Text = "0";
            // 
            // richTextBoxCalibrationInfo
            // 
            this.richTextBoxCalibrationInfo.Location = new System.Drawing.Point(23, 141);
            this.richTextBoxCalibrationInfo.Name = "richTextBoxCalibrationInfo";
            this.richTextBoxCalibrationInfo.ReadOnly = true;
            this.richTextBoxCalibrationInfo.Size = new System.Drawing.Size(473, 275);
            this.richTextBoxCalibrationInfo.TabIndex = 16;
            this.richTextBoxCalibrationInfo.Text = "";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(20, 115);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(77, 13);
            this.labelInfo.TabIndex = 17;
            this.labelInfo.Text = "Calibration Info";
            // 
            // QSVerifyCalibrationMatrixForm
            // 
            this.AcceptButton = this.buttonAddExperimentOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 479);
            this.ControlBox = false;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.richTextBoxCalibrationInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxNewMatrix1_1);
            this.Controls.Add(this.textBoxNewMatrix1_0);
            this.Controls.Add(this.textBoxNewMatrix0_1);
            this.Controls.Add(this.textBoxNewMatrix0_0);
            this.Controls.Add(this.buttonApplyIdentityMatrix);
            this.Controls.Add(this.labelRawFilename);
            this.Controls.Add(this.checkBoxApplyMatrixToRestOfFiles);
            this.Controls.Add(this.buttonAddExperimentCancel);
            this.Controls.Add(this.buttonAddExperimentOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxMatrix1_1);
            this.Controls.Add(this.textBoxMatrix1_0);
            this.Controls.Add(this.textBoxMatrix0_1);
            this.Controls.Add(this.textBoxMatrix0_0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "QSVerifyCalibrationMatrixForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verify New Calibration Matrix";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxMatrix0_0;
        private System.Windows.Forms.TextBox textBoxMatrix0_1;
        private System.Windows.Forms.TextBox textBoxMatrix1_0;
        private System.Windows.Forms.TextBox textBoxMatrix1_1;
        private System.Windows.Forms.Label label1;
        private BorderlessButton buttonAddExperimentCancel;
        private BorderlessButton buttonAddExperimentOK;
        private System.Windows.Forms.CheckBox checkBoxApplyMatrixToRestOfFiles;
        public System.Windows.Forms.Label labelRawFilename;
        private System.Windows.Forms.Button buttonApplyIdentityMatrix;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxNewMatrix1_1;
        private System.Windows.Forms.TextBox textBoxNewMatrix1_0;
        private System.Windows.Forms.TextBox textBoxNewMatrix0_1;
        private System.Windows.Forms.TextBox textBoxNewMatrix0_0;
        public System.Windows.Forms.RichTextBox richTextBoxCalibrationInfo;
        private System.Windows.Forms.Label labelInfo;
    }
}
