/*
 * Builds the run-options dialog. It asks for the acquisition order (rows or columns), a dye set
 * for the probe wells and one for the Eva wells, and shows an override routines folder when one is
 * given. The constructor fills each combo from its mask and formats the well counts into the
 * labels. It then restores the saved order and probes dye set from application settings and
 * decides whether OK starts enabled. Both combo change handlers recompute that through
 * EnableOkButton. The designer gives OK and Abort the dialog results OK and Abort, and OK's click
 * handler first copies the order and probes dye set name back into the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
	public class RunOptionsForm : Form
	{
		private System.ComponentModel.IContainer components;
		private GroupBox groupBoxRowOrColumnOrder;
		private RadioButton radioButtonAcquireDataByColumns;
		private RadioButton radioButtonAcquireDataByRows;
		private GroupBox groupBoxDyeSetProbes;
		private ComboBox comboBoxDyeSetForProbes;
		private Button buttonOk;
		private Button buttonAbort;
		private GroupBox groupBoxRoutinesFolder;
		private Label label1;
		private TextBox pathValueTextBox;
		private Label labelSelectProbesDyeSet;
		private GroupBox groupBoxDyeSetInterc;
		private Label labelSelectIntercDyeSet;
		private ComboBox comboBoxDyeSetForEva;


		public RunOptionsForm(uint dyeSetMaskForProbes, int numberOfProbesWells, uint dyeSetMaskForEva, int numberOfIntercWells, string overrideRoutinesFolder)
		{
			// Has to come first, because every later line uses controls created here.
			InitializeComponent();
			// Each combo lists only the dye sets allowed by its own mask. The two masks are
			// independent.
			this.comboBoxDyeSetForProbes.Items.AddRange(ZenraBex.DyeSet.GetDyeSets(dyeSetMaskForProbes).Cast<object>().ToArray());
			this.comboBoxDyeSetForEva.Items.AddRange(ZenraBex.DyeSet.GetDyeSets(dyeSetMaskForEva).Cast<object>().ToArray());
			// The designer text holds {0} {1}: 1 gives "(1 well)", 3 gives "(3 wells)". The
			// placeholders are consumed here, so a second format call would have nothing to fill.
			this.labelSelectProbesDyeSet.Text = string.Format(this.labelSelectProbesDyeSet.Text, numberOfProbesWells, (numberOfProbesWells == 1) ? "well" : "wells");
			this.labelSelectIntercDyeSet.Text = string.Format(this.labelSelectIntercDyeSet.Text, numberOfIntercWells, (numberOfIntercWells == 1) ? "well" : "wells");
			// A group with zero wells is disabled, and EnableOkButton then stops requiring a
			// selection there.
			this.groupBoxDyeSetProbes.Enabled = (numberOfProbesWells > 0);
			this.groupBoxDyeSetInterc.Enabled = (numberOfIntercWells > 0);

			// Goes through the AquireWellsByColumn setter, so exactly one radio button ends up
			// checked.
			this.AquireWellsByColumn = ZenraBex.Properties.Settings.Default.RunOptionsAquireWellsByColumn;
			// SingleOrDefault throws if two dye sets share the saved name. When nothing ends up
			// selected, the next line falls back to the first allowed probes set.
			this.SelectedDyeSet = ZenraBex.DyeSet.DyeSets.Where(ds => ds.Name == Properties.Settings.Default.RunOptionsDyeSetName).SingleOrDefault();
			// A saved set outside the probes mask is not among this combo's items, so
			// SelectedDyeSet still reads null here and the fallback applies.
			this.SelectedDyeSet = this.SelectedDyeSet ?? ZenraBex.DyeSet.GetDyeSets(dyeSetMaskForProbes).FirstOrDefault();
			// The Eva selection is not remembered between runs and always starts at the first
			// allowed set.
			this.SelectedDyeSetForEva = ZenraBex.DyeSet.GetDyeSets(dyeSetMaskForEva).FirstOrDefault();

			// Must run after both selections are assigned, since it reads them.
			this.buttonOk.Enabled = EnableOkButton();

			// Null hides the folder group. Any other value is shown read-only.
			if (overrideRoutinesFolder != null)
			{
				// The designer makes this box read-only, so the path can only be viewed.
				this.pathValueTextBox.Text = overrideRoutinesFolder;
			}
			else
			{
				this.groupBoxRoutinesFolder.Visible = false;
			}
		}

		/// <summary>
		/// Example: with 0 probe wells the probes group is disabled. With 2 Eva wells and an empty
		/// Eva mask, the Eva combo has no selection, so the result is false and OK stays disabled.
		/// </summary>
		private bool EnableOkButton()
		{
			// OK needs a selected dye set in every enabled group. A disabled group (no wells)
			// counts as satisfied.
			return (this.SelectedDyeSet != null || !this.groupBoxDyeSetProbes.Enabled) && (this.SelectedDyeSetForEva != null || !this.groupBoxDyeSetInterc.Enabled);
		}

		public ZenraBex.DyeSet SelectedDyeSet
		{
			// Reads null when nothing is selected, which EnableOkButton and buttonOk_Click both
			// check for.
			get { return this.comboBoxDyeSetForProbes.SelectedItem as ZenraBex.DyeSet; }
			// Assigning null clears the selection and raises SelectedIndexChanged only if the
			// index changes.
			set { this.comboBoxDyeSetForProbes.SelectedItem = value; }
		}

		public ZenraBex.DyeSet SelectedDyeSetForEva
		{
			get { return this.comboBoxDyeSetForEva.SelectedItem as ZenraBex.DyeSet; }
			set { this.comboBoxDyeSetForEva.SelectedItem = value; }
		}


		public bool AquireWellsByColumn
		{
			// Only the Columns button is read. Rows is taken to be its opposite.
			get { return this.radioButtonAcquireDataByColumns.Checked; }
			set
			{
				// Sets Columns, then Rows to the opposite, so exactly one option is checked.
				this.radioButtonAcquireDataByRows.Checked = !(this.radioButtonAcquireDataByColumns.Checked = value);
			}
		}

		/// <summary>
		/// Writes to the in-memory settings only; nothing is saved here. The stored dye set name is
		/// kept when no probes set is selected, and the Eva choice is never stored.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			ZenraBex.Properties.Settings.Default.RunOptionsAquireWellsByColumn = this.AquireWellsByColumn;
			// The guard matters when the probes group is disabled and its combo has no selection.
			if(this.SelectedDyeSet != null) ZenraBex.Properties.Settings.Default.RunOptionsDyeSetName = this.SelectedDyeSet.Name;
		}

		private void comboBoxDyeSetForProbes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Also fires while the constructor assigns selections. That is harmless, because the
			// constructor recomputes the state afterwards.
			this.buttonOk.Enabled = this.EnableOkButton();
		}

		private void comboBoxDyeSetForEva_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.buttonOk.Enabled = this.EnableOkButton();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit dispose, never from the
			// finalizer path.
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
			this.groupBoxRowOrColumnOrder = new System.Windows.Forms.GroupBox();
			this.radioButtonAcquireDataByColumns = new System.Windows.Forms.RadioButton();
			this.radioButtonAcquireDataByRows = new System.Windows.Forms.RadioButton();
			this.groupBoxDyeSetProbes = new System.Windows.Forms.GroupBox();
			this.labelSelectProbesDyeSet = new System.Windows.Forms.Label();
			this.comboBoxDyeSetForProbes = new System.Windows.Forms.ComboBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.groupBoxRoutinesFolder = new System.Windows.Forms.GroupBox();
			this.pathValueTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxDyeSetInterc = new System.Windows.Forms.GroupBox();
			this.labelSelectIntercDyeSet = new System.Windows.Forms.Label();
			this.comboBoxDyeSetForEva = new System.Windows.Forms.ComboBox();
			this.groupBoxRowOrColumnOrder.SuspendLayout();
			this.groupBoxDyeSetProbes.SuspendLayout();
			this.groupBoxRoutinesFolder.SuspendLayout();
			this.groupBoxDyeSetInterc.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxRowOrColumnOrder
			// 
			this.groupBoxRowOrColumnOrder.Controls.Add(this.radioButtonAcquireDataByColumns);
			this.groupBoxRowOrColumnOrder.Controls.Add(this.radioButtonAcquireDataByRows);
			this.groupBoxRowOrColumnOrder.Location = new System.Drawing.Point(12, 12);
			this.groupBoxRowOrColumnOrder.Name = "groupBoxRowOrColumnOrder";
			this.groupBoxRowOrColumnOrder.Size = new System.Drawing.Size(375, 49);
			this.groupBoxRowOrColumnOrder.TabIndex = 2;
			this.groupBoxRowOrColumnOrder.TabStop = false;
			this.groupBoxRowOrColumnOrder.Text = "Acquire Data By";
			// 
			// radioButtonAcquireDataByColumns
			// 
			this.radioButtonAcquireDataByColumns.AutoSize = true;
			this.radioButtonAcquireDataByColumns.Location = new System.Drawing.Point(245, 19);
			this.radioButtonAcquireDataByColumns.Name = "radioButtonAcquireDataByColumns";
			this.radioButtonAcquireDataByColumns.Size = new System.Drawing.Size(65, 17);
			this.radioButtonAcquireDataByColumns.TabIndex = 1;
			this.radioButtonAcquireDataByColumns.TabStop = true;
			this.radioButtonAcquireDataByColumns.Text = "Columns";
			this.radioButtonAcquireDataByColumns.UseVisualStyleBackColor = true;
			// 
			// radioButtonAcquireDataByRows
			// 
			this.radioButtonAcquireDataByRows.AutoSize = true;
			this.radioButtonAcquireDataByRows.Location = new System.Drawing.Point(146, 19);
			this.radioButtonAcquireDataByRows.Name = "radioButtonAcquireDataByRows";
			this.radioButtonAcquireDataByRows.Size = new System.Drawing.Size(52, 17);
			this.radioButtonAcquireDataByRows.TabIndex = 0;
			this.radioButtonAcquireDataByRows.TabStop = true;
			this.radioButtonAcquireDataByRows.Text = "Rows";
			this.radioButtonAcquireDataByRows.UseVisualStyleBackColor = true;
			// 
			// groupBoxDyeSetProbes
			// 
			this.groupBoxDyeSetProbes.Controls.Add(this.labelSelectProbesDyeSet);
			this.groupBoxDyeSetProbes.Controls.Add(this.comboBoxDyeSetForProbes);
			this.groupBoxDyeSetProbes.Location = new System.Drawing.Point(12, 67);
			this.groupBoxDyeSetProbes.Name = "groupBoxDyeSetProbes";
			this.groupBoxDyeSetProbes.Size = new System.Drawing.Size(375, 72);
			this.groupBoxDyeSetProbes.TabIndex = 3;
			this.groupBoxDyeSetProbes.TabStop = false;
			this.groupBoxDyeSetProbes.Text = "Dye Set";
			// 
			// labelSelectProbesDyeSet
			// 
			this.labelSelectProbesDyeSet.AutoSize = true;
			this.labelSelectProbesDyeSet.Location = new System.Drawing.Point(7, 20);
			this.labelSelectProbesDyeSet.Name = "labelSelectProbesDyeSet";
			this.labelSelectProbesDyeSet.Size = new System.Drawing.Size(171, 13);
			this.labelSelectProbesDyeSet.TabIndex = 2;
			this.labelSelectProbesDyeSet.Text = "Select Dye Set for probes ({0} {1}):";
			// 
			// comboBoxDyeSetForProbes
			// 
			this.comboBoxDyeSetForProbes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDyeSetForProbes.FormattingEnabled = true;
			this.comboBoxDyeSetForProbes.Location = new System.Drawing.Point(19, 39);
			this.comboBoxDyeSetForProbes.Name = "comboBoxDyeSetForProbes";
			this.comboBoxDyeSetForProbes.Size = new System.Drawing.Size(166, 21);
			this.comboBoxDyeSetForProbes.TabIndex = 0;
			this.comboBoxDyeSetForProbes.SelectedIndexChanged += new System.EventHandler(this.comboBoxDyeSetForProbes_SelectedIndexChanged);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(72, 325);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonAbort
			// 
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonAbort.Location = new System.Drawing.Point(244, 325);
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Size = new System.Drawing.Size(75, 23);
			this.buttonAbort.TabIndex = 1;
			this.buttonAbort.Text = "Abort";
			this.buttonAbort.UseVisualStyleBackColor = true;
			// 
			// groupBoxRoutinesFolder
			// 
			this.groupBoxRoutinesFolder.Controls.Add(this.pathValueTextBox);
			this.groupBoxRoutinesFolder.Controls.Add(this.label1);
			this.groupBoxRoutinesFolder.Location = new System.Drawing.Point(12, 223);
			this.groupBoxRoutinesFolder.Name = "groupBoxRoutinesFolder";
			this.groupBoxRoutinesFolder.Size = new System.Drawing.Size(375, 81);
			this.groupBoxRoutinesFolder.TabIndex = 4;
			this.groupBoxRoutinesFolder.TabStop = false;
			this.groupBoxRoutinesFolder.Text = "Non-Standard Routine Folder Specified";
			// 
			// pathValueTextBox
			// 
			this.pathValueTextBox.Location = new System.Drawing.Point(44, 19);
			this.pathValueTextBox.Multiline = true;
			this.pathValueTextBox.Name = "pathValueTextBox";
			this.pathValueTextBox.ReadOnly = true;
			this.pathValueTextBox.Size = new System.Drawing.Size(325, 56);
			this.pathValueTextBox.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Path:";
			// 
			// groupBoxDyeSetInterc
			// 
			this.groupBoxDyeSetInterc.Controls.Add(this.labelSelectIntercDyeSet);
			this.groupBoxDyeSetInterc.Controls.Add(this.comboBoxDyeSetForEva);
			this.groupBoxDyeSetInterc.Location = new System.Drawing.Point(12, 145);
			this.groupBoxDyeSetInterc.Name = "groupBoxDyeSetInterc";
			this.groupBoxDyeSetInterc.Size = new System.Drawing.Size(375, 72);
			this.groupBoxDyeSetInterc.TabIndex = 4;
			this.groupBoxDyeSetInterc.TabStop = false;
			this.groupBoxDyeSetInterc.Text = "Dye Set";
			// 
			// labelSelectIntercDyeSet
			// 
			this.labelSelectIntercDyeSet.AutoSize = true;
			this.labelSelectIntercDyeSet.Location = new System.Drawing.Point(7, 20);
			this.labelSelectIntercDyeSet.Name = "labelSelectIntercDyeSet";
			this.labelSelectIntercDyeSet.Size = new System.Drawing.Size(158, 13);
			this.labelSelectIntercDyeSet.TabIndex = 2;
			this.labelSelectIntercDyeSet.Text = "Select Dye Set for Eva ({0} {1}):";
			// 
			// comboBoxDyeSetForEva
			// 
			this.comboBoxDyeSetForEva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDyeSetForEva.FormattingEnabled = true;
			this.comboBoxDyeSetForEva.Location = new System.Drawing.Point(19, 39);
			this.comboBoxDyeSetForEva.Name = "comboBoxDyeSetForEva";
			this.comboBoxDyeSetForEva.Size = new System.Drawing.Size(166, 21);
			this.comboBoxDyeSetForEva.TabIndex = 0;
			this.comboBoxDyeSetForEva.SelectedIndexChanged += new System.EventHandler(this.comboBoxDyeSetForEva_SelectedIndexChanged);
			// 
			// RunOptionsForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 383);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxDyeSetInterc);
			this.Controls.Add(this.groupBoxRoutinesFolder);
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.groupBoxDyeSetProbes);
			this.Controls.Add(this.groupBoxRowOrColumnOrder);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RunOptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Run Options";
			this.TopMost = true;
			this.groupBoxRowOrColumnOrder.ResumeLayout(false);
			this.groupBoxRowOrColumnOrder.PerformLayout();
			this.groupBoxDyeSetProbes.ResumeLayout(false);
			this.groupBoxDyeSetProbes.PerformLayout();
			this.groupBoxRoutinesFolder.ResumeLayout(false);
			this.groupBoxRoutinesFolder.PerformLayout();
			this.groupBoxDyeSetInterc.ResumeLayout(false);
			this.groupBoxDyeSetInterc.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
