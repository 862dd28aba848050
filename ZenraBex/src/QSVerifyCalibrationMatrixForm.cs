/*
 * Shows two 2x2 color compensation matrices side by side, the current one on the left and a new
 * one on the right, both read from the static MainForm.QSMainForm. The constructor fills both
 * grids through UpdateMatrix and UpdateNewMatrix, which display any entry outside -5..5 as its
 * identity value. On OK, checkValues and then checkNewValues each check four boxes and stop at the
 * first bad one with a message. Otherwise they write the four floats, in row-major order (index 0
 * is 0_0, 1 is 0_1, 2 is 1_0, 3 is 1_1), into the shared matrix and hide the form. Success and
 * DialogResult carry the outcome to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZenraBex
{
    public partial class QSVerifyCalibrationMatrixForm : Form
    {
        /// <summary>
        /// The constructor sets this field, but the matrix code in this class reads
        /// MainForm.QSMainForm rather than this field.
        /// </summary>
        public MainForm QSMainForm;
        /// <summary>
        /// Each check sets this to true first; it becomes false when a check stops on an empty,
        /// unparsable or out-of-range entry.
        /// </summary>
        public Boolean Success = true;

        /// <summary>
        /// These are GDI imports for rounded window regions; a handle from CreateRoundRectRgn is
        /// released with DeleteObject.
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

        public QSVerifyCalibrationMatrixForm(MainForm mainform)
        {
            InitializeComponent();
            QSMainForm = mainform;
            // Both grids are filled once, here, from the current shared matrices. Later changes to
            // those matrices show only after UpdateMatrix or UpdateNewMatrix is called again.
            UpdateMatrix();
            UpdateNewMatrix();
        }

        public void UpdateMatrix()
        {
            // A missing matrix is shown as identity without creating one; checkValues creates it
            // when OK passes.
            if (MainForm.QSMainForm.instrumentColorCompensationMatrix != null)
            {
                // Limits are exclusive, so 5.0 shows as is and 5.01 is replaced. Diagonal entries
                // fall back to 1.0 and off-diagonal entries to 0.0; for example, Matrix {7, 0.2,
                // -9, 0.9} shows as 1.0, 0.2, 0.0, 0.9. Only the text changes here, and the stored
                // entry keeps its value until OK writes the shown values back.
                if (MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[0] < -5.0f || MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[0] > 5.0f)
                    textBoxMatrix0_0.Text = "1.0";  //Setting to Identity Matrix to protect against instability
                else
                    textBoxMatrix0_0.Text = MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[0].ToString();

                if (MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[1] < -5.0f || MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[1] > 5.0f)
                    textBoxMatrix0_1.Text = "0.0";  //Setting to Identity Matrix to protect against instability
                else
                    textBoxMatrix0_1.Text = MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[1].ToString();

                if (MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[2] < -5.0f || MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[2] > 5.0)
                    textBoxMatrix1_0.Text = "0.0";  //Setting to Identity Matrix to protect against instability
                else
                    textBoxMatrix1_0.Text = MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[2].ToString();


                if (MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[3] < -5.0f || MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[3] > 5.0)
                    textBoxMatrix1_1.Text = "1.0";  //Setting to Identity Matrix to protect against instability
                else
                    textBoxMatrix1_1.Text = MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[3].ToString();
            }
            else
            {
                textBoxMatrix0_0.Text = "1.0";
                textBoxMatrix0_1.Text = "0.0";
                textBoxMatrix1_0.Text = "0.0";
                textBoxMatrix1_1.Text = "1.0";
            }
        }

        public void UpdateNewMatrix()
        {
            // Applies the same display rules as UpdateMatrix to
            // newInstrumentColorCompensationMatrix and the right-hand grid.
            if (MainForm.QSMainForm.newInstrumentColorCompensationMatrix != null)
            {
                if (MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[0] < -5.0f || MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[0] > 5.0f)
                    textBoxNewMatrix0_0.Text = "1.0";  //Setting to Identity Matrix to protect against instability
                else
                    textBoxNewMatrix0_0.Text = MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[0].ToString();

                if (MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[1] < -5.0f || MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[1] > 5.0f)
                    textBoxNewMatrix0_1.Text = "0.0";  //Setting to Identity Matrix to protect against instability
                else
                    textBoxNewMatrix0_1.Text = MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[1].ToString();

                if (MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[2] < -5.0f || MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[2] > 5.0)
                    textBoxNewMatrix1_0.Text = "0.0";  //Setting to Identity Matrix to protect against instability
                else
                    textBoxNewMatrix1_0.Text = MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[2].ToString();


                if (MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[3] < -5.0f || MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[3] > 5.0)
                    textBoxNewMatrix1_1.Text = "1.0";  //Setting to Identity Matrix to protect against instability
                else
                    textBoxNewMatrix1_1.Text = MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[3].ToString();
            }
            else
            {
                textBoxNewMatrix0_0.Text = "1.0";
                textBoxNewMatrix0_1.Text = "0.0";
                textBoxNewMatrix1_0.Text = "0.0";
                textBoxNewMatrix1_1.Text = "1.0";
            }
        }

        /// <summary>
        /// Checks the boxes in the order 0_0, 0_1, 1_0, 1_1 and stops at the first bad entry. The
        /// stored matrix is written only after all four pass; a null
        /// instrumentColorCompensationMatrix, shown as identity, is created first.
        /// </summary>
        private void checkValues()
        {
            String[] allText = { textBoxMatrix0_0.Text, textBoxMatrix0_1.Text, textBoxMatrix1_0.Text, textBoxMatrix1_1.Text };
            float value = 0.0f;

            Success = true;
            for (int a = 0; a < allText.Length; ++a)
            {
                // An empty box fails before parsing. Whitespace-only text goes on to float.Parse,
                // which throws, so it fails in the catch below.
                if (allText[a] == "" == true)
                {
                    MessageBox.Show("Please specify valid value between -5 and 5", "Calibration Matrix Error", MessageBoxButtons.OK);
                    Success = false;
                    // The OK button's own DialogResult puts OK on the form before Click runs;
                    // setting None here undoes it, so a modal dialog stays open for correction.
                    DialogResult = DialogResult.None;
                    return;
                }

                // This parse only tests the text, and the value is parsed again below. float.Parse
                // reads the text with the current culture's number format.
                try
                {
                    float i = float.Parse(allText[a]);
                }
                catch
                {
                    MessageBox.Show("Please specify valid value between -5 and 5", "Calibration Matrix Error", MessageBoxButtons.OK);
                    Success = false;
                    DialogResult = DialogResult.None;
                    return;
                }

                value = float.Parse(allText[a]);

                // Limits are inclusive, so -5 and 5 pass and 5.5 fails. The failing box is reset
                // to its identity value and the check stops, so later boxes are not examined.
                if (value < -5.0 || value > 5.0)
                {
                    MessageBox.Show("Please specify valid value between -5 and 5", "Calibration Matrix Error", MessageBoxButtons.OK);

                    if (a == 0)
                    {
                        textBoxMatrix0_0.Text = "1.0";
                    }
                    else if (a == 1)
                    {
                        textBoxMatrix0_1.Text = "0.0";
                    }
                    else if (a == 2)
                    {
                        textBoxMatrix1_0.Text = "0.0";
                    }
                    else if (a == 3)
                    {
                        textBoxMatrix1_1.Text = "1.0";
                    }

                    Success = false;
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // This write is reached only after all four boxes pass, so a failed check leaves the
            // stored matrix untouched. A missing matrix is first created as identity, and then all
            // four entries are overwritten in box order.
            if (MainForm.QSMainForm.instrumentColorCompensationMatrix == null)
            {
                MainForm.QSMainForm.instrumentColorCompensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);
            }
            for (int a = 0; a < allText.Length; ++a)
            {
                MainForm.QSMainForm.instrumentColorCompensationMatrix.Matrix[a] = float.Parse(allText[a]);
            }
            // Hides rather than closes, so the caller can still use the instance and its public
            // controls.
            this.Hide();
        }

        private void checkNewValues()
        {
            // Runs the same checks and writes as checkValues, but on the right-hand boxes and
            // newInstrumentColorCompensationMatrix.
            String[] allText = { textBoxNewMatrix0_0.Text, textBoxNewMatrix0_1.Text, textBoxNewMatrix1_0.Text, textBoxNewMatrix1_1.Text };
            float value = 0.0f;

            Success = true;
            for (int a = 0; a < allText.Length; ++a)
            {
                if (allText[a] == "" == true)
                {
                    MessageBox.Show("Please specify valid value between -5 and 5", "Calibration Matrix Error", MessageBoxButtons.OK);
                    Success = false;
                    DialogResult = DialogResult.None;
                    return;
                }

                try
                {
                    float i = float.Parse(allText[a]);
                }
                catch
                {
                    MessageBox.Show("Please specify valid value between -5 and 5", "Calibration Matrix Error", MessageBoxButtons.OK);
                    Success = false;
                    DialogResult = DialogResult.None;
                    return;
                }

                value = float.Parse(allText[a]);

                if (value < -5.0 || value > 5.0)
                {
                    MessageBox.Show("Please specify valid value between -5 and 5", "Calibration Matrix Error", MessageBoxButtons.OK);

                    if (a == 0)
                    {
                        textBoxNewMatrix0_0.Text = "1.0";
                    }
                    else if (a == 1)
                    {
                        textBoxNewMatrix0_1.Text = "0.0";
                    }
                    else if (a == 2)
                    {
                        textBoxNewMatrix1_0.Text = "0.0";
                    }
                    else if (a == 3)
                    {
                        textBoxNewMatrix1_1.Text = "1.0";
                    }

                    Success = false;
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            if (MainForm.QSMainForm.newInstrumentColorCompensationMatrix == null)
            {
                MainForm.QSMainForm.newInstrumentColorCompensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);
            }
            for (int a = 0; a < allText.Length; ++a)
            {
                MainForm.QSMainForm.newInstrumentColorCompensationMatrix.Matrix[a] = float.Parse(allText[a]);
            }
            this.Hide();
        }


        private void buttonAddExperimentOK_Click(object sender, EventArgs e)
        {
            // checkNewValues runs whether or not checkValues succeeded, and it sets Success to
            // true first, so after this handler Success reports only the new-matrix check. A None
            // DialogResult left by the first check is not set back.
            checkValues();
            checkNewValues();
        }

        private void textBoxMatrix0_0_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxMatrix0_1_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxMatrix1_0_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxMatrix1_1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the form without writing either matrix; the caller sees the Cancel DialogResult
        /// that the button itself carries.
        /// </summary>
        private void buttonAddExperimentCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void checkBoxApplyMatrixToRestOfFiles_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The brush and pen are disposed after each paint. The outline is inset to Width - 2 and
        /// Height - 2 so the 2-pixel pen stays on the form.
        /// </summary>
        private void QSVerifyCalibrationMatrixForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics G = e.Graphics;
            G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            using (SolidBrush brush = new SolidBrush(Color.Transparent))
                G.FillRectangle(brush, 0, 0, this.Width, this.Height);
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 2))
                System.Drawing.Drawing2D.GraphicsExtension.DrawRoundedRectangle(G, pen, 0, 0, this.Width - 2, this.Height - 2, 10);
        }

        /// <summary>
        /// Only the left-hand text boxes change here; the stored matrix takes these values when OK
        /// passes checkValues.
        /// </summary>
        private void buttonApplyIdentityMatrix_Click(object sender, EventArgs e)
        {
            textBoxMatrix0_0.Text = "1.0";
            textBoxMatrix0_1.Text = "0.0";
            textBoxMatrix1_0.Text = "0.0";
            textBoxMatrix1_1.Text = "1.0";
        }
    }
}
