namespace ZenraBex
{
    partial class QSCalibrationMatrixForm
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
            this.radioButtonQlbFile = new System.Windows.Forms.RadioButton();
            this.radioButtonDyeSet = new System.Windows.Forms.RadioButton();
            this.comboBoxDyeSet = new System.Windows.Forms.ComboBox();
            this.radioButtonIdentity = new System.Windows.Forms.RadioButton();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.textBoxM0 = new System.Windows.Forms.TextBox();
            this.textBoxM1 = new System.Windows.Forms.TextBox();
            this.textBoxM2 = new System.Windows.Forms.TextBox();
            this.textBoxM3 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonQlbFile
            // 
            this.radioButtonQlbFile.AutoSize = true;
            this.radioButtonQlbFile.Location = new System.Drawing.Point(20, 16);
            this.radioButtonQlbFile.Name = "radioButtonQlbFile";
            this.radioButtonQlbFile.TabIndex = 0;
            this.radioButtonQlbFile.Text = "Use the matrices stored in the raw data files";
            this.radioButtonQlbFile.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonDyeSet
            // 
            this.radioButtonDyeSet.AutoSize = true;
            this.radioButtonDyeSet.Location = new System.Drawing.Point(20, 42);
            this.radioButtonDyeSet.Name = "radioButtonDyeSet";
            this.radioButtonDyeSet.TabIndex = 1;
            this.radioButtonDyeSet.Text = "Use the matrix of dye set:";
            this.radioButtonDyeSet.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBoxDyeSet
            // 
            this.comboBoxDyeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDyeSet.Location = new System.Drawing.Point(190, 40);
            this.comboBoxDyeSet.Name = "comboBoxDyeSet";
            this.comboBoxDyeSet.Size = new System.Drawing.Size(130, 21);
            this.comboBoxDyeSet.TabIndex = 2;
            // 
            // radioButtonIdentity
            // 
            this.radioButtonIdentity.AutoSize = true;
            this.radioButtonIdentity.Location = new System.Drawing.Point(20, 68);
            this.radioButtonIdentity.Name = "radioButtonIdentity";
            this.radioButtonIdentity.TabIndex = 3;
            this.radioButtonIdentity.Text = "Use the identity matrix (no compensation)";
            this.radioButtonIdentity.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.AutoSize = true;
            this.radioButtonManual.Location = new System.Drawing.Point(20, 94);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.TabIndex = 4;
            this.radioButtonManual.Text = "Enter the matrix:";
            this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // textBoxM0 .. textBoxM3 (row-major 2 x 2)
            // 
            this.textBoxM0.Location = new System.Drawing.Point(190, 92);
            this.textBoxM0.Name = "textBoxM0";
            this.textBoxM0.Size = new System.Drawing.Size(62, 20);
            this.textBoxM0.TabIndex = 5;
            this.textBoxM1.Location = new System.Drawing.Point(258, 92);
            this.textBoxM1.Name = "textBoxM1";
            this.textBoxM1.Size = new System.Drawing.Size(62, 20);
            this.textBoxM1.TabIndex = 6;
            this.textBoxM2.Location = new System.Drawing.Point(190, 118);
            this.textBoxM2.Name = "textBoxM2";
            this.textBoxM2.Size = new System.Drawing.Size(62, 20);
            this.textBoxM2.TabIndex = 7;
            this.textBoxM3.Location = new System.Drawing.Point(258, 118);
            this.textBoxM3.Name = "textBoxM3";
            this.textBoxM3.Size = new System.Drawing.Size(62, 20);
            this.textBoxM3.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(164, 154);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 154);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // QSCalibrationMatrixForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(340, 192);
            this.Controls.Add(this.radioButtonQlbFile);
            this.Controls.Add(this.radioButtonDyeSet);
            this.Controls.Add(this.comboBoxDyeSet);
            this.Controls.Add(this.radioButtonIdentity);
            this.Controls.Add(this.radioButtonManual);
            this.Controls.Add(this.textBoxM0);
            this.Controls.Add(this.textBoxM1);
            this.Controls.Add(this.textBoxM2);
            this.Controls.Add(this.textBoxM3);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QSCalibrationMatrixForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Color Compensation Matrix";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioButtonQlbFile;
        private System.Windows.Forms.RadioButton radioButtonDyeSet;
        private System.Windows.Forms.ComboBox comboBoxDyeSet;
        private System.Windows.Forms.RadioButton radioButtonIdentity;
        private System.Windows.Forms.RadioButton radioButtonManual;
        private System.Windows.Forms.TextBox textBoxM0;
        private System.Windows.Forms.TextBox textBoxM1;
        private System.Windows.Forms.TextBox textBoxM2;
        private System.Windows.Forms.TextBox textBoxM3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
