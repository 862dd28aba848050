using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Start-up splash window. ShowSplash shows it (without a message loop of its own, on the
    /// thread that builds the main window) until CloseSplash closes it.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen splash;
        private Label labelTitle;
        private Label labelStatus;

        public SplashScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while the splash window is shown.
        /// </summary>
        public static bool DoesSplashExist
        {
            get { return splash != null && !splash.IsDisposed; }
        }

        public static void ShowSplash()
        {
            if (DoesSplashExist) return;
            splash = new SplashScreen();
            splash.Show();
            splash.Refresh();
        }

        public static void CloseSplash()
        {
            if (DoesSplashExist) splash.Close();
            splash = null;
        }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelStatus = new Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = DockStyle.Fill;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 26F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = Color.FromArgb(26, 59, 105);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "ZenraBex";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelStatus
            // 
            this.labelStatus.Dock = DockStyle.Bottom;
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(420, 30);
            this.labelStatus.Text = "Version " + Application.ProductVersion + "    Loading...";
            this.labelStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 220);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ZenraBex";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
