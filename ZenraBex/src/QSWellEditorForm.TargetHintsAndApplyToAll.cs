/*
 * Gives the FAM and VIC target text boxes placeholder behaviour. Entering a box clears its default
 * hint text and switches the text to black. Leaving an empty box can put the hint back in silver,
 * depending on the well control last selected on the main form. A button ticks six field
 * checkboxes at once, and a write-only property enables or disables the super mix controls
 * together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraBex.Properties;

namespace ZenraBex
{
    public partial class QSWellEditorForm : Form
	{
        #region Methods
        private void TextBoxFAM_Enter(object sender, EventArgs e)
        {
            if (this.TextBoxFAM.Text == ch1TargetTextBoxDefaultText)
            {
                this.TextBoxFAM.Text = "";
                this.TextBoxFAM.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The hint returns only when the box is empty and either no well is selected or the
        /// selected well's first assay target is also empty. For example, if the selected well's
        /// target at index 0 is set, an empty box stays blank and black.
        /// </summary>
        private void TextBoxFAM_Leave(object sender, EventArgs e)
        {
            if ((this.TextBoxFAM.Text == "" && MainForm.QSMainForm.lastSelectedControl == null) || 
                (this.TextBoxFAM.Text == "" && MainForm.QSMainForm.lastSelectedControl != null && MainForm.QSMainForm.lastSelectedControl.w.AssayTarget[0] == TextBoxFAM.Text))
            {
                this.TextBoxFAM.Text = ch1TargetTextBoxDefaultText;
                this.TextBoxFAM.ForeColor = Color.Silver;
            }
        }

        private void TextBoxVIC_Enter(object sender, EventArgs e)
        {
            if (this.TextBoxVIC.Text == ch2TargetTextBoxDefaultText)
            {
                this.TextBoxVIC.Text = "";
                this.TextBoxVIC.ForeColor = Color.Black;
            }
        }

        private void TextBoxVIC_Leave(object sender, EventArgs e)
        {

            // Same rule as the FAM box, but checked against the selected well's assay target at
            // index 1.
            if ((this.TextBoxVIC.Text == "" && MainForm.QSMainForm.lastSelectedControl == null) ||
                (this.TextBoxVIC.Text == "" && MainForm.QSMainForm.lastSelectedControl != null && MainForm.QSMainForm.lastSelectedControl.w.AssayTarget[1] == TextBoxVIC.Text))
            {
                this.TextBoxVIC.Text = ch2TargetTextBoxDefaultText;
                this.TextBoxVIC.ForeColor = Color.Silver;
            }
        }

        /// <summary>
        /// Sets each checkbox to true, so fields that were already ticked stay ticked.
        /// </summary>
        private void borderlessButtonApplyToAll_Click(object sender, EventArgs e)
        {
            this.checkBoxExperimentWellFAMType.Checked = true;
            this.checkBoxExperimentWellVICType.Checked = true;
            this.checkBoxSampleName.Checked = true;
            this.checkBoxExperiment.Checked = true;
            this.checkBoxFAMTargetName.Checked = true;
            this.checkBoxVICTargetName.Checked = true;
        }

        public bool SuperMixComboBoxEnabled 
        {
            set 
            {
                // The chained assignment gives the combo box and its checkbox the same Enabled
                // state.
                comboBoxWellSuperMix.Enabled = checkBoxSuperMix.Enabled = value;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components field may be null, so it is checked first. Its contents are released
            // only when disposing is true, not on a finalizer call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
