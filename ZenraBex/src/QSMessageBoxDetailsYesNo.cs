/*
 * Shows a modal Yes/No dialog with a question and a collapsible details area, and returns the
 * button the user chose. ShowThis sets the caption and question, resizes the form to the measured
 * question text, centres it over the form given to the constructor, and blocks in ShowDialog. The
 * left and right button handlers store Yes or No in the shared result field and close the form,
 * and ShowThis then returns that field. Clicking the Details link measures the details text and
 * toggles its box, resizing the form by an amount taken from that measurement.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace ZenraBex
{
    public class QSMessageBoxDetailsYesNo : Form
    {
        /// <summary>
        /// Stays Cancel unless a button handler sets it, and it is not reset between calls, so a
        /// reused instance returns whatever was last chosen.
        /// </summary>
        private DialogResult result = DialogResult.Cancel;

        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Controls are built first, then the owner is stored; ShowThis later reads this Owner to
        /// centre the dialog, so passing null makes ShowThis fail.
        /// </summary>
        public QSMessageBoxDetailsYesNo(Form Owner)
        {
            InitializeComponent();
            this.Owner = Owner;
        }

        /// <summary>
        /// Changes only the label; this button still yields Yes whatever text it shows.
        /// </summary>
        public void setButtonLeftText(String text)
        {
            this.buttonLeft.Text = text;
        }

        /// <summary>
        /// Changes only the label; this button still yields No whatever text it shows.
        /// </summary>
        public void setButtonRightText(String text)
        {
            this.buttonRight.Text = text;
        }

        /// <summary>
        /// The details text is not set here; it is read from richTextBoxDetails only when the
        /// Details link is clicked.
        /// </summary>
        public DialogResult ShowThis(IWin32Window owner, String message = "", String caption = "MessageBox", MessageBoxButtons msgButtons = MessageBoxButtons.OK, MessageBoxIcon msgIcon = MessageBoxIcon.Information)
        {
            this.Text = caption;
            richTextBoxQuestion.Text = message;

            // The form height is changed relative to its current value, so each call on the same
            // instance adjusts it again rather than starting from the designer size.
            int extraHeight = 80;
            int extraHeightDetailsButton = 40;
            int extraHeightDetailsTextBox = 40;

            System.Drawing.Size sizeDetails = new System.Drawing.Size(richTextBoxQuestion.Width, int.MaxValue);
            // The box width is passed as the limit, so long lines are wrapped when measuring.
            sizeDetails = TextRenderer.MeasureText(richTextBoxQuestion.Text, richTextBoxQuestion.Font, sizeDetails, TextFormatFlags.WordBreak);
            // Measured height plus 40 px; for example, 48 px of text gives an 88 px box.
            richTextBoxQuestion.Height = sizeDetails.Height + extraHeightDetailsTextBox;
            // The form grows by the measured height minus 40 (−80 + 40). A 48 px text adds 8 px,
            // and a 16 px text shrinks the form by 24 px.
            this.Height = this.Height + (sizeDetails.Height-extraHeight) + extraHeightDetailsButton;

            System.Drawing.Rectangle screenSize = Screen.PrimaryScreen.Bounds;
            Point upperLeftLocationScreenCenter = new Point((screenSize.Width - this.Width) / 2, (screenSize.Height - this.Height) / 2 - 15);
            Point upperLeftLocationOwner = new Point((Owner.Width - this.Width) / 2, (Owner.Height - this.Height) / 2);
            // Centres on the constructor's Owner, not the owner argument, so Owner must be
            // non-null. StartPosition is Manual, so this location is kept.
            Point upperLeftLocation = new Point(Owner.Location.X + (Owner.Width - this.Width) / 2, Owner.Location.Y + (Owner.Height - this.Height) / 2);
            this.Location = upperLeftLocation;

            // Blocks until a button handler calls Close, so result holds the choice.
            ShowDialog(owner);

            return result;
        }

        /// <summary>
        /// Also reached by pressing Enter, since this button is the form's AcceptButton.
        /// </summary>
        private void buttonLeft_Click(System.Object sender, System.EventArgs e)
        {
            result = DialogResult.Yes;
            Close();
        }

        private void buttonMiddle_Click(System.Object sender, System.EventArgs e)
        {
            result = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Only this handler and the left one set a Yes or No result; any other way of closing
        /// leaves the stored value unchanged.
        /// </summary>
        private void buttonRight_Click(System.Object sender, System.EventArgs e)
        {
            result = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Uses HighQuality smoothing and draws a 2 px black outline through the
        /// DrawRoundedRectangle call, with its right and bottom edges pulled in by 2 px and a
        /// corner value of 10.
        /// </summary>
        private void QSMessageBoxDetailsYesNo_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), 0, 0, Width, Height);
            graphics.DrawRoundedRectangle(new System.Drawing.Pen(Color.Black, 2), 0, 0, (this.Width - 2), (this.Height - 2), 10);
        }

        /// <summary>
        /// Toggles the details box: the visible branch hides it and shrinks the form, the other
        /// grows the form, moves the box up and shows it.
        /// </summary>
        private void borderlessButtonDetails_Click(System.Object sender, System.EventArgs e)
        {
            int extraHeight = 75;
            int extraHeightDetailsButton = 75;
            int extraHeightDetailsTextBox = 40;
            int extraHeightDetailsTextBoxWithoutButtonHeight = 40;

            System.Drawing.Size sizeDetails = new System.Drawing.Size(richTextBoxDetails.Width, int.MaxValue);
            sizeDetails = TextRenderer.MeasureText(richTextBoxDetails.Text, richTextBoxDetails.Font, sizeDetails, TextFormatFlags.WordBreak);
            // Reset to the measured height on every click, so the ±40 below is applied from the
            // measurement, not from the current height.
            richTextBoxDetails.Height = sizeDetails.Height;
            // For example, a 100 px measurement gives 60, so the form changes by 60 + 75 = 135 px.
            // Collapsing undoes expanding only if the details text is unchanged in between.
            extraHeight = sizeDetails.Height - extraHeightDetailsTextBoxWithoutButtonHeight;

            // Both branches resize the form first; because the details box is anchored to the
            // bottom, that resize also shifts it, and the explicit location change is applied on
            // top.
            if (richTextBoxDetails.Visible)
            {
                richTextBoxDetails.Visible = false;
                this.Height = this.Height - extraHeight - extraHeightDetailsButton;
                richTextBoxDetails.Height = richTextBoxDetails.Height - extraHeightDetailsTextBox;
                // Moves the box back down by the same amount the expand branch moved it up.
                richTextBoxDetails.Location = new Point(richTextBoxDetails.Location.X, richTextBoxDetails.Location.Y + extraHeight + extraHeightDetailsTextBox);
                // Collapsed, the Details link sits 10 px below the question box.
                borderlessButtonDetails.Location = new Point(richTextBoxQuestion.Location.X, richTextBoxQuestion.Location.Y + richTextBoxQuestion.Height + 10);
            }
            else
            {
                this.Height = this.Height + extraHeight + extraHeightDetailsButton;
                richTextBoxDetails.Height = richTextBoxDetails.Height + extraHeightDetailsTextBox;
                richTextBoxDetails.Location = new Point(richTextBoxDetails.Location.X, richTextBoxDetails.Location.Y - extraHeight - extraHeightDetailsTextBox);
                // Expanded, the Details link sits 35 px above the details box.
                borderlessButtonDetails.Location = new Point(richTextBoxDetails.Location.X, richTextBoxDetails.Location.Y - 35);
                // Made visible only after its size and location are final.
                richTextBoxDetails.Visible = true;
            }
            
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from code and only if it was created; the
            // base Form then releases the window.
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
            this.buttonRight = new Button();
            this.buttonLeft = new Button();
            this.borderlessButtonDetails = new BorderlessButton();
            this.richTextBoxDetails = new RichTextBox();
            this.richTextBoxQuestion = new RichTextBox();
            this.SuspendLayout();
            // 
            // buttonRight
            // 
            this.buttonRight.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonRight.Location = new System.Drawing.Point(635, 257);
            this.buttonRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(128, 28);
            this.buttonRight.TabIndex = 5;
            this.buttonRight.Text = "No";
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // buttonLeft
            // 
            this.buttonLeft.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.buttonLeft.Location = new System.Drawing.Point(48, 257);
            this.buttonLeft.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(128, 28);
            this.buttonLeft.TabIndex = 4;
            this.buttonLeft.Text = "Yes";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // borderlessButtonDetails
            // 
            this.borderlessButtonDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.None)));
            this.borderlessButtonDetails.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.borderlessButtonDetails.FlatAppearance.BorderSize = 0;
            this.borderlessButtonDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderlessButtonDetails.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonDetails.Location = new System.Drawing.Point(43, 169);
            this.borderlessButtonDetails.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.borderlessButtonDetails.Name = "borderlessButtonDetails";
            this.borderlessButtonDetails.Size = new System.Drawing.Size(79, 31);
            this.borderlessButtonDetails.TabIndex = 147;
            this.borderlessButtonDetails.Text = "Details";
            this.borderlessButtonDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.borderlessButtonDetails.UseVisualStyleBackColor = false;
            this.borderlessButtonDetails.Click += new System.EventHandler(this.borderlessButtonDetails_Click);
            // 
            // richTextBoxDetails
            // 
            this.richTextBoxDetails.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.richTextBoxDetails.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxDetails.Location = new System.Drawing.Point(48, 201);
            this.richTextBoxDetails.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.richTextBoxDetails.Name = "richTextBoxDetails";
            this.richTextBoxDetails.Size = new System.Drawing.Size(715, 49);
            this.richTextBoxDetails.TabIndex = 148;
            this.richTextBoxDetails.Text = "";
            this.richTextBoxDetails.Visible = false;
            // 
            // richTextBoxQuestion
            // 
            this.richTextBoxQuestion.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.richTextBoxQuestion.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxQuestion.Location = new System.Drawing.Point(48, 38);
            this.richTextBoxQuestion.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.richTextBoxQuestion.Name = "richTextBoxQuestion";
            this.richTextBoxQuestion.Size = new System.Drawing.Size(715, 98);
            this.richTextBoxQuestion.TabIndex = 149;
            this.richTextBoxQuestion.Text = "Question?";
            // 
            // QSMessageBoxDetailsYesNo
            // 
            this.AcceptButton = this.buttonLeft;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 340);
            this.ControlBox = false;
            this.Controls.Add(this.richTextBoxQuestion);
            this.Controls.Add(this.richTextBoxDetails);
            this.Controls.Add(this.borderlessButtonDetails);
            this.Controls.Add(this.buttonRight);
            this.Controls.Add(this.buttonLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "QSMessageBoxDetailsYesNo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DetailsYesNo Title";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The buttons and text boxes are public, so other code can set their properties directly;
        /// the returned result still depends only on which handler ran.
        /// </summary>
        public System.Windows.Forms.Button buttonRight;
        public System.Windows.Forms.Button buttonLeft;
        private BorderlessButton borderlessButtonDetails;
        /// <summary>
        /// Starts empty and hidden; its text is measured each time the Details link is clicked.
        /// </summary>
        public System.Windows.Forms.RichTextBox richTextBoxDetails;
        public System.Windows.Forms.RichTextBox richTextBoxQuestion;
    }
}
