namespace ZenraBex
{
    partial class QSMessageBoxAbortContinue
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
            this.buttonAbort = new System.Windows.Forms.Button();
            this.buttonContinue = new System.Windows.Forms.Button();
            this.lblErrorDetected = new System.Windows.Forms.Label();
            this.lblInstrumentError = new System.Windows.Forms.Label();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAbort.Location = new System.Drawing.Point(31, 109);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(96, 23);
            this.buttonAbort.TabIndex = 0;
            this.buttonAbort.Text = "Abort";
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // buttonContinue
            // 
            this.buttonContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonContinue.Location = new System.Drawing.Point(210, 109);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(96, 23);
            this.buttonContinue.TabIndex = 1;
            this.buttonContinue.Text = "Continue";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // lblErrorDetected
            // 
            this.lblErrorDetected.AutoSize = true;
            this.lblErrorDetected.Location = new System.Drawing.Point(28, 20);
            this.lblErrorDetected.Name = "lblErrorDetected";
            this.lblErrorDetected.Size = new System.Drawing.Size(165, 13);
            this.lblErrorDetected.TabIndex = 7;
            this.lblErrorDetected.Text = "An instrument error was detected:";
            // 
            // lblInstrumentError
            // 
            this.lblInstrumentError.AutoSize = true;
            this.lblInstrumentError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrumentError.Location = new System.Drawing.Point(28, 50);
            this.lblInstrumentError.Name = "lblInstrumentError";
            this.lblInstrumentError.Size = new System.Drawing.Size(268, 13);
            this.lblInstrumentError.TabIndex = 8;
            this.lblInstrumentError.Text = "Check instrument power and USB connection.";
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Location = new System.Drawing.Point(28, 80);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(140, 13);
            this.lblQuestion.TabIndex = 9;
            this.lblQuestion.Text = "Abort or Continue with Run?";
            // 
            // QSMessageBoxAbortContinue
            // 
            this.AcceptButton = this.buttonAbort;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(337, 149);
            this.ControlBox = false;
            this.Controls.Add(this.lblQuestion);
            this.Controls.Add(this.lblInstrumentError);
            this.Controls.Add(this.lblErrorDetected);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.buttonAbort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QSMessageBoxAbortContinue";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instrument Error Detected";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.Button buttonContinue;
        private System.Windows.Forms.Label lblErrorDetected;
        private System.Windows.Forms.Label lblInstrumentError;
        private System.Windows.Forms.Label lblQuestion;
    }
}
