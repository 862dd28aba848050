namespace ZenraBex
{
    partial class QSCalibrationStartLocForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new BorderlessButton();
            this.buttonOK = new BorderlessButton();
            this.labelFilename = new System.Windows.Forms.Label();
            this.richTextBoxStartingCalibrationWell = new System.Windows.Forms.TextBox();
            this.richTextBoxFilename = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 60);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(824, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Please specify valid Well Position (i.e. A01, A05, A09, B01, B05, etc.) that is a beginning set of 4";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonCancel.Location = new System.Drawing.Point(455, 140);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(71, 37);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonOK.Location = new System.Drawing.Point(533, 140);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(71, 37);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "ok";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelFilename
            // 
            this.labelFilename.AutoSize = true;
            this.labelFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFilename.Location = new System.Drawing.Point(157, 11);
            this.labelFilename.Margin = new System.Windows.Forms.Padding(0);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(85, 20);
            this.labelFilename.TabIndex = 10;
            this.labelFilename.Text = "Filename";
            // 
            // richTextBoxStartingCalibrationWell
            // 
            this.richTextBoxStartingCalibrationWell.Location = new System.Drawing.Point(455, 95);
            this.richTextBoxStartingCalibrationWell.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxStartingCalibrationWell.Name = "richTextBoxStartingCalibrationWell";
            this.richTextBoxStartingCalibrationWell.Size = new System.Drawing.Size(68, 22);
            this.richTextBoxStartingCalibrationWell.TabIndex = 1;
            // 
            // richTextBoxFilename
            // 
            this.richTextBoxFilename.Location = new System.Drawing.Point(299, 9);
            this.richTextBoxFilename.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxFilename.Name = "richTextBoxFilename";
            this.richTextBoxFilename.Size = new System.Drawing.Size(401, 22);
            this.richTextBoxFilename.TabIndex = 0;
            this.richTextBoxFilename.Text = "ColorComp";
            // 
            // QSCalibrationStartLocForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 191);
            this.ControlBox = false;
            this.Controls.Add(this.richTextBoxFilename);
            this.Controls.Add(this.richTextBoxStartingCalibrationWell);
            this.Controls.Add(this.labelFilename);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSCalibrationStartLocForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Calibration Well";
            this.Shown += new System.EventHandler(this.QSCalibrationStartLocForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private BorderlessButton buttonCancel;
        private BorderlessButton buttonOK;
        private System.Windows.Forms.Label labelFilename;
        public System.Windows.Forms.TextBox richTextBoxStartingCalibrationWell;
        public System.Windows.Forms.TextBox richTextBoxFilename;
    }
}
