/*
 * A modal three-button message box that shows an RTF message and reports which button closed it.
 * Callers may relabel the buttons or disable the middle one before calling ShowThis. The left
 * button gives Yes, the middle No and the right Cancel, and any other close gives the initial OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZenraBex
{
    public partial class QSRichTextMessageBox : Form
    {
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
        /// Stays OK unless a button handler replaces it before calling Close.
        /// </summary>
        private DialogResult result = DialogResult.OK;

        public QSRichTextMessageBox()
        {
            InitializeComponent();
        }

        public void setButtonLeftText(string text)
        {
            this.buttonLeft.Text = text;
        }

        public void setButtonMiddleText(string text)
        {
            this.buttonMiddle.Text = text;
        }

        public void setButtonMiddleDisabled()
        {
            // With the middle button disabled, No can no longer be chosen by clicking it.
            this.buttonMiddle.Enabled = false;
        }

        public void setButtonRightText(string text)
        {
            this.buttonRight.Text = text;
        }

        public DialogResult ShowThis(IWin32Window owner, string message = "",
                                     string caption = "MessageBox",
                                     MessageBoxButtons msgButtons = MessageBoxButtons.OK /* ignored */,
                                     MessageBoxIcon msgIcon = MessageBoxIcon.Asterisk /* ignored */ )
        {
            this.Text = caption;
            // The message is assigned as RTF markup, not plain text, so callers must pass an RTF
            // document.
            this.richTextBoxMessage.Rtf = message;
            // Blocks until a button handler or the close box ends the dialog. The result field is
            // returned, not ShowDialog's value.
            this.ShowDialog(owner);
            return result;
        }

        #region Event Handlers

        private void buttonLeft_Click(object sender, EventArgs e)
        {
            result = DialogResult.Yes;
            Close();
        }

        private void buttonMiddle_Click(object sender, EventArgs e)
        {
            result = DialogResult.No;
            Close();
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {
            result = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Draws the same border as the preferences form: a transparent fill, then a 2-pixel black
        /// rounded outline inset by the pen width.
        /// </summary>
        private void QSRichTextMessageBox_Paint(object sender, PaintEventArgs e)
        {
            var graph = e.Graphics;

            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // set the surface transparent
            using (var brush = new SolidBrush(Color.Transparent)) graph.FillRectangle(brush, 0, 0, Width, Height);

            // draw your own form border
            using (var pen = new Pen(Color.Black, 2f)) graph.DrawRoundedRectangle(pen, 0, 0, Width - 2, Height - 2, 10);
        }

        #endregion Event Handlers
    }
}
