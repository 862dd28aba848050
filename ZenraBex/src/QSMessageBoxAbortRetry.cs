/*
 * Shows a modal two-button prompt over a given owner and reports which button closed it as a
 * DialogResult. ShowThis puts the caption and message on the form, blocks in ShowDialog, and then
 * returns whatever value a click handler stored in result. The left button is labelled Retry by
 * default, is the Enter-key target and gives Yes. The right button is labelled Abort by default
 * and gives Cancel. The two text setters relabel the buttons and must run before ShowThis, because
 * ShowThis blocks while the dialog is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Resources;

namespace ZenraBex
{
    public partial class QSMessageBoxAbortRetry : Form
    {
        /// <summary>
        /// Imports the GDI function that builds a rounded-rectangle region from corner coordinates
        /// and ellipse size. The handle it returns is a GDI object that is released with
        /// DeleteObject.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// ShowThis returns this value. It starts as OK and ShowThis does not reset it, so a close
        /// that bypasses both buttons returns OK on first use, or the previous click on a reused
        /// instance.
        /// </summary>
        private DialogResult result = DialogResult.OK;

        public QSMessageBoxAbortRetry(System.Windows.Forms.Form Owner)
        {
            InitializeComponent();

            this.Owner = Owner;
        }

        public void setButtonLeftText(String text)
        {
            buttonLeft.Text = text;
        }

        public void setButtonRightText(String text)
        {
            buttonRight.Text = text;
        }

        public DialogResult ShowThis(IWin32Window owner, String message = "", String caption = "MessageBox", MessageBoxButtons msgButtons = MessageBoxButtons.OK, MessageBoxIcon msgIcon = MessageBoxIcon.Asterisk)
        {
            this.Text = caption;
            this.labelQuestion.Text = message;
            // ShowDialog blocks until a click handler calls Close, so result already holds the
            // chosen value by the time it is returned.
            this.ShowDialog(owner);
            return result;
        }

        private void buttonLeft_Click(object sender, EventArgs e)
        {
            result = System.Windows.Forms.DialogResult.Yes;   // Yes = Retry
            Close();
        }

        private void buttonMiddle_Click(object sender, EventArgs e)
        {
            result = System.Windows.Forms.DialogResult.No;
            Close();
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {
            // Cancel is what the right button returns; that button is labelled Abort unless
            // setButtonRightText changes it.
            result = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Draws a 2-pixel black rounded outline, inset to Width - 2 and Height - 2 so the pen
        /// stays on the form.
        /// </summary>
        private void QSMessageBoxAbortRetry_Paint(object sender, PaintEventArgs e)
        {
            Graphics G = e.Graphics;
            G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            G.FillRectangle(new SolidBrush(Color.Transparent), 0, 0, this.Width, this.Height);
            System.Drawing.Drawing2D.GraphicsExtension.DrawRoundedRectangle(G, new System.Drawing.Pen(System.Drawing.Color.Black, 2), 0, 0, this.Width - 2, this.Height - 2, 10);
        }
    }
}
