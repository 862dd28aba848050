using System;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Start of a colour calibration: the dye set to calibrate, the well the calibration plate
    /// starts at and (when asked for) the name of the calibration plate file.
    /// </summary>
    public partial class ColorCalibrationStartDialog : Form
    {
        public ColorCalibrationStartDialog(string filename, bool showFilename)
        {
            InitializeComponent();
            comboBoxDyeSet.Items.AddRange(DyeSet.DyeSets.ToArray());
            comboBoxDyeSet.SelectedIndex = 0;
            for (int col = 1; col <= 12; col++)
                for (char row = 'A'; row <= 'H'; row++)
                    comboBoxStartingWell.Items.Add(string.Format("{0}{1:00}", row, col));
            comboBoxStartingWell.SelectedIndex = 0;
            textBoxFilename.Text = filename;
            labelFilename.Visible = textBoxFilename.Visible = showFilename;
        }

        public DyeSet DyeSet { get { return (DyeSet)comboBoxDyeSet.SelectedItem; } }
        public string StartingWell { get { return (string)comboBoxStartingWell.SelectedItem; } }
        public string Filename { get { return textBoxFilename.Text; } }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxFilename.Text.Trim() == "" || textBoxFilename.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show(this, "Enter a valid file name.", Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
