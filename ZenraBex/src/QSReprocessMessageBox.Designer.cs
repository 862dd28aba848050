namespace ZenraBex
{
    partial class QSReprocessMessageBox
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
            this.richTextBoxQuestion = new System.Windows.Forms.RichTextBox();
            this.richTextBoxDetails = new System.Windows.Forms.RichTextBox();
            this.radioButtonKeepManualSettings = new System.Windows.Forms.RadioButton();
            this.radioButtonReAnalyzeData = new System.Windows.Forms.RadioButton();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBoxQuestion
            // 
            this.richTextBoxQuestion.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.richTextBoxQuestion.Location = new System.Drawing.Point(20, 16);
            this.richTextBoxQuestion.Name = "richTextBoxQuestion";
            this.richTextBoxQuestion.ReadOnly = true;
            this.richTextBoxQuestion.Size = new System.Drawing.Size(440, 40);
            this.richTextBoxQuestion.TabIndex = 0;
            this.richTextBoxQuestion.Text = "";
            // 
            // richTextBoxDetails
            // 
            this.richTextBoxDetails.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxDetails.Location = new System.Drawing.Point(20, 62);
            this.richTextBoxDetails.Name = "richTextBoxDetails";
            this.richTextBoxDetails.ReadOnly = true;
            this.richTextBoxDetails.Size = new System.Drawing.Size(440, 110);
            this.richTextBoxDetails.TabIndex = 1;
            this.richTextBoxDetails.Text = "";
            // 
            // radioButtonKeepManualSettings
            // 
            this.radioButtonKeepManualSettings.AutoSize = true;
            this.radioButtonKeepManualSettings.Checked = true;
            this.radioButtonKeepManualSettings.Location = new System.Drawing.Point(23, 180);
            this.radioButtonKeepManualSettings.Name = "radioButtonKeepManualSettings";
            this.radioButtonKeepManualSettings.TabIndex = 2;
            this.radioButtonKeepManualSettings.TabStop = true;
            this.radioButtonKeepManualSettings.Text = "Keep manual thresholds and clusters";
            this.radioButtonKeepManualSettings.UseVisualStyleBackColor = true;
            // 
            // radioButtonReAnalyzeData
            // 
            this.radioButtonReAnalyzeData.AutoSize = true;
            this.radioButtonReAnalyzeData.Location = new System.Drawing.Point(23, 203);
            this.radioButtonReAnalyzeData.Name = "radioButtonReAnalyzeData";
            this.radioButtonReAnalyzeData.TabIndex = 3;
            this.radioButtonReAnalyzeData.Text = "Re-analyze the data automatically";
            this.radioButtonReAnalyzeData.UseVisualStyleBackColor = true;
            // 
            // buttonLeft
            // 
            this.buttonLeft.Location = new System.Drawing.Point(284, 236);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(85, 23);
            this.buttonLeft.TabIndex = 4;
            this.buttonLeft.Text = "Reprocess";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.Location = new System.Drawing.Point(375, 236);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(85, 23);
            this.buttonRight.TabIndex = 5;
            this.buttonRight.Text = "Cancel";
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // QSReprocessMessageBox
            // 
            this.AcceptButton = this.buttonLeft;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonRight;
            this.ClientSize = new System.Drawing.Size(480, 274);
            this.ControlBox = false;
            this.Controls.Add(this.richTextBoxQuestion);
            this.Controls.Add(this.richTextBoxDetails);
            this.Controls.Add(this.radioButtonKeepManualSettings);
            this.Controls.Add(this.radioButtonReAnalyzeData);
            this.Controls.Add(this.buttonLeft);
            this.Controls.Add(this.buttonRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "QSReprocessMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Load Plate File";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.RichTextBox richTextBoxQuestion;
        public System.Windows.Forms.RichTextBox richTextBoxDetails;
        public System.Windows.Forms.RadioButton radioButtonKeepManualSettings;
        public System.Windows.Forms.RadioButton radioButtonReAnalyzeData;
        public System.Windows.Forms.Button buttonLeft;
        public System.Windows.Forms.Button buttonRight;
    }
}
