/*
 * Fills four text boxes, a dye-set list and radio buttons from the current matrix and the raw data
 * files, and turns on only the inputs of the selected source. On OK, manual values are parsed and
 * tested before the dialog closes. The caller then reads the Use properties, DyeSetIndex and
 * ManualEntryMatrix.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Chooses the colour-compensation matrix used to reprocess raw data: the matrices stored in
    /// the raw data files, the instrument matrix of a dye set, the identity matrix, or four values
    /// typed in (prefilled from the current matrix; the typed matrix must have a positive
    /// determinant).
    /// </summary>
    public partial class QSCalibrationMatrixForm : Form
    {
        private TextBox[] matrixBoxes;

        public QSCalibrationMatrixForm(MainForm mainForm, ColorCompensationMatrix compensationMatrix, IEnumerable<QLBFileRead> qlbs)
        {
            InitializeComponent();
            Owner = mainForm;
            matrixBoxes = new TextBox[] { textBoxM0, textBoxM1, textBoxM2, textBoxM3 };
            // With no current matrix, the boxes start at the identity values.
            float[] m = compensationMatrix != null ? compensationMatrix.Matrix : ColorCompensationMatrix.IdentityMatrix;
            // Values are written with the invariant culture so that the parse on OK, which uses
            // the same culture, reads them back; for example, 0.5 always shows as "0.5".
            for (int i = 0; i < 4; i++) matrixBoxes[i].Text = m[i].ToString(CultureInfo.InvariantCulture);
            comboBoxDyeSet.Items.AddRange(DyeSet.DyeSets.ToArray());
            comboBoxDyeSet.SelectedIndex = compensationMatrix != null && compensationMatrix.DyeSet != null ? compensationMatrix.DyeSet.Index : 0;
            // The file option needs at least one raw data file that carries a matrix; otherwise
            // the dye set is selected instead.
            radioButtonQlbFile.Enabled = qlbs != null && qlbs.Any(q => q.ColorCompensationMatrix != null);
            radioButtonQlbFile.Checked = radioButtonQlbFile.Enabled;
            radioButtonDyeSet.Checked = !radioButtonQlbFile.Enabled;
            // The handler is called directly so the enabled controls match the starting selection
            // even if no change event was raised.
            radioButton_CheckedChanged(null, null);
        }

        public bool UseQlbFileMatrices { get { return radioButtonQlbFile.Checked; } }
        public bool UseDyeSetMatrix { get { return radioButtonDyeSet.Checked; } }
        public bool UseIdentityMatrix { get { return radioButtonIdentity.Checked; } }
        public bool UseManualEntryMatrix { get { return radioButtonManual.Checked; } }
        public int DyeSetIndex { get { return comboBoxDyeSet.SelectedIndex; } }
        /// <summary>
        /// Stays null unless OK is pressed with manual entry selected and the values pass both
        /// checks.
        /// </summary>
        public float[] ManualEntryMatrix { get; private set; }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxDyeSet.Enabled = radioButtonDyeSet.Checked;
            foreach (TextBox t in matrixBoxes) t.Enabled = radioButtonManual.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (radioButtonManual.Checked)
            {
                float[] m = new float[4];
                for (int i = 0; i < 4; i++)
                {
                    if (!float.TryParse(matrixBoxes[i].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out m[i]))
                    {
                        MessageBox.Show(this, "Enter a number in every matrix field.", Text);
                        // Returning here leaves the dialog open so the values can be corrected.
                        return;
                    }
                }
                // The matrix is built only to read IsValid; it has no dye set.
                if (!new ColorCompensationMatrix(null, m, false).IsValid)
                {
                    MessageBox.Show(this, "The matrix must have a positive determinant.", Text);
                    return;
                }
                ManualEntryMatrix = m;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
