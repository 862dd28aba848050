/*
 * Handles the main form's experiment list editing, plate template saving and loading, instrument
 * maintenance routines, chart axis scaling and the color calibration workflow. Each maintenance
 * handler first confirms unsaved plate info. It then disables the maintenance buttons and the Run
 * button, runs a routine file through ExecuteRoutine, and sets every one of those buttons to the
 * Run button's prior enabled state. The X and Y axis setters call CalculateAxisInfo, which uses
 * CalcStepSize and MyMod to pick rounded label bounds and a step. Color calibration starts a run
 * on a new compensation plate and pumps UI events until IsRunning clears. It then reprocesses the
 * chosen well, derives a matrix with ColorCalibration.GetMatrix, and saves, reverts or resets to
 * identity from the user's answers, appending each outcome to ColorCalibration.log beside the
 * plate project.
 */
using System;
using System.IO;
using System.Drawing;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using DravaRel;
using System.Drawing.Printing;
using System.Resources;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Win32;
using System.Windows;
using System.ComponentModel.Design.Serialization;
using System.Reflection.Emit;

namespace ZenraBex
{
    public partial class MainForm : Form, AmbientContext.IAmbientContext
    {
        /// <summary>
        /// Fills the reused add-experiment dialog from the selected experiment and then calls
        /// AddExperiment. Nothing happens when no list item is selected (SelectedIndex is -1). The
        /// code assumes listBoxExperiments indices line up one to one with ExperimentList.
        /// </summary>
        private void AddOrEditExperiment()
        {
            int selectedIndex = listBoxExperiments.SelectedIndex;
            if (selectedIndex == -1)
                return;

            // A null name or null comments are written as empty text, so text left over from an
            // earlier use of the same dialog instance does not remain visible.
            if (ExperimentList[selectedIndex].Name == null)
                QSAddExperimentForm1.experimentNameControlRichTextBox().Text = "";
            else
                QSAddExperimentForm1.experimentNameControlRichTextBox().Text = ExperimentList[selectedIndex].Name;

            if (ExperimentList[selectedIndex].Comments == null)
                QSAddExperimentForm1.RichTextBoxComments().Text = "";
            else
                QSAddExperimentForm1.RichTextBoxComments().Text = ExperimentList[selectedIndex].Comments;

            // Copy and assay numbers go into the text boxes as their ToString form; the dialog
            // edits them as text.
            QSAddExperimentForm1.richTextBoxReferenceCopyNumber.Text = ExperimentList[selectedIndex].ReferenceCopyNumber.ToString();
            QSAddExperimentForm1.richTextBoxTargetCopyNumber.Text = ExperimentList[selectedIndex].TargetCopyNumber.ToString();
            QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Text = ExperimentList[selectedIndex].ReferenceAssayNumber.ToString();
            QSAddExperimentForm1.richTextBoxTargetAssayNumber.Text = ExperimentList[selectedIndex].TargetAssayNumber.ToString();
            // Radio buttons 1..4 are ABS, CNV, RED and %, as their CheckedChanged handlers set them.
            // A type matching none of the four leaves the dialog's previous radio selection
            // unchanged.
            if (ExperimentList[selectedIndex].Type == Experiment.ExperimentType.AbsoluteQuantitation)
                QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked = true;
            else if (ExperimentList[selectedIndex].Type == Experiment.ExperimentType.CopyNumberVariation)
                QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked = true;
            else if (ExperimentList[selectedIndex].Type == Experiment.ExperimentType.RareEventDetection)
                QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked = true;
            else if (ExperimentList[selectedIndex].Type == Experiment.ExperimentType.Ratio)
                QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked = true;

            // Both the preview button and the two color pickers receive the colors, so the preview
            // and the pickers start out matching.
            QSAddExperimentForm1.ButtonExperiment.ForeColor = ExperimentList[selectedIndex].ForegroundColor;
            QSAddExperimentForm1.ButtonExperiment.BackColor = ExperimentList[selectedIndex].BackgroundColor;
            QSAddExperimentForm1.ColorPickerBackground.Value = ExperimentList[selectedIndex].BackgroundColor;
            QSAddExperimentForm1.ColorPickerForeground.Value = ExperimentList[selectedIndex].ForegroundColor;
            // The type image is regenerated first, and the experiment's stored Image is then taken
            // from the dialog's picture box. This keeps the stored image in step with the type
            // before AddExperiment runs.
            QSAddExperimentForm1.UpdateExperimentImage(ExperimentList[selectedIndex].Type);
            ExperimentList[selectedIndex].Image = QSAddExperimentForm1.PictureBoxExperimentType.Image;
            // AddExperiment runs only after every dialog field has been filled from the selected
            // entry.
            AddExperiment();
        }

        private void borderlessButtonAddExperiment_Click(object sender, EventArgs e)
        {
            AddOrEditExperiment();
        }

        private void listBoxExperiments_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void listBoxExperiments_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AddOrEditExperiment();
        }

        private void borderlessButtonRemoveExperiment_Click(object sender, EventArgs e)
        {
            if (listBoxExperiments.SelectedItem != null)
            {
                // The list item's display text serves as the experiment name key for both the
                // experiment list removal and the plate table removal.
                string SelectedExperiment = listBoxExperiments.SelectedItem.ToString();
                DialogResult prompt = MessageBox.Show(this, "Are you sure you want to remove the experiment " + SelectedExperiment + "?\nNOTE: This will remove the experiment name and type from all wells in the current plate and reprocess the data if necessary!", "Delete Experiment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (prompt == DialogResult.Yes)
                {
                    // The experiment leaves the list first, then every well in the plate table.
                    // The experiments file is written last, so the saved file reflects both
                    // removals.
                    RemoveExperiment(SelectedExperiment);
                    qsPlateCtrl1.RemoveExperimentFromTable(SelectedExperiment);
                    QSAddExperimentForm1.experimentNameControlRichTextBox().Text = "";
                    WriteExperimentsFile();
                }
            }
        }

        private void borderlessButtonNewExperiment_Click(object sender, EventArgs e)
        {
            // The dialog's own list is rebuilt from the main list each time, so it shows the
            // current experiments, including any added or removed since the last use.
            QSAddExperimentForm1.ListBox1.Items.Clear();
            for (int i = 0; i < listBoxExperiments.Items.Count; i++)
                QSAddExperimentForm1.ListBox1.Items.Add(listBoxExperiments.Items[i]);

            QSAddExperimentForm1.TextBoxSearch.Text = "";
            // Clearing the main list selection and the name and comments gives the dialog a blank
            // entry rather than one carried over from the last experiment edited.
            listBoxExperiments.ClearSelected();
            QSAddExperimentForm1.experimentNameControlRichTextBox().Text = "";
            QSAddExperimentForm1.RichTextBoxComments().Text = "";
            // The reference copy number box is prefilled with a default text value for a new
            // experiment.
            QSAddExperimentForm1.RichTextBoxReferenceCopyNumber().Text = "2";
            ShowExperimentDialog();
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the previously captured memoryImage at the page origin. memoryImage must
            // already hold the image before printing starts, or there is nothing to draw.
            e.Graphics.DrawImage(memoryImage, 0, 0);
        }

        private void SaveTemplate()
        {
            // SavePlate is called with an empty filename and the template flag set. Main options
            // are reset only when it returns true, so a cancelled or failed save leaves them
            // untouched.
            if (SavePlate("", true, false, false))
                ResetMainOptions();
        }

        private void SavePlateTemplateButton_Click(object sender, EventArgs e)
        {
            SaveTemplate();
        }

        private void borderlessButton3_Click(object sender, EventArgs e)
        {
            SaveTemplate();
        }

        private void borderlessButtonFlush_Click(object sender, EventArgs e)
        {
            // Cancelling the unsaved-plate prompt returns before any button state changes.
            if (SaveCurrentPlateInfoCheck(false) == DialogResult.Cancel)
                return;

            borderlessButtonFlush.Enabled = false;
            borderlessButtonMoveToWaste.Enabled = false;
            borderlessButtonPrime.Enabled = false;
            borderlessButtonCalibrate.Enabled = false;
            borderlessButtonCustom.Enabled = false;

            // The Run button's state is captured before it is disabled. All six buttons are then
            // restored to that one value, so afterward the maintenance buttons match the Run
            // button even if they differed before the click.
            bool originalEnabledState = RunButton.Enabled;
            RunButton.Enabled = false;
            // The buttons stay disabled until ExecuteRoutine returns, and are then re-enabled.
            ExecuteRoutine("Flush.qtl", true);
            RunButton.Enabled = originalEnabledState;

            borderlessButtonFlush.Enabled = originalEnabledState;
            borderlessButtonMoveToWaste.Enabled = originalEnabledState;
            borderlessButtonPrime.Enabled = originalEnabledState;
            borderlessButtonCalibrate.Enabled = originalEnabledState;
            borderlessButtonCustom.Enabled = originalEnabledState;
        }

        private void borderlessButtonMoveToWaste_Click(object sender, EventArgs e)
        {
            // Same sequence as the flush handler, but it runs the MoveToWaste routine.
            if (SaveCurrentPlateInfoCheck(false) == DialogResult.Cancel)
                return;

            borderlessButtonFlush.Enabled = false;
            borderlessButtonMoveToWaste.Enabled = false;
            borderlessButtonPrime.Enabled = false;
            borderlessButtonCalibrate.Enabled = false;
            borderlessButtonCustom.Enabled = false;

            bool originalEnabledState = RunButton.Enabled;
            RunButton.Enabled = false;
            ExecuteRoutine("MoveToWaste.qtl", true);
            RunButton.Enabled = originalEnabledState;

            borderlessButtonFlush.Enabled = originalEnabledState;
            borderlessButtonMoveToWaste.Enabled = originalEnabledState;
            borderlessButtonPrime.Enabled = originalEnabledState;
            borderlessButtonCalibrate.Enabled = originalEnabledState;
            borderlessButtonCustom.Enabled = originalEnabledState;
        }

        private void borderlessButtonPrime_Click(object sender, EventArgs e)
        {
            // Same sequence as the flush handler, but it runs the Prime routine.
            if (SaveCurrentPlateInfoCheck(false) == DialogResult.Cancel)
                return;

            borderlessButtonFlush.Enabled = false;
            borderlessButtonMoveToWaste.Enabled = false;
            borderlessButtonPrime.Enabled = false;
            borderlessButtonCalibrate.Enabled = false;
            borderlessButtonCustom.Enabled = false;

            bool originalEnabledState = RunButton.Enabled;
            RunButton.Enabled = false;
            ExecuteRoutine("Prime.qtl", true);
            RunButton.Enabled = originalEnabledState;

            borderlessButtonFlush.Enabled = originalEnabledState;
            borderlessButtonMoveToWaste.Enabled = originalEnabledState;
            borderlessButtonPrime.Enabled = originalEnabledState;
            borderlessButtonCalibrate.Enabled = originalEnabledState;
            borderlessButtonCustom.Enabled = originalEnabledState;
        }

        private void borderlessButtonCustom_Click(object sender, EventArgs e)
        {
            if (SaveCurrentPlateInfoCheck(false) == DialogResult.Cancel)
                return;

            // The Run button state is captured here and handed on to whichever routine path runs.
            // That path restores the buttons to it after the routine finishes.
            bool originalEnabledState = RunButton.Enabled;

            // The password form is created and text-scaled once, then reused. Its password box is
            // cleared on each use so an earlier entry is not prefilled.
            if (QSPasswordForm1 == null)
            {
                QSPasswordForm1 = new QSPasswordForm(this);
                AdjustTextSizeForAllControls(QSPasswordForm1);
            }

            QSPasswordForm1.MaskedTextBoxPassword.Text = "";
            if (QSPasswordForm1.ShowDialog(this) == DialogResult.OK)
            {
                // After an OK, the form's own result field decides what happens. Retry re-shows
                // the dialog until some other result comes back, and Cancel ends the handler.
                while (QSPasswordForm1.result == DialogResult.Retry)
                    QSPasswordForm1.ShowDialog(this);

                if (QSPasswordForm1.result == DialogResult.Cancel)
                    return;
            }
            else
            {
                // When the first password dialog is not OK, the buttons are set to the Run
                // button's state and nothing runs.
                RunButton.Enabled = originalEnabledState;
                borderlessButtonFlush.Enabled = originalEnabledState;
                borderlessButtonMoveToWaste.Enabled = originalEnabledState;
                borderlessButtonPrime.Enabled = originalEnabledState;
                borderlessButtonCalibrate.Enabled = originalEnabledState;
                borderlessButtonCustom.Enabled = originalEnabledState;
                return;
            }

            // Present a bring-your-own-routine style dialog with defaults routines only if we are in ZenraBex mode.
            if (instrumentSystemVersionSpecifics.InstrumentType == InstrumentSystemVersionSpecifics.InstrumentTypeFlags.ZenraBex)
            {
                // The routines dialog receives the captured Run state so the routine it starts can
                // restore the buttons to it.
                CustomRoutinesDialog customRoutinesDialog = new CustomRoutinesDialog(originalEnabledState);
                customRoutinesDialog.ShowDialog(this);
            }
            else
            {
                LoadAndExecuteCustomRoutine(originalEnabledState);
            }
        }


        /// <summary>
        /// Lets the user pick a routine file and runs it with ExecuteCustomRoutine. Closing the
        /// file dialog with anything other than OK runs nothing.
        /// </summary>
        public void LoadAndExecuteCustomRoutine(bool runButtonEnabled)
        {
        
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "Open ZenraBex Routine File";
            openFileDialog1.DefaultExt = QLTRoutineExtension;
            openFileDialog1.Filter = ZenraBexQTLFilter;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = false;

            if (RoutinesManager.RunWithStandardRoutines)
            {
                // The logger comes from the active RunRoutine when one exists; otherwise null is
                // passed to UpdateSystemVersion.
                ManagedLoggerObjectString logger = null;
                if (this.RunRoutine != null)
                    logger = this.RunRoutine.Logger;
                instrumentSystemVersionSpecifics.UpdateSystemVersion(gener8BetaBox2Control, logger);
            }
            // A new RoutinesManager replaces _routinesManager before CurrentRoutinesFolder is
            // read. The dialog's starting folder therefore reflects the folder state after this
            // construction.
            _routinesManager = new RoutinesManager(RoutinesManager.DefaultStandardRoutinesSysRevFolder, false);
            openFileDialog1.InitialDirectory = RoutinesManager.CurrentRoutinesFolder;

            DialogResult result = openFileDialog1.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                ExecuteCustomRoutine(openFileDialog1.FileName, runButtonEnabled);
            }
        }

        /// <summary>
        /// Disables the maintenance and Run buttons, runs the routine, then sets them all to
        /// runButtonEnabled. That value comes from the caller, which captured the Run state before
        /// any password or selection dialog. checkInstrumentStatus is passed straight through to
        /// ExecuteRoutine.
        /// </summary>
        public void ExecuteCustomRoutine(string routineName, bool runButtonEnabled, bool checkInstrumentStatus = true)
        {
            borderlessButtonFlush.Enabled = false;
            borderlessButtonMoveToWaste.Enabled = false;
            borderlessButtonPrime.Enabled = false;
            borderlessButtonCalibrate.Enabled = false;
            borderlessButtonCustom.Enabled = false;

            RunButton.Enabled = false;

            ExecuteRoutine(routineName, true, checkInstrumentStatus);

            RunButton.Enabled = runButtonEnabled;

            borderlessButtonFlush.Enabled = runButtonEnabled;
            borderlessButtonMoveToWaste.Enabled = runButtonEnabled;
            borderlessButtonPrime.Enabled = runButtonEnabled;
            borderlessButtonCalibrate.Enabled = runButtonEnabled;
            borderlessButtonCustom.Enabled = runButtonEnabled;
        }

        private void buttonLoadPlateMapTemplate_Click(object sender, EventArgs e)
        {
            DialogResult result = SaveCurrentPlateInfoCheck(false);
            if (result == DialogResult.Cancel)
                return;

            // Opens a plate project with an empty filename and the given flags, then refreshes the
            // save-related UI to match the loaded plate.
            OpenPlateProject("", false, true, true, true);
            SetPlateSaveGUI();
        }

        private void LoadPlateMapTemplate_Click(object sender, EventArgs e)
        {
            DialogResult result = SaveCurrentPlateInfoCheck(false);
            if (result == DialogResult.Cancel)
                return;

            // Same as buttonLoadPlateMapTemplate_Click: the save check, then opening the project
            // with identical arguments, then the save UI refresh.
            OpenPlateProject("", false, true, true, true);
            SetPlateSaveGUI();
        }

        /// <summary>
        /// Sets the X axis of the chart area named "Default" from the data range. CalculateAxisInfo
        /// aims for about seven major steps and uses a logarithmic range when the axis is
        /// logarithmic.
        /// </summary>
        public void CalculateAndSetChartMaxMinInterValForX(Chart chart, double xMin, double xMax, double minRange = 10)
        {
            double firstLabel = 0, lastLabel = 0, interval = 0;
            CalculateAxisInfo(xMin, xMax, ref firstLabel, ref lastLabel, ref interval, minRange, false, chart.ChartAreas["Default"].AxisX.IsLogarithmic, 7);

            // Intervals above 10 are rounded to whole numbers, midpoints away from zero; for
            // example, 12.5 becomes 13.
            if (interval > 10)
                interval = (int)Math.Round(interval, MidpointRounding.AwayFromZero);

            chart.ChartAreas["Default"].AxisX.Minimum = firstLabel;

            // When the data span is below minRange, xMax is replaced by minRange if it already
            // equals the last label, and by the last label otherwise. This feeds the trim loop
            // below.
            if (((xMax - xMin) < minRange))
            {
                if (xMax == lastLabel)
                    xMax = minRange;
                else
                    xMax = lastLabel;
            }

            // Trims the top so at most one interval sits above xMax. For example, with xMax 47,
            // lastLabel 70 and interval 10, the loop lowers lastLabel to 60 and then to 50, and
            // stops because 47 is not below 40.
            if (xMax > minRange)
            {
                while (xMax < lastLabel - interval)
                {
                    lastLabel -= interval;
                }
            }

            chart.ChartAreas["Default"].AxisX.Maximum = lastLabel;
            chart.ChartAreas["Default"].AxisX.Interval = interval;
        }

        /// <summary>
        /// Same scaling as the X version, applied to either the primary or the secondary Y axis of
        /// "Default". Unlike the X version, the minimum, maximum and interval are all written
        /// together at the end.
        /// </summary>
        public void CalculateAndSetChartMaxMinInterValForY(Chart chart, double yMin, double yMax, double minRange = 10, bool IsY2Axis = false)
        {
            double firstLabel = 0, lastLabel = 0, interval = 0;
            bool IsLog = false;

            // Whether the range is logarithmic is read from whichever Y axis is being set, so the
            // primary and secondary axes can differ.
            if (IsY2Axis)
                IsLog = chart.ChartAreas["Default"].AxisY2.IsLogarithmic;
            else
                IsLog = chart.ChartAreas["Default"].AxisY.IsLogarithmic;

            CalculateAxisInfo(yMin, yMax, ref firstLabel, ref lastLabel, ref interval, minRange, false, IsLog, 7);

            if (interval > 10)
                interval = (int)Math.Round(interval, MidpointRounding.AwayFromZero);

            if (((yMax - yMin) < minRange))
            {
                if (yMax == lastLabel)
                    yMax = minRange;
                else
                    yMax = lastLabel;
            }

            if (yMax > minRange)
            {
                while (yMax < lastLabel - interval)
                {
                    lastLabel -= interval;
                }
            }

            if (IsY2Axis)
            {
                chart.ChartAreas["Default"].AxisY2.Minimum = firstLabel;
                chart.ChartAreas["Default"].AxisY2.Maximum = lastLabel;
                chart.ChartAreas["Default"].AxisY2.Interval = interval;
            }
            else
            {
                chart.ChartAreas["Default"].AxisY.Minimum = firstLabel;
                chart.ChartAreas["Default"].AxisY.Maximum = lastLabel;
                chart.ChartAreas["Default"].AxisY.Interval = interval;
            }
        }

        /// <summary>
        /// Returns a power of ten at the magnitude of the larger of minVal and a span value. The
        /// span is maxVal - minVal when minVal is negative and below maxVal, and maxVal otherwise.
        /// The (int) cast truncates the logarithm toward zero, and the result is at least 1. For
        /// example, min -20 and max 350 give Max(-20, 370) = 370, log 2.57, truncated to 2, result
        /// 100. Max 0.05 gives 10^-1, which is clamped to 1.
        /// </summary>
        public static void CalculateLogsForRange(double minVal, double maxVal, ref double NumberOfLogs)
        {
            double Logs = 0;
            if(maxVal > minVal && minVal < 0)
            {
                Logs = Math.Pow(10, (int)Math.Log(Math.Max(minVal, maxVal - minVal), 10));

            }
            else
            {
                Logs = Math.Pow(10, (int)Math.Log(Math.Max(minVal, maxVal), 10));
            }

            Logs = (Logs < 1) ? 1 : Logs;

            NumberOfLogs = Logs;
        }

        /// <summary>
        /// Rounds range/targetSteps to 1, 2, 5 or 10 times a power of ten. For example, range 300
        /// with 7 steps gives 42.86. The magnitude is 10, the leading digit rounds to 4, and 4 is
        /// promoted to 5, giving 50. Range 47 gives 6.71, whose leading digit rounds to 7 and is
        /// promoted to 10, giving 10.
        /// </summary>
        protected static double CalcStepSize(double range, double targetSteps)
        {
            // calculate an initial guess at step size
            double tempStep = range / targetSteps;

            // get the magnitude of the step size
            double mag = Math.Floor(Math.Log10(tempStep));
            double magPow = Math.Pow(10, mag);

            // calculate most significant digit of the new step size
            double magMsd = (int)(tempStep / magPow + 0.5);

            // promote the MSD to either 1, 2, or 5
            if (magMsd > 5.0)
                magMsd = 10.0;
            else if (magMsd > 2.0)
                magMsd = 5.0;
            else if (magMsd > 1.0)
                magMsd = 2.0;

            return magMsd * magPow;
        }

        /// <summary>
        /// Floored modulus: the result has the sign of y, and y of 0 returns 0. For example,
        /// MyMod(-7, 10) computes temp -0.7, floor -1, and returns 10 × 0.3 = 3. That lets
        /// CalculateAxisInfo round -7 down to -10 instead of toward zero.
        /// </summary>
        protected static double MyMod(double x, double y)
        {
            if (y == 0)
                return 0;

            double temp = x / y;

            return y * (temp - Math.Floor(temp));
        }

        /// <summary>
        /// Computes a first label, last label and step that bracket the data with rounded values.
        /// With min 0, max 47 and 7 target steps, the step is 10, the first label is 0, and the
        /// last label is 47 + 10 - 7 = 50. integerSteps is accepted but is not read in the body.
        /// </summary>
        public static void CalculateAxisInfo(double minVal, double maxVal, ref double firstLabel, ref double lastLabel, 
            ref double step, double minRange = 10, bool integerSteps = false, bool IsLog = false, double targetMajorSteps = 7)
        {
             // In log mode the range is widened to two decades beyond each end's power of ten,
             // with the minimum floored at 1E-10. For example, max 350 becomes 100 × 100 = 10000
             // and min 3 becomes 1 / 100 = 0.01.
             if (IsLog)
             {
                 double log10 = Math.Floor(Math.Log10(maxVal));
                 double temp = Math.Pow(10.0, log10);
                 maxVal = temp * 100;

                 log10 = Math.Floor(Math.Log10(minVal));
                 temp = Math.Pow(10.0, log10);
                 minVal = Math.Max((temp /100),1E-10);
             }
            // get an initial guess at the step size
            step = CalcStepSize(maxVal - minVal, targetMajorSteps);

            // get the first value on the graph, this is one of the
            // axis labels.
            firstLabel = minVal - MyMod(minVal, step);

            // Last major label
            lastLabel = (MyMod(maxVal, step) == 0) ? maxVal : maxVal + step - MyMod(maxVal, step);

            // When the bracketed span is below minRange, only the last label and the step change
            // and the first label is kept. For example, minRange 10 gives lastLabel 10 and step 2.
            if(lastLabel - firstLabel < minRange)
            {
                lastLabel = minRange;
                step = minRange / 5;
            }
        }

        private void borderlessButtonCalibrate_Click(object sender, EventArgs e)
        {
            // Holding Control at click time makes the calibration start dialog show its filename.
            bool showFilename = (ModifierKeys & Keys.Control) == Keys.Control;
            if (SaveCurrentPlateInfoCheck(false) == DialogResult.Cancel)
                return;

            ColorCalibrate_Click(showFilename);
            // IsColorCalibration is cleared here rather than inside ColorCalibrate_Click, so it is
            // reset after every return path of that method, including early ones.
            IsColorCalibration = false;
        }


        public void ColorCalibrate_Click(bool showFilename = false)
        {
            // These defaults apply until the start dialog supplies the real filename, starting
            // well and dye set.
            string filename = "ColorComp";
            string calibrationWell = "A01";
            IsColorCalibration = true;

            bool versionsDontMatch = false;

            DyeSet dyeSet = null;

            ColorCalibrationStartDialog startDialog = new ColorCalibrationStartDialog(filename, showFilename);
            AdjustTextSizeForAllControls(startDialog);
            startDialog.Scale(new SizeF(ScaleRatioX, ScaleRatioY));
            // Dismissing the start dialog with anything other than OK returns before any plate or
            // run state changes.
            if (startDialog.ShowDialog(this) != DialogResult.OK)
                return;
            calibrationWell = startDialog.StartingWell;
            dyeSet = startDialog.DyeSet;
            {
                filename = startDialog.Filename;
                if (!versionsDontMatch)
                {
                    // A failed compensation plate project creation ends calibration before any run
                    // starts.
                    if (!NewColorCompensationPlateProject(filename, dyeSet, calibrationWell))
                        return;
                    AnalyzeList.Clear();
                    // The compensation NVM position comes from the chosen dye set's mask, or from
                    // the first defined dye set's mask when none was chosen.
                    if (startDialog.DyeSet != null)
                        runOptionsSelectedColorCompensationNVMPosition = (ushort)startDialog.DyeSet.Mask;
                    else
                        runOptionsSelectedColorCompensationNVMPosition = (ushort)DyeSet.DyeSets[0].Mask;

                    SetRunOptionsSelectedColorCompensationNVMPositions(0, 0, runOptionsSelectedColorCompensationNVMPosition);
                    // Starts the run through the Run button handler. The loop then pumps UI
                    // messages every 100 ms, so the form stays responsive while this method waits
                    // for IsRunning to clear.
                    RunButton_Click(null, null);
                    while (IsRunning)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
            }

            // An aborted run, or a project without a filename, ends calibration, because the run
            // folder is derived from the project path.
            if (QSAbortRun) return;
            PlateRunFolder = "";
            if (PlateProjectFilename != null && PlateProjectFilename != "")
                PlateRunFolder = Path.GetDirectoryName(PlateProjectFilename);
            else
                return;   
            // Reloads the run's raw data and builds peak data. On failure the user is warned and
            // nothing is logged.
            if (!LoadRawDataSetAndCreatePeakDataSet(PlateRunFolder, true, false))
            {
                MessageBox.Show(this, "Unable to complete color calibration." + "\nTry again.", "Color Calibration Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            QSWellInfoCtrl w = null;
            int fixedLabel = 0;
            Point pt;
            // The label is converted to an index, then to a point whose X is the row and Y the
            // column, since GetControlFromPosition takes the column first. The index is then
            // recomputed from the control's own well label, so every later PeakDataSet lookup uses
            // the well the plate control holds.
            fixedLabel = Well.ConvertToInt(calibrationWell);
            pt = Well.ConvertToRowColumn(fixedLabel);
            w = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt.Y, pt.X);
            fixedLabel = Well.ConvertToInt(w.w.FixedLabel);

            string calFile = Path.Combine(Path.GetDirectoryName(PlateProjectFilename), "ColorCalibration.log"); // Path.Combine: Mono has no "\\" separator
            // This header is logged only if the chosen well has no peak data; it is rebuilt with
            // more detail further down.
            string calInfoString = "Calibration Info\n";
            calInfoString += "Date:" + DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss") + "\n"; 
            calInfoString += "Instrument Make:" + instrumentMake + "\n";
            calInfoString += "Instrument Model:" + instrumentModel + "\n";
            calInfoString += "Instrument Serial Number:" + instrumentSerialNumber + "\n";

            ColorCompensationMatrix colorMatrix = new ColorCompensationMatrix(compensationMatrix.DyeSet, compensationMatrix.Matrix, false);

            // When the well has peak data, it is processed with that well's settings to fill its
            // gating flags and cluster calls. These are then copied into the analyzed sets.
            if (PeakDataSet[fixedLabel] != null)
            {
                if(PeakDataSet[fixedLabel].Length >= 0)
                { 
                    PeakDataProcessor.Process(PeakDataSet[fixedLabel], ref EventGatingFlagsSet[fixedLabel], ref EventClusterCallsSet[fixedLabel], w.w, SetupList, CompensationMatrix(w.w), SPDTree, (GatingMask)this.GatingMask(w.w), this.DisplayExcludedMask(w.w), _labSettings, this.DropletVolume(w.w), true, true);
                    EventGatingFlags.Copy(EventGatingFlagsSet[fixedLabel], ref AnalyzedEventGatingFlagsSet[fixedLabel], true, 0);
                    EventClusterCalls.Copy(EventClusterCallsSet[fixedLabel], ref AnalyzedEventClusterCallsSet[fixedLabel], true, 0);
                }
            }
            else
            {
                // A well with no peak data gets its header and message appended to the log and
                // shown to the user, and calibration stops.
                string noCalDataString = "No valid data to perform the calibration was found in well " + w.w.FixedLabel +
                    "\nPlease redo the calibration plate and try again";
                File.AppendAllText(calFile, calInfoString);
                File.AppendAllText(calFile, noCalDataString);
                MessageBox.Show(this, noCalDataString, "Bad Calibration Plate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            calInfoString = "Calibration Info\n";
            calInfoString += "Date:" + DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss") + "\n"; 
            calInfoString += "Instrument Make:" + instrumentMake + "\n";
            calInfoString += "Instrument Model:" + instrumentModel + "\n";
            calInfoString += "Instrument Serial Number:" + instrumentSerialNumber + "\n\n";
            // The header now records the four elements of the current instrument matrix. GetMatrix
            // receives the text by reference and can add to it before the verify form displays it.
            calInfoString += "Original Instrument Color Compensation Matrix:" + instrumentColorCompensationMatrix.Matrix[0].ToString() + ","
                + instrumentColorCompensationMatrix.Matrix[1].ToString() + ","
                + instrumentColorCompensationMatrix.Matrix[2].ToString() + ","
                + instrumentColorCompensationMatrix.Matrix[3].ToString() + "\n";

            float[] originalPMTGain = new float[2];

            // With no dye set chosen, the first defined dye set is used, and its first two dyes
            // give the two channels' properties and acceptance criteria.
            if (dyeSet == null)
                dyeSet = DyeSet.DyeSets[0];

            ColorCalibration.InstrumentIndex colorCalibrationInstrumentIndex = instrumentSystemVersionSpecifics.ColorCalibrationInstrumentIndex;
            // The dictionary indexer throws KeyNotFoundException if either dye has no calibration
            // properties for this instrument index.
            IDictionary<Dye, DyeCalibrationProperties> availableDyeCalibrationProperties = DyeCalibrationProperties.GetDyeCalibrationProperties(colorCalibrationInstrumentIndex);
            DyeCalibrationProperties[] dyeCalibrationProperties = new DyeCalibrationProperties[]
            {
                availableDyeCalibrationProperties[dyeSet.Dyes[0]],
                availableDyeCalibrationProperties[dyeSet.Dyes[1]]
            };

            ColorCalibration cal = new ColorCalibration(dyeSet, dyeCalibrationProperties);
            ColorCalibrationAcceptanceCriteria firstChannelColorCalibrationAcceptanceCriteria = ColorCalibrationAcceptanceCriteria.GetColorCalibrationAcceptanceCriteria(this.instrumentSystemVersionSpecifics.ColorCalibrationInstrumentIndex, dyeSet.Dyes[0]);
            ColorCalibrationAcceptanceCriteria secondChannelColorCalibrationAcceptanceCriteria = ColorCalibrationAcceptanceCriteria.GetColorCalibrationAcceptanceCriteria(this.instrumentSystemVersionSpecifics.ColorCalibrationInstrumentIndex, dyeSet.Dyes[1]);
            try
            {
                // GetMatrix can adjust PMTSoftwareGain through its ref parameter. The copy is
                // taken afterward, so originalPMTGain holds the gains as GetMatrix left them, and
                // the later branches restore them from it.
                newInstrumentColorCompensationMatrix = cal.GetMatrix(w.w, PeakDataSet[fixedLabel], EventGatingFlagsSet[fixedLabel], ref PMTSoftwareGain, ref calInfoString, firstChannelColorCalibrationAcceptanceCriteria, secondChannelColorCalibrationAcceptanceCriteria);
                Array.Copy(PMTSoftwareGain, originalPMTGain, PMTSoftwareGain.Length);
            }
            catch (ColorCalibrationException colCalException)
            {
                // The exception's message is logged and shown when it is non-empty; otherwise a
                // fixed "Bad Calibration Plate" text is used.
                string badCalibrationPlateString =
                    colCalException.Message != null && colCalException.Message != string.Empty ? colCalException.Message : "Bad Calibration Plate";
                File.AppendAllText(calFile, "");
                File.AppendAllText(calFile, badCalibrationPlateString);
                MessageBox.Show(this, badCalibrationPlateString, "Bad Calibration Plate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //New verification UI show here
            QSVerifyCalibrationMatrixForm verifyForm = new QSVerifyCalibrationMatrixForm(this);
            verifyForm.labelRawFilename.Text = "";
            verifyForm.richTextBoxCalibrationInfo.Text = calInfoString;
            DialogResult verifyResult = verifyForm.ShowDialog(this);
            // Only OK from the verify form leads to a save or revert choice. Any other result
            // leaves the matrix and gains as they are.
            if (verifyResult == DialogResult.OK)
            {
                DialogResult result = MessageBox.Show(this, "Do you want to save the new calibration matrix to the instrument?", "Saving New Calibration Matrix", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Whether the instrument matrix is replaced locally or sent through TrySave
                    // depends on versionsDontMatch. A false TrySave result logs "Failure!" and
                    // changes nothing else.
                    bool saved = false;
                    if (versionsDontMatch)
                    {
                        saved = true;
                        instrumentColorCompensationMatrix = new ColorCompensationMatrix(newInstrumentColorCompensationMatrix.DyeSet, newInstrumentColorCompensationMatrix.Matrix, false);
                    }
                    else if (colorCompensationMatrixManager.TrySave(newInstrumentColorCompensationMatrix))
                        saved = true;

                    if (saved)
                    {
                        File.AppendAllText(calFile, calInfoString);
                        File.AppendAllText(calFile, "Success!\n");
                        // After a successful save, the data are reprocessed with the new matrix.
                        // The gains captured after GetMatrix are put back before the plate is
                        // saved, whether or not reprocessing succeeded.
                        if (!LoadRawDataSetAndCreatePeakDataSet(PlateRunFolder, false, true, ""))
                        {
                            MessageBox.Show(this, "Unable to reprocess with new calibration matrix.", "Color Calibration - Reprocess Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Array.Copy(originalPMTGain, PMTSoftwareGain, PMTSoftwareGain.Length);
                            SavePlate(PlateProjectFilename, false);
                            return;
                        }
                        Array.Copy(originalPMTGain, PMTSoftwareGain, PMTSoftwareGain.Length);
                        SavePlate(PlateProjectFilename, false);
                        InitAnalyze(true, true);
                    }
                    else
                    {
                        File.AppendAllText(calFile, calInfoString);
                        File.AppendAllText(calFile, "Failure!\n");
                    }
                }
                else if (result == DialogResult.No)
                {
                    // Declining the save sets both gains to 1. The working matrix is replaced by
                    // the instrument's stored matrix only when that matrix is not the identity [1,
                    // 0, 0, 1]; otherwise it is left as is.
                    PMTSoftwareGain[0] = PMTSoftwareGain[1] = 1;
                    Array.Copy(PMTSoftwareGain, originalPMTGain, PMTSoftwareGain.Length);
                    if (instrumentColorCompensationMatrix.Matrix[0] != 1 || instrumentColorCompensationMatrix.Matrix[1] != 0
                        || instrumentColorCompensationMatrix.Matrix[2] != 0 || instrumentColorCompensationMatrix.Matrix[3] != 1)
                    {
                        compensationMatrix = new ColorCompensationMatrix(instrumentColorCompensationMatrix.DyeSet, instrumentColorCompensationMatrix.Matrix, false);
                    }
                    File.AppendAllText(calFile, calInfoString);
                    File.AppendAllText(calFile, "Success!\n");
                    // The run folder is re-derived from the project path if it is empty before the
                    // data are reprocessed.
                    if (PlateRunFolder == null || PlateRunFolder == "")
                        PlateRunFolder = Path.GetDirectoryName(PlateProjectFilename);

                    if (!LoadRawDataSetAndCreatePeakDataSet(PlateRunFolder, false, true, ""))
                    {
                        MessageBox.Show(this, "Unable to reprocess with the original calibration matrix.", "Color Calibration - Reprocess Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    Array.Copy(originalPMTGain, PMTSoftwareGain, PMTSoftwareGain.Length);
                    SavePlate(PlateProjectFilename, false);
                    SetCorrectConcentrationValuesInSetupPlate();
                }
                else if(result == DialogResult.Cancel)
                {
                    // This branch sets both gains to 0 and an identity matrix with no dye set. The
                    // plate is saved both before and after reprocessing.
                    PMTSoftwareGain[0] = PMTSoftwareGain[1] = 0;
                    Array.Copy(PMTSoftwareGain, originalPMTGain, PMTSoftwareGain.Length);
                    compensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);
                    if (PlateRunFolder == null || PlateRunFolder == "")
                        PlateRunFolder = Path.GetDirectoryName(PlateProjectFilename);
                    SavePlate(PlateProjectFilename, false);
                    File.AppendAllText(calFile, calInfoString);
                    File.AppendAllText(calFile, "Success!\n");
                    if (!LoadRawDataSetAndCreatePeakDataSet(PlateRunFolder, false, true, ""))
                    {
                        MessageBox.Show(this, "Unable to reprocess with the identity calibration matrix.", "Color Calibration - Reprocess Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    Array.Copy(originalPMTGain, PMTSoftwareGain, PMTSoftwareGain.Length);
                    SavePlate(PlateProjectFilename, false);
                    SetCorrectConcentrationValuesInSetupPlate();
                }
            }
        }

        private void borderlessButtonOptions_Click(object sender, EventArgs e)
        {
            // The panel state is inferred from the button's text, so the toggle depends on the
            // text matching "Options" exactly.
            if (borderlessButtonOptions.Text == "Options")
            {
                panelMainOptions.Visible = true;
                borderlessButtonOptions.Text = "Hide Options";
                QSToolTip.SetToolTip(borderlessButtonOptions, "Hides the additional user options");
            }
            else
            {
                panelMainOptions.Visible = false;
                borderlessButtonOptions.Text = "Options";
                QSToolTip.SetToolTip(borderlessButtonOptions, "Shows the additional user options");
            }
        }
        private void textBorderlessButtonSetDropletVolume_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void borderlessButtonImportSetupData_Click(object sender, EventArgs e)
        {
            DialogResult result = SaveCurrentPlateInfoCheck(false);
            if (result == DialogResult.Cancel)
                return;

            string loadFilename;
            // ImportCSVSetupData supplies the imported file's name. A false return ends the import
            // before anything is opened.
            if (!ImportCSVSetupData("", out loadFilename))
                return;

            // Opens the project named from the imported file's base name plus QLTDefaultExtension,
            // in a fixed templates folder, with the same flags as loading a plate map template.
            string tempLoadFilename = "C:\\DrariRel\\Templates\\" +
                Path.GetFileNameWithoutExtension(loadFilename) + QLTDefaultExtension;

            OpenPlateProject(tempLoadFilename, false, true, true, true);
            SetPlateSaveGUI();
        }
    }
}
