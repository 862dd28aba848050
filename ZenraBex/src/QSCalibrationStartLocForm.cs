/*
 * Asks for a filename and a starting calibration well, and checks both before the form hides
 * itself and records OK in result. Clicking OK does not close the form by itself, so a failed
 * check shows a message, puts focus back on the bad field and leaves the dialog open. Cancel hides
 * the form and records Cancel. The two text boxes and result are public, so the entered values and
 * the outcome can be read from outside after the form is hidden.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Runtime.InteropServices;

namespace ZenraBex
{
    public partial class QSCalibrationStartLocForm : Form
    {
        #region Active Form events

        #region Constructor and painter

        /// <summary>
        /// Win32 GDI import that creates a region with rounded corners from the rectangle's edge
        /// coordinates and the corner ellipse width and height.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
        int nLeftRect,
        int nTopRect,
        int nRightRect,
        int nBottomRect,
        int nWidthEllipse,
        int nHeightEllipse);

        /// <summary>
        /// Win32 GDI import that frees a GDI object handle, such as a region returned by
        /// CreateRoundRectRgn.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public MainForm QSMainForm = null;

        public bool Success = false;

        /// <summary>
        /// Outcome of the dialog: None until a button handler runs, then OK or Cancel.
        /// </summary>
        public DialogResult result = DialogResult.None;

        public QSCalibrationStartLocForm(MainForm mainform)
        {
            InitializeComponent();
            QSMainForm = mainform;

            // Suppleness for OK and Cancel keys.
            this.buttonOK.DialogResult = DialogResult.None;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            // With OK as AcceptButton, Enter runs buttonOK_Click, and because its DialogResult is
            // None the form stays open when a check fails; Escape goes to buttonCancel.
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.richTextBoxStartingCalibrationWell.Focus();
        }

        // Draw form border
        private void QSCalibrationStartLocForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics border = e.Graphics;
            border.SmoothingMode = SmoothingMode.HighQuality;
            // The using blocks dispose the brush and pen after drawing; width and height are
            // reduced by 2 so the 2-pixel pen fits inside the form bounds.
            using (SolidBrush brush = new SolidBrush(Color.Transparent))
            using (Pen pen = new Pen(Color.Black, 2))
            {
                border.FillRectangle(brush, 0, 0, this.Width, this.Height);
                border.DrawRoundedRectangle(pen, 0, 0, this.Width - 2, this.Height - 2, 10);
            }
        }
        #endregion

        #region Check Filename Entered, Starting Calibration Well Validity, Okay or Cancel Buttons, etc.
        /// <summary>
        /// Builds a regex character class from Path.GetInvalidFileNameChars and rejects any name
        /// containing one of them; Regex.Escape stops characters such as backslash from being read
        /// as regex syntax. An empty string returns true, so the caller checks for emptiness
        /// separately.
        /// </summary>
        private bool IsValidFilename(string testName)
        {
            string strTheseAreInvalidFileNameChars = new string(System.IO.Path.GetInvalidFileNameChars());
            Regex regInvalidFileName = new Regex("[" + Regex.Escape(strTheseAreInvalidFileNameChars) + "]");

            if (regInvalidFileName.IsMatch(testName)) { return false; }

            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.richTextBoxFilename.Text == "")
            {
                MessageBox.Show("Please specify a valid filename", "Incorrect Color Calibration Filenmae", MessageBoxButtons.OK);
                this.richTextBoxFilename.Focus();
                return;
            }

            if (!IsValidFilename(richTextBoxFilename.Text))
            {
                MessageBox.Show("Please specify a valid filename", "Incorrect Color Calibration Filenmae", MessageBoxButtons.OK);
                this.richTextBoxFilename.Focus();
                return;
            }

            // The well text must be exactly three characters, so A01 passes here while A1 or A001
            // do not; the next step checks the content.
            if (this.richTextBoxStartingCalibrationWell.Text.Length != 3)
            {
                MessageBox.Show("Please specify valid Well Position (i.e. A01, A05, A09, B01, B05, etc.) that is a beginning set of 4",
                    "Incorrect Well Entered", MessageBoxButtons.OK);
                this.richTextBoxStartingCalibrationWell.Focus();
                return;
            }

            int WellPosition = Well.ConvertToInt(this.richTextBoxStartingCalibrationWell.Text);

            // The number from Well.ConvertToInt must be a multiple of four, zero included; any
            // other value gets the same message as a wrong length.
            if (WellPosition % 4 != 0)
            {
                MessageBox.Show("Please specify valid Well Position (i.e. A01, A05, A09, B01, B05, etc.) that is a beginning set of 4",
                    "Incorrect Well Entered", MessageBoxButtons.OK);
                this.richTextBoxStartingCalibrationWell.Focus();
                return;
            }

            // The form is hidden rather than closed, so it and its public text boxes stay
            // available; result is what signals OK.
            this.Hide();

            this.result = DialogResult.OK;
        }

        /// <summary>
        /// Reached by a click or by Escape through CancelButton; it hides the form and records
        /// Cancel.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Hide();

            this.result = DialogResult.Cancel;
        }

        private void QSCalibrationStartLocForm_Activated(object sender, EventArgs e)
        {
            this.richTextBoxStartingCalibrationWell.Focus();
        }

        /// <summary>
        /// Puts the cursor in the well box once the form is visible, because focusing a control
        /// before that has no effect.
        /// </summary>
        private void QSCalibrationStartLocForm_Shown(object sender, EventArgs e)
        {
            this.richTextBoxStartingCalibrationWell.Focus();
        }
        #endregion
        
        #endregion // Active Form events
    }
}
