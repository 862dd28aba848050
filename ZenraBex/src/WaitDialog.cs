/*
 * A wait form that starts queued asynchronous delegates and closes itself once the base dialog
 * stops reporting busy. Callers queue delegates with AddAsyncOp before Show or ShowDialog. OnLoad
 * then passes each one to the base RunAsyncOperation and starts a timer whose ticks poll
 * IsAsyncBusy. If nothing was queued, OnLoad shows an error and closes the form instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ZenraBex
{
    public class WaitDialog : AsyncBaseDialog
    {
        private AsyncProcessDelegate[] AsyncOps;
        private IContainer components;
        private Timer WaitTimer;
        private Button WaitLabel;

        public WaitDialog()
        {
            InitializeComponent();

            // The timer stays off until operations start, so no tick can close the form early.
            WaitTimer.Enabled = false;
            WaitTimer.Interval = 250;
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string Label
        {
            get { return WaitLabel.Text; }
            set { WaitLabel.Text = value; }
        }

        public int TimerInterval
        {
            get { return WaitTimer.Interval; }
            set { WaitTimer.Interval = value; }
        }

        public void AddAsyncOp(AsyncProcessDelegate d)
        {
            try
            {
                int i = (AsyncOps == null) ? 0 : AsyncOps.Length;
                // Grows the array by one slot per call; with two queued, i is 2, the length
                // becomes 3 and d goes at index 2. The same delegate added twice runs twice.
                Array.Resize(ref AsyncOps, i + 1);
                AsyncOps[i] = d;
            }
            catch (Exception ex)
            {
                // Failures are appended to a fixed log path and not rethrown, so the caller is not
                // told.
                string path = Path.Combine("C:\\DrariRel\\Logs", "ZenraBex.log");
                File.AppendAllText(path, string.Format("{0} WaitDialog.AddAsyncOp Exception: {1}",
                    DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff]"), ex.Message));
            }
        }

        public bool RunAsyncOps()
        {
            if (AsyncOps != null)
            {
                // Delegates are started in the order they were added, before the timer begins
                // polling.
                foreach (AsyncProcessDelegate d in AsyncOps) RunAsyncOperation(d);

                WaitTimer.Start();

                return true;
            }

            // Nothing queued: no operation or timer is started.
            return false;
        }

        public void RunAsyncOp(AsyncProcessDelegate d)
        {
            RunAsyncOperation(d);

            WaitTimer.Start();
        }

        private void WaitTimer_Tick(object sender, EventArgs e)
        {
            // Keeps polling while busy; the first idle tick stops the timer and closes the form.
            if (IsAsyncBusy) return;

            WaitTimer.Stop();

            this.Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer, skip base loading and the queue check entirely.
            if (this.DesignMode) return;

            base.OnLoad(e);
        
            if (AsyncOps != null)
                RunAsyncOps();
            else{
                MessageBox.Show(this, "Must Add Asynchronous Operations before\n" +
                                    "WaitDialog.ShowDialog (Modal) or\n" +
                                    "WaitDialog.Show (Modeless) is called.",
                                     "ZenraBex Error");
                this.Close();
            }
        }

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
            this.components = new Container();
            this.WaitTimer = new Timer(this.components);
            this.WaitLabel = new Button();
            this.SuspendLayout();
            // 
            // WaitTimer
            // 
            this.WaitTimer.Tick += new EventHandler(this.WaitTimer_Tick);
            // 
            // WaitLabel
            // 
            this.WaitLabel.BackColor = SystemColors.Window;
            this.WaitLabel.Dock = DockStyle.Fill;
            this.WaitLabel.FlatAppearance.BorderSize = 0;
            this.WaitLabel.FlatStyle = FlatStyle.Flat;
            this.WaitLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.WaitLabel.Location = new Point(0, 0);
            this.WaitLabel.Name = "WaitLabel";
            this.WaitLabel.Size = new Size(404, 161);
            this.WaitLabel.TabIndex = 0;
            this.WaitLabel.TabStop = false;
            this.WaitLabel.Text = "Please Wait for Run to Complete...";
            this.WaitLabel.UseVisualStyleBackColor = true;
            // 
            // WaitDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(404, 161);
            this.ControlBox = false;
            this.Controls.Add(this.WaitLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "WaitDialog";
            this.ShowInTaskbar = false;
            this.Text = "ZenraBex Run Completing.  Please Wait...";
            this.ResumeLayout(false);
        }
    }
}
