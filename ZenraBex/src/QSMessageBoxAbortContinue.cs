/*
 * Modal prompt shown after an instrument error that asks the user whether to abort or continue.
 * SetInstrumentErrorString can replace the error line before the form is shown. The button
 * handlers store Abort or Ignore in result and close the form, and the ShowDialog overloads return
 * that field in place of the base dialog result.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;


namespace ZenraBex
{
    public partial class QSMessageBoxAbortContinue : Form
    {
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
        int nLeftRect,
        int nTopRect,
        int nRightRect,
        int nBottomRect,
        int nWidthEllipse,
        int nHeightEllipse);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Starts as OK and only the two button handlers overwrite it, so OK comes back if the form
        /// closes any other way.
        /// </summary>
        private DialogResult result = DialogResult.OK;
        
        public QSMessageBoxAbortContinue(Form Owner)
        {
            this.InitializeComponent();
            this.Owner = Owner;
        }

        public void SetInstrumentErrorString(string ErrorString)
        {
            this.lblInstrumentError.Text = ErrorString;
        }

        /// <summary>
        /// Hides Form.ShowDialog with new, so this version runs only through a
        /// QSMessageBoxAbortContinue reference; a call made through a Form reference returns the
        /// base result.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            base.ShowDialog();

            return this.result;
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            base.ShowDialog(owner);

            return this.result;
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            this.result = DialogResult.Abort;
            this.Close();
        }

        private void buttonContinue_Click(object sender, EventArgs e)
        {
            // Continue is reported to the caller as Ignore.
            this.result = DialogResult.Ignore;
            this.Close();
        }

        // Draw form border
        private void QSMessageBoxAbortContinue_Paint(object sender, PaintEventArgs e)
        {
            Graphics border = e.Graphics;
            border.SmoothingMode = SmoothingMode.HighQuality;
            border.FillRectangle(new SolidBrush(Color.Transparent), 0, 0, this.Width, this.Height);
            border.DrawRoundedRectangle(new Pen(Color.Black, 2), 0, 0, this.Width - 2, this.Height - 2, 10);
        }
    }
}
