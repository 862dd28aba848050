namespace ZenraBex
{
    partial class QSLoggingForm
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelEvents = new System.Windows.Forms.Label();
            this.textBoxEventLog = new ZenraBex.TextBoxEventLog();
            this.labelErrors = new System.Windows.Forms.Label();
            this.textBoxErrorLog = new ZenraBex.TextBoxEventLog();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.textBoxEventLog);
            this.splitContainer1.Panel1.Controls.Add(this.labelEvents);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxErrorLog);
            this.splitContainer1.Panel2.Controls.Add(this.labelErrors);
            this.splitContainer1.Size = new System.Drawing.Size(600, 500);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.TabIndex = 0;
            // 
            // labelEvents
            // 
            this.labelEvents.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEvents.Name = "labelEvents";
            this.labelEvents.Size = new System.Drawing.Size(600, 18);
            this.labelEvents.Text = "Event Log";
            // 
            // textBoxEventLog
            // 
            this.textBoxEventLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEventLog.Name = "textBoxEventLog";
            this.textBoxEventLog.ReadOnly = true;
            this.textBoxEventLog.TabIndex = 1;
            this.textBoxEventLog.WordWrap = false;
            // 
            // labelErrors
            // 
            this.labelErrors.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelErrors.Name = "labelErrors";
            this.labelErrors.Size = new System.Drawing.Size(600, 18);
            this.labelErrors.Text = "Error Log";
            // 
            // textBoxErrorLog
            // 
            this.textBoxErrorLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxErrorLog.ForeColor = System.Drawing.Color.DarkRed;
            this.textBoxErrorLog.Name = "textBoxErrorLog";
            this.textBoxErrorLog.ReadOnly = true;
            this.textBoxErrorLog.TabIndex = 2;
            this.textBoxErrorLog.WordWrap = false;
            // 
            // QSLoggingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.splitContainer1);
            this.Name = "QSLoggingForm";
            this.ShowInTaskbar = false;
            this.Text = "Run Log";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelEvents;
        private TextBoxEventLog textBoxEventLog;
        private System.Windows.Forms.Label labelErrors;
        private TextBoxEventLog textBoxErrorLog;
    }
}
