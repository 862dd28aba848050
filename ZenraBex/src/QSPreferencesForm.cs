/*
 * Lets the user choose the manual threshold-line color (plus a hidden auto color) and toggle
 * threshold lines, keeping edits in its controls until they are written back. Initialize loads the
 * main form's default and user colors and the static show flag into the controls. OnApplyOrOK
 * copies those controls back to the main form and into Settings.Default. OK applies and closes
 * with Yes, Apply applies and stays open, and Cancel closes with Cancel without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraBex.Properties;
using System.Drawing.Drawing2D;

namespace ZenraBex 
{
    public partial class QSPreferencesForm : Form 
    {
        public MainForm QSMainForm = null;

        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect,
            int nWidthEllipse,
            int nHeightEllipse);

        [System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// ShowThis returns this value. It stays OK if the dialog closes without OK or Cancel, for
        /// example from the close box, and Apply never changes it.
        /// </summary>
        private DialogResult result = DialogResult.OK;

        // Update these variables when the form is loaded.
        Color QSPrefs_ManualThresholdColor = Color.Magenta;
        /// <summary>
        /// The QSPrefs_ fields hold the main form's default colors and the QSUserPrefs_ fields hold
        /// the user's colors. Magenta lasts only until Initialize overwrites them.
        /// </summary>
        Color QSUserPrefs_ManualThresholdColor = Color.Magenta;
        Color QSPrefs_AutoThresholdColor = Color.Magenta;
        Color QSUserPrefs_AutoThresholdColor = Color.Magenta;

        public QSPreferencesForm(MainForm mainform, string message = "",                                
                                 string caption = "MessageBox",
                                 MessageBoxButtons msgButtons = MessageBoxButtons.OK /* ignored */,
                                 MessageBoxIcon msgIcon = MessageBoxIcon.Asterisk /* ignored */ ) 
        {
            // Must run before Initialize, which writes into the pickers and checkbox that
            // InitializeComponent creates.
            InitializeComponent();
            QSMainForm = mainform;
            Initialize();
        }

        public void Initialize()
        {
            QSPrefs_ManualThresholdColor = MainForm.QSMainForm.QSPrefs_ManualThresholdColor;
            QSUserPrefs_ManualThresholdColor = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
            this.colorPickerManualThresholdColor.Value = QSUserPrefs_ManualThresholdColor;

            QSPrefs_AutoThresholdColor = MainForm.QSMainForm.QSPrefs_AutoThresholdColor;
            QSUserPrefs_AutoThresholdColor = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
            this.colorPickerAutoThresholdColor.Value = QSUserPrefs_AutoThresholdColor;

            // A null flag counts as showing lines, so the checkbox is forced on. A set flag is
            // copied only when it differs from the checkbox.
            if (MainForm.ShowThresholdLines != null)
            {
                if (this.checkBoxShowThresholdLines.Checked != MainForm.ShowThresholdLines)
                {
                    this.checkBoxShowThresholdLines.Checked = MainForm.ShowThresholdLines.Value;
                }
            }
            else if (!this.checkBoxShowThresholdLines.Checked)
            {
                this.checkBoxShowThresholdLines.Checked = true;
            }
        }

        public void setButtonLeftText(string text) {
            this.buttonLeft.Text = text;
        }

        public void setButtonMiddleText(string text) {
            this.buttonMiddle.Text = text;
        }

        public void setButtonRightText(string text) {
            this.buttonRight.Text = text;
        }

        public DialogResult ShowThis(IWin32Window owner, string message = "",
                                     string caption = "Preferences",
                                     MessageBoxButtons msgButtons = MessageBoxButtons.OK /* ignored */,
                                     MessageBoxIcon msgIcon = MessageBoxIcon.Asterisk /* ignored */ ) 
        {    
            // Sets the title, blocks until the dialog closes, then returns the result field rather
            // than ShowDialog's return value.
            this.Text = caption;
            this.ShowDialog(owner);
            return result;
        }
        
        private void OnApplyOrOK() 
        {
            
            // This makes the static flag non-null, so later Initialize calls copy it instead of
            // defaulting to shown.
            MainForm.ShowThresholdLines = checkBoxShowThresholdLines.Checked;
            Settings.Default.ShowThresholdLines = checkBoxShowThresholdLines.Checked;

            // Both values are read from the pickers. The auto picker is hidden, so its value is
            // normally the one Initialize loaded.
            MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor = colorPickerAutoThresholdColor.Value;
            MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor = colorPickerManualThresholdColor.Value;

            String aColor;
            // The main form turns each color into a string before it is stored in its setting.
            // aColor is reused for both colors.
            MainForm.QSMainForm.WriteColorToString(MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor, out aColor);
            Settings.Default.QSAutoThresholdColor = aColor;

            MainForm.QSMainForm.WriteColorToString(MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor, out aColor);
            Settings.Default.QSManualThresholdColor = aColor;
        }

        #region Event Handlers

        private void buttonLeft_Click(object sender, EventArgs e)
        {
            OnApplyOrOK();
            result = DialogResult.Yes;
            Close();
        }

        private void buttonMiddle_Click(object sender, EventArgs e)
        {
            OnApplyOrOK();
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so picker and checkbox edits are dropped. A manual Reset
            // has already written its show flag, though.
            this.result = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Fills the surface with a transparent brush, then draws a 2-pixel black rounded outline
        /// with corner value 10, kept 2 pixels short of Width and Height.
        /// </summary>
        private void QSPreferencesForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics graph = e.Graphics;

            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // set the surface transparent
            using (SolidBrush brush = new SolidBrush(Color.Transparent))
            {
                graph.FillRectangle(brush, 0, 0, Width, Height);
            }

            // draw your own form border
            using (Pen pen = new Pen(Color.Black, 2f))
            {
                graph.DrawRoundedRectangle(pen, 0, 0, Width - 2, Height - 2, 10);
            }
        }

        #endregion Event Handlers

        #region Threshold Group

        private void colorPickerAutoThresholdColor_TextChanged(object sender, EventArgs e)
        {
            QSUserPrefs_AutoThresholdColor = colorPickerAutoThresholdColor.Value; 
        }

        private void colorPickerManualThresholdColor_TextChanged(object sender, EventArgs e)
        {
            QSUserPrefs_ManualThresholdColor = colorPickerManualThresholdColor.Value;
        }

        private void buttonResetAutoThreshold_Click(object sender, EventArgs e)
        {
            colorPickerAutoThresholdColor.Value = MainForm.QSMainForm.QSPrefs_AutoThresholdColor;
        }

        private void buttonResetManualThreshold_Click(object sender, EventArgs e)
        {
            // Turns lines back on and restores the default manual color in the picker. The show
            // flag is written at once, as null with the setting true, while the color waits for
            // Apply or OK.
            if (!this.checkBoxShowThresholdLines.Checked)
            {
                this.checkBoxShowThresholdLines.Checked = true;
            }
            if (colorPickerManualThresholdColor.Value != MainForm.QSMainForm.QSPrefs_ManualThresholdColor)
            {
                colorPickerManualThresholdColor.Value = MainForm.QSMainForm.QSPrefs_ManualThresholdColor;
            }
            MainForm.ShowThresholdLines = null;
            Settings.Default.ShowThresholdLines = true;
        }

        /// <summary>
        /// Toggling does nothing here; the checkbox is read only when Apply or OK runs.
        /// </summary>
        private void checkBoxShowThresholdLines_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion Threshold Group
    }
}
