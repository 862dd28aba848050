namespace ZenraBex
{
    partial class QS21CFR11PDFPasswordForm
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
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxNoPassword = new System.Windows.Forms.CheckBox();
            this.checkBoxSinglePage = new System.Windows.Forms.CheckBox();
            this.labelError = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(20, 22);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.TabIndex = 0;
            this.labelPassword.Text = "PDF password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(110, 19);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(180, 20);
            this.textBoxPassword.TabIndex = 1;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(107, 44);
            this.labelError.Name = "labelError";
            this.labelError.TabIndex = 6;
            this.labelError.Text = "Enter a password or choose no password.";
            this.labelError.Visible = false;
            // 
            // checkBoxNoPassword
            // 
            this.checkBoxNoPassword.AutoSize = true;
            this.checkBoxNoPassword.Location = new System.Drawing.Point(23, 64);
            this.checkBoxNoPassword.Name = "checkBoxNoPassword";
            this.checkBoxNoPassword.TabIndex = 2;
            this.checkBoxNoPassword.Text = "Do not protect the PDF with a password";
            this.checkBoxNoPassword.UseVisualStyleBackColor = true;
            this.checkBoxNoPassword.CheckedChanged += new System.EventHandler(this.checkBoxNoPassword_CheckedChanged);
            // 
            // checkBoxSinglePage
            // 
            this.checkBoxSinglePage.AutoSize = true;
            this.checkBoxSinglePage.Location = new System.Drawing.Point(23, 87);
            this.checkBoxSinglePage.Name = "checkBoxSinglePage";
            this.checkBoxSinglePage.TabIndex = 3;
            this.checkBoxSinglePage.Text = "Render the table on a single page";
            this.checkBoxSinglePage.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(134, 118);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(215, 118);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // QS21CFR11PDFPasswordForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(310, 156);
            this.ControlBox = false;
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.checkBoxNoPassword);
            this.Controls.Add(this.checkBoxSinglePage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "QS21CFR11PDFPasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export to PDF";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.CheckBox checkBoxNoPassword;
        private System.Windows.Forms.CheckBox checkBoxSinglePage;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
