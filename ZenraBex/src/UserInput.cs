/*
 * A fixed-size dialog that shows a prompt label, a text box and two buttons. Callers change the
 * text and layout through the exposed controls, show the dialog, then read DialogResult and the
 * text box. OK returns DialogResult.OK, and the second button, whose caption is "Retry", returns
 * DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
	public class UserInput : Form
	{

		#region Components
		private System.ComponentModel.IContainer components;

		public UserInput()
		{
			InitializeComponent();
		}

		private BorderlessButton borderlessButtonOk;

		private BorderlessButton borderlessButtonCancel;

		private TextBox textBoxUserInput;
		private Label labelUserInput;

		private void borderlessButtonOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void borderlessButtonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion

		#region Properties
		public TextBox TextBoxUserInput
		{
			get { return this.textBoxUserInput; }
		}

		public Label LabelUserInput
		{
			get { return this.labelUserInput; }
		}

		public BorderlessButton OKButton
		{
			get { return this.borderlessButtonOk; }
		}

		public BorderlessButton CancelButton
		{
			get { return this.borderlessButtonCancel;}
		}


		#endregion


		#region Methods

		public void CenterOKButtonHorizontally()
		{
			// With the 409-pixel client width and a 75-pixel button, Left becomes (409 - 75) / 2 =
			// 167 after integer division.
			this.borderlessButtonOk.Left = (this.ClientRectangle.Width - this.borderlessButtonOk.Width) / 2;
 
		}
		#endregion

	

		#region Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.borderlessButtonOk = new ZenraBex.BorderlessButton();
			this.borderlessButtonCancel = new ZenraBex.BorderlessButton();
			this.textBoxUserInput = new System.Windows.Forms.TextBox();
			this.labelUserInput = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// borderlessButtonOk
			// 
			this.borderlessButtonOk.Location = new System.Drawing.Point(108, 86);
			this.borderlessButtonOk.Name = "borderlessButtonOk";
			this.borderlessButtonOk.Size = new System.Drawing.Size(75, 23);
			this.borderlessButtonOk.TabIndex = 0;
			this.borderlessButtonOk.Text = "OK";
			this.borderlessButtonOk.UseVisualStyleBackColor = true;
			this.borderlessButtonOk.Click += new System.EventHandler(this.borderlessButtonOk_Click);
			// 
			// borderlessButtonCancel
			// 
			this.borderlessButtonCancel.Location = new System.Drawing.Point(225, 86);
			this.borderlessButtonCancel.Name = "borderlessButtonCancel";
			this.borderlessButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.borderlessButtonCancel.TabIndex = 1;
			this.borderlessButtonCancel.Text = "Retry";
			this.borderlessButtonCancel.UseVisualStyleBackColor = true;
			this.borderlessButtonCancel.Click += new System.EventHandler(this.borderlessButtonCancel_Click);
			// 
			// textBoxUserInput
			// 
			this.textBoxUserInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxUserInput.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxUserInput.Location = new System.Drawing.Point(13, 49);
			this.textBoxUserInput.Name = "textBoxUserInput";
			this.textBoxUserInput.Size = new System.Drawing.Size(384, 20);
			this.textBoxUserInput.TabIndex = 2;
			// 
			// labelUserInput
			// 
			this.labelUserInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUserInput.Location = new System.Drawing.Point(12, 16);
			this.labelUserInput.Name = "labelUserInput";
			this.labelUserInput.Size = new System.Drawing.Size(385, 26);
			this.labelUserInput.TabIndex = 3;
			this.labelUserInput.Text = "User Input / Notification";
			this.labelUserInput.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// UserInput
			// 
			this.AcceptButton = this.borderlessButtonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(409, 161);
			this.ControlBox = false;
			this.Controls.Add(this.labelUserInput);
			this.Controls.Add(this.textBoxUserInput);
			this.Controls.Add(this.borderlessButtonCancel);
			this.Controls.Add(this.borderlessButtonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User Input";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
