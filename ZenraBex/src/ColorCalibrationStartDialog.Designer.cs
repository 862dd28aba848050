namespace ZenraBex
{
    partial class ColorCalibrationStartDialog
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
            this.labelDyeSet = new System.Windows.Forms.Label();
            this.comboBoxDyeSet = new System.Windows.Forms.ComboBox();
            this.labelStartingWell = new System.Windows.Forms.Label();
            this.comboBoxStartingWell = new System.Windows.Forms.ComboBox();
            this.labelFilename = new System.Windows.Forms.Label();
            this.textBoxFilename = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDyeSet
            // 
            this.labelDyeSet.AutoSize = true;
            this.labelDyeSet.Location = new System.Drawing.Point(20, 20);
            this.labelDyeSet.Name = "labelDyeSet";
            this.labelDyeSet.Text = "Dye set:";
            // 
            // comboBoxDyeSet
            // 
            this.comboBoxDyeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDyeSet.Location = new System.Drawing.Point(110, 17);
            this.comboBoxDyeSet.Name = "comboBoxDyeSet";
            this.comboBoxDyeSet.Size = new System.Drawing.Size(160, 21);
            this.comboBoxDyeSet.TabIndex = 0;
            // 
            // labelStartingWell
            // 
            this.labelStartingWell.AutoSize = true;
            this.labelStartingWell.Location = new System.Drawing.Point(20, 50);
            this.labelStartingWell.Name = "labelStartingWell";
            this.labelStartingWell.Text = "Starting well:";
            // 
            // comboBoxStartingWell
            // 
            this.comboBoxStartingWell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartingWell.Location = new System.Drawing.Point(110, 47);
            this.comboBoxStartingWell.Name = "comboBoxStartingWell";
            this.comboBoxStartingWell.Size = new System.Drawing.Size(80, 21);
            this.comboBoxStartingWell.TabIndex = 1;
            // 
            // labelFilename
            // 
            this.labelFilename.AutoSize = true;
            this.labelFilename.Location = new System.Drawing.Point(20, 80);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Text = "File name:";
            // 
            // textBoxFilename
            // 
            this.textBoxFilename.Location = new System.Drawing.Point(110, 77);
            this.textBoxFilename.Name = "textBoxFilename";
            this.textBoxFilename.Size = new System.Drawing.Size(160, 20);
            this.textBoxFilename.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(114, 112);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "Start";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(195, 112);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ColorCalibrationStartDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(290, 150);
            this.Controls.Add(this.labelDyeSet);
            this.Controls.Add(this.comboBoxDyeSet);
            this.Controls.Add(this.labelStartingWell);
            this.Controls.Add(this.comboBoxStartingWell);
            this.Controls.Add(this.labelFilename);
            this.Controls.Add(this.textBoxFilename);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorCalibrationStartDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Color Calibration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelDyeSet;
        private System.Windows.Forms.ComboBox comboBoxDyeSet;
        private System.Windows.Forms.Label labelStartingWell;
        private System.Windows.Forms.ComboBox comboBoxStartingWell;
        private System.Windows.Forms.Label labelFilename;
        private System.Windows.Forms.TextBox textBoxFilename;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
