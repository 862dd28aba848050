/*
 * A modal two-button message dialog whose read-only rich text box acts like a static label.
 * ShowDialog sets the caption, message and button texts, chooses which button answers Enter and
 * Escape, and stores the result each button should report. It then shows the form modally and
 * returns Result, which the click handlers set before closing. The Load handler restyles the text
 * box and hooks its events so that keys are swallowed, any selection collapses and HideCaret keeps
 * the caret hidden.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ZenraBex
{
    public partial class QSSensorErrorForm : Form
    {
        public QSSensorErrorForm( Form Owner = null )
        {
            InitializeComponent();
            // Owner defaults to null, so the dialog can be built without an owning form.
            this.Owner = Owner;
        }

        /// <summary>
        /// Overwritten on every ShowDialog call and read by the click handlers.
        /// </summary>
        private DialogResult Button1Result = DialogResult.Ignore;
        private DialogResult Button2Result = DialogResult.Cancel;

        private const DialogResult DefaultButton1Result = DialogResult.Ignore;
        private const DialogResult DefaultButton2Result = DialogResult.Cancel;

        /// <summary>
        /// Holds the value ShowDialog returns. It is reset before each showing so a click from an
        /// earlier call cannot carry over.
        /// </summary>
        private DialogResult Result = DialogResult.Cancel;

        private const DialogResult DefaultDialogResult = DialogResult.Cancel;

        private void CenterText()
        {
            // Selecting all the text applies the centering to every paragraph, and deselecting
            // afterwards leaves no highlight.
            rtbErrorMsg.SelectAll();
            rtbErrorMsg.SelectionAlignment = HorizontalAlignment.Center;
            rtbErrorMsg.DeselectAll();
        }

        [DllImport( "user32.dll" )]
        public static extern int HideCaret( System.IntPtr hwnd );

        /// <summary>
        /// Empty strings keep the designer texts. For example, ShowDialog(owner, "Retry?", "",
        /// "Retry", "", true, true, DialogResult.Retry) keeps the caption "Sensor Error". Enter
        /// then clicks Button1 and returns Retry, and Escape clicks Button2 and returns Cancel.
        /// </summary>
        public DialogResult ShowDialog(
            IWin32Window owner,
            string message = "",
            string caption = "",
            string Button1Text = "",
            string Button2Text = "",
            bool Button1IsDefault = false,
            bool Button2IsCancel = true,
            DialogResult Button1Result = DialogResult.Ignore,
            DialogResult Button2Result = DialogResult.Cancel,
            bool CenterText = true
            )
        {
            if( !String.IsNullOrEmpty( caption ) ) this.Text = caption;
            if( !String.IsNullOrEmpty( message ) ) rtbErrorMsg.Text = message;
            // The CenterText parameter hides the method of the same name, so the call needs this.
            // It runs after the message is set so that the new text is what gets centered.
            if( CenterText ) this.CenterText();
            if( !String.IsNullOrEmpty( Button1Text ) ) Button1.Text = Button1Text;
            if( !String.IsNullOrEmpty( Button2Text ) ) Button2.Text = Button2Text;
            if( Button1IsDefault )
                AcceptButton = Button1;
            else
                AcceptButton = Button2;

            if( Button2IsCancel )
                CancelButton = Button2;
            else
                CancelButton = Button1;

            this.Button1Result = Button1Result;
            this.Button2Result = Button2Result;

            Result = DefaultDialogResult;
            // The return value of base.ShowDialog is discarded, and Result is returned instead.
            base.ShowDialog( owner );

            // Enter and Escape go through AcceptButton and CancelButton, which click a button, so
            // Result is set. If no button is clicked, Result keeps the default Cancel value.
            return Result;
        }

        //============================================================================
        // Event handlers
        //============================================================================

        private void Button1_Click( object sender, EventArgs e )
        {
            // Records the configured result before closing so ShowDialog can return it.
            Result = Button1Result;
            this.Close();
        }

        private void Button2_Click( object sender, EventArgs e )
        {
            Result = Button2Result;
            this.Close();
        }

        private void QSSensorErrorForm_Load( object sender, EventArgs e )
        {
            rtbErrorMsg.BackColor = SystemColors.Control;
            rtbErrorMsg.SelectionBackColor = SystemColors.Control;
            rtbErrorMsg.BorderStyle = BorderStyle.None;
            rtbErrorMsg.Cursor = Cursors.Arrow;
            // HideSelection together with the selection handler below keeps any highlight from
            // showing.
            rtbErrorMsg.HideSelection = true;
            rtbErrorMsg.ReadOnly = true;
            rtbErrorMsg.SelectionProtected = true;
            rtbErrorMsg.TabStop = false;
            rtbErrorMsg.WordWrap = true;
            
            rtbErrorMsg.GotFocus += new EventHandler( rtbErrorMsg_GotFocus );
            rtbErrorMsg.KeyDown += new KeyEventHandler( rtbErrorMsg_KeyDown );
            rtbErrorMsg.SelectionChanged += new EventHandler( rtbErrorMsg_SelectionChanged );
            rtbErrorMsg.VScroll += new EventHandler( rtbErrorMsg_VScroll );
            rtbErrorMsg.MouseDown += new MouseEventHandler( rtbErrorMsg_MouseDown );
            rtbErrorMsg.MouseUp += new MouseEventHandler( rtbErrorMsg_MouseUp );
            rtbErrorMsg.MouseMove += new MouseEventHandler( rtbErrorMsg_MouseMove );
        }

        private void rtbErrorMsg_GotFocus( object sender, EventArgs e )
        {
            // Tries to move focus off the text box when the form has a parent.
            if( this.Parent != null ) this.Parent.Focus();
        }

        private void rtbErrorMsg_KeyDown( object sender, KeyEventArgs e )
        {
            // Marks every key as handled so keys pressed in the box have no effect.
            e.Handled = true;
        }

        private void rtbErrorMsg_SelectionChanged( object sender, EventArgs e )
        {
            // Collapses any selection the user makes, then hides the caret again.
            rtbErrorMsg.SelectionLength = 0;
            HideCaret( rtbErrorMsg.Handle );
        }

        private void rtbErrorMsg_VScroll( object sender, EventArgs e )
        {
            HideCaret( rtbErrorMsg.Handle );
        }

        private void rtbErrorMsg_MouseDown( object sender, MouseEventArgs e )
        {
            HideCaret( rtbErrorMsg.Handle );
        }

        private void rtbErrorMsg_MouseUp( object sender, MouseEventArgs e )
        {
            HideCaret( rtbErrorMsg.Handle );
        }

        private void rtbErrorMsg_MouseMove( object sender, MouseEventArgs e )
        {
            // Hides the caret only while a mouse button is held, as during a drag, rather than on
            // every plain move.
            if( e.Button != 0 ) HideCaret( rtbErrorMsg.Handle );
        }
    }

}
