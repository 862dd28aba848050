namespace ZenraBex
{
    partial class QSSensorErrorForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSSensorErrorForm));
            this.rtbErrorMsg = new System.Windows.Forms.RichTextBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rtbErrorMsg
            // 
            this.rtbErrorMsg.BackColor = System.Drawing.SystemColors.Control;
            this.rtbErrorMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbErrorMsg.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rtbErrorMsg.Location = new System.Drawing.Point(13, 12);
            this.rtbErrorMsg.Name = "rtbErrorMsg";
            this.rtbErrorMsg.ReadOnly = true;
            this.rtbErrorMsg.Size = new System.Drawing.Size(346, 76);
            this.rtbErrorMsg.TabIndex = 0;
            this.rtbErrorMsg.TabStop = false;
            this.rtbErrorMsg.Text = resources.GetString("rtbErrorMsg.Text");
            // 
            // Button1
            // 
            this.Button1.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.Button1.Location = new System.Drawing.Point(12, 94);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(146, 23);
            this.Button1.TabIndex = 1;
            this.Button1.Text = "Ignore and Continue";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Button2
            // 
            this.Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button2.Location = new System.Drawing.Point(275, 94);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(84, 23);
            this.Button2.TabIndex = 2;
            this.Button2.Text = "Cancel";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // QSSensorErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 131);
            this.ControlBox = false;
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.rtbErrorMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "QSSensorErrorForm";
            this.ShowInTaskbar = false;
            this.Text = "Sensor Error";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.QSSensorErrorForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtbErrorMsg;
        private System.Windows.Forms.Button Button1;
        private System.Windows.Forms.Button Button2;
    }
}
