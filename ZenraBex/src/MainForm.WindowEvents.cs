/*
 * Handles the main window's lifecycle and layout events: loading, showing, moving, resizing and
 * closing, plus opening a plate named on the command line and stepping back through open analyze
 * options. The _closeButton flag is shared state: the CloseButton setter grays or restores the
 * system-menu Close item through Win32 calls, Resize reapplies the disabled state, and FormClosing
 * cancels user closes while the flag is false. Move, Resize and SizeChanged keep the floating
 * child forms (well editor, add experiment, logging, uncharted wells) in step with the main
 * window. They compare against QSMainFormLocation, QSPreviousMainFormSize and previousWindowState
 * saved by earlier events, and use the QSResizeBegin and QSResizeEnd flags to hold work back until
 * a drag ends. Resize hides a visible well editor and records it in WellEditorVisible, and
 * SizeChanged shows it again once QSResizeEnd is set.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using CMDLine;
using System.Windows.Forms.DataVisualization.Charting;
using ZenraBex;
using static System.Runtime.CompilerServices.RuntimeHelpers;
using System.Linq.Expressions;
using ZenraBex.AmbientContext;


namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {
        /// <summary>
        /// This is used to indicate whether we want to disable the close button.
        /// </summary>
        public bool CloseButton {

            get { return _closeButton; }

            set
            {
                // The setter acts only when the value changes, so assigning the current value
                // again makes no Win32 call; MainForm_Resize calls DisableCloseButton directly for
                // that reason.
                if (_closeButton != value)
                {
                    _closeButton = value;
                    if (_closeButton)
                    {
                        EnableCloseButton();
                    }
                    else
                    {
                        DisableCloseButton();
                    }
                }
            }
        }

        // Disables the form's close button, the X marking on the upper right corner of the dialog task bar.
        private void DisableCloseButton()
        {
            // Exceptions from reading Handle or from the Win32 calls are swallowed; the caller has
            // already changed _closeButton before this runs, and the flag is not rolled back.
            try
            {
                // Passing false to GetSystemMenu returns the window's current system menu rather
                // than resetting it to the default copy.
                IntPtr hMenu = GetSystemMenu(this.Handle, false);
                // The flag value 3 combines the Win32 gray and disable bits, so the Close item and
                // the title-bar X bound to it are shown dimmed and cannot be chosen.
                EnableMenuItem(hMenu, SC_CLOSE, 0x00000003);
                // DrawMenuBar repaints the non-client area so the X shows the new state at once.
                DrawMenuBar(this.Handle);
            }
            catch
            {
            }
        }

        // Enables the form's close button, the X marking on the upper right corner of the dialog task bar.
        private void EnableCloseButton()
        {
            try
            {
                IntPtr hMenu = GetSystemMenu(this.Handle, false);
                // Flag value 0 puts the Close item back in the enabled state.
                EnableMenuItem(hMenu, SC_CLOSE, 0x00000000);
                DrawMenuBar(this.Handle);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Undoes one level of open analyze options per call, in priority order. A visible
        /// table-select button is acted on and the call ends. Otherwise a visible update-charts
        /// button is acted on and the call ends. Otherwise every chart whose options panel shows
        /// "Hide" and whose manual-scale button is visible and enabled has its manual-scale handler
        /// invoked, and the call ends if any did. Pending threshold edits are applied only when
        /// none did. IsZedGraph picks which of the two FAM/VIC control sets is inspected; the other
        /// set is ignored.
        /// </summary>
        public void ResetOptions(bool IsZedGraph = true)
        {
            if (this.QSAnalyzeTableCtrl1.borderlessButtonTableSelect.Visible)
            {
                // Table is open, just close it.
                this.QSAnalyzeTableCtrl1.borderlessButtonTableSelect_Click(null, null);
                return;
            }
            if (this.QSAnalyzeTableCtrl1.borderlessButtonUpdateCharts.Visible)
            {
                //simulate update chart button click
                this.QSAnalyzeTableCtrl1.borderlessButtonUpdateCharts_Click(null, null);
                return;
            }

            bool result = false;


            // Both buttons are already known to be hidden here, because either one being visible
            // returned above.
            if (!this.QSAnalyzeTableCtrl1.borderlessButtonUpdateCharts.Visible
                    && !this.QSAnalyzeTableCtrl1.borderlessButtonTableSelect.Visible)
            {
                // An options button reading "Hide" is taken to mean that chart's options panel is
                // open; each such chart that can take a manual scale has its handler called with
                // true.
                if (QSAnalyzeChartsForm1.qsCNVChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsCNVChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsCNVChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                {
                    // The CNV control serves three chart types, and QSAnalyzeChartType picks which
                    // scale handler runs; for any other type no handler runs, yet result is still
                    // set true, which skips the threshold step below.
                    if (this.QSAnalyzeChartType == MainForm.ChartType.CNV)
                    {
                        QSAnalyzeChartsForm1.qsCNVChartCtrl1.textBorderlessButtonCNVSetManualScale_CheckedChanged(true);
                    }
                    else if (this.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                    {
                        QSAnalyzeChartsForm1.qsCNVChartCtrl1.textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
                    }
                    else if (this.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        QSAnalyzeChartsForm1.qsCNVChartCtrl1.textBorderlessButtonEventsSetManualScale_CheckedChanged(true);
                    }
                    result = true;
                }
                if (QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                {
                    var ic = QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.chart;
                    // This control's handler takes sender and event arguments, passed as null,
                    // instead of the bool the others take.
                    QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.textBorderlessButtonConcSetManualScale_CheckedChanged(null, null);
                    result = true;
                }
                if (QSAnalyzeChartsForm1.qsRatioChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsRatioChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsRatioChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                {
                    QSAnalyzeChartsForm1.qsRatioChartCtrl1.textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
                    result = true;
                }
                if (QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                {
                    QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
                    result = true;
                }
                if (QSAnalyzeChartsForm1.qsEventsChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsEventsChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsEventsChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                {
                    QSAnalyzeChartsForm1.qsEventsChartCtrl1.textBorderlessButtonEventsSetManualScale_CheckedChanged(true);
                    result = true;
                }

                // Only the control set matching IsZedGraph is checked; each set has the same three
                // charts (FAM, VIC and FAM vs VIC).
                if (IsZedGraph)
                {
                    if (QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale_CheckedChanged(true);
                        result = true;
                    }
                    if (QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale_CheckedChanged(true);
                        result = true;
                    }
                    if (QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBorderlessButtonChartFAMOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                    {
                        QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(true);
                        result = true;
                    }
                }
                else
                {
                    if (QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale_CheckedChanged(true);
                        result = true;
                    }
                    if (QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale_CheckedChanged(true);
                        result = true;
                    }
                    if (QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.textBorderlessButtonChartFAMOptions.Text == "Hide" &&
                   QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.textBorderlessButtonSetManualScale.Visible &&
                   QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.textBorderlessButtonSetManualScale.Enabled)
                    {
                        QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(true);
                        result = true;
                    }
                }

                // Scale changes and threshold application are exclusive per call: if any manual
                // scale was applied, thresholds wait for a later call.
                if (result == true)
                {
                    return;
                }

                // Index 0 holds the FAM threshold and index 1 the VIC one, matching
                // ThresholdChanged below. The value returned by RoundToSignificantFigures with 5
                // figures is rounded to a whole number with halves away from zero before the cast,
                // so 2.5 becomes 3 and -2.5 becomes -3.
                int ThresholdFAM = (int)Math.Round(MathHelper.RoundToSignificantFigures(QSAnalyzeChartsForm1.Threshold[0], 5), MidpointRounding.AwayFromZero);
                int ThresholdVIC = (int)Math.Round(MathHelper.RoundToSignificantFigures(QSAnalyzeChartsForm1.Threshold[1], 5), MidpointRounding.AwayFromZero);

                // Format g7 prints up to seven significant digits and switches to exponent form
                // beyond that, so 1234567 prints unchanged while 12345678 prints as 1.234568E+07.
                var FAMThreshold = ThresholdFAM.ToString("g7");
                var VICThreshold = ThresholdVIC.ToString("g7");
                if (IsZedGraph)
                {
                    // Each single-channel threshold is applied only when its text box is visible
                    // and enabled and its ThresholdChanged flag is set.
                    if (QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Visible &&
                    QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Enabled &&
                    QSAnalyzeCharts.ThresholdChanged[0] == true)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textButtonSetThreshold_CheckedChanged();
                    }

                    if (QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Visible &&
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Enabled &&
                        QSAnalyzeCharts.ThresholdChanged[1] == true)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textButtonSetThreshold_CheckedChanged();
                    }

                    // In the Zed set the combined FAM-vs-VIC chart gets only its VIC threshold
                    // handler, called once, when either channel changed.
                    if (QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Visible &&
                        QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Enabled &&
                        (QSAnalyzeCharts.ThresholdChanged[0] == true || QSAnalyzeCharts.ThresholdChanged[1] == true) &&
                        (QSAnalyzeCharts.ThresholdChanged[0] == true || QSAnalyzeCharts.ThresholdChanged[1] == true))
                    {
                        QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged();
                    }
                }
                else
                {
                    if (QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Visible &&
                    QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Enabled &&
                    QSAnalyzeCharts.ThresholdChanged[0] == true)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textButtonSetThreshold_CheckedChanged();
                    }

                    if (QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Visible &&
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Enabled &&
                        QSAnalyzeCharts.ThresholdChanged[1] == true)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textButtonSetThreshold_CheckedChanged();
                    }

                    if (QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.textBoxFAMThreshold.Visible &&
                        QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.textBoxFAMThreshold.Enabled)
                    {
                        // In this set the combined chart applies each changed channel separately,
                        // FAM for index 0 and VIC for index 1, so both handlers run when both
                        // flags are set.
                        if (QSAnalyzeCharts.ThresholdChanged[0] == true || QSAnalyzeCharts.ThresholdChanged[1] == true)
                        {
                            if (QSAnalyzeCharts.ThresholdChanged[0] == true)
                            {
                                QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.textBorderlessButtonFAMvsVICFAMThreshold_CheckedChanged();
                            }

                            if (QSAnalyzeCharts.ThresholdChanged[1] == true)
                            {
                                QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged();
                            }
                        }
                    }
                }
            }

        }

        
        private void EngineStatusTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Follows ActiveControl down through nested ContainerControl instances and returns the
        /// innermost control reached. A control that is not a ContainerControl is returned as is,
        /// and if a container has no active control the loop ends on null, which is returned. For a
        /// form whose active control is a user control holding a focused text box, the walk goes
        /// form, user control, text box and returns the text box.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            var container = control as ContainerControl;
            while (container != null)
            {
                control = container.ActiveControl;
                container = control as ContainerControl;
            }
            return control;
        }

        public void DisableMainForm()
        {
            // With CloseButton false, FormClosing also cancels user-initiated closes until
            // EnableMainForm runs.
            this.CloseButton = false;
            // Disable the entire content table instead of the entire form.
            // This is because disabling the form kills the open log application window too.
            this.tableLayoutPanelMainForm.Enabled = false;
        }

        public void EnableMainForm()
        {
            // Reverses both steps of DisableMainForm.
            this.CloseButton = true;
            this.tableLayoutPanelMainForm.Enabled = true;
        }

        /// <summary>
        /// Runs the shutdown sequence in order: honor a disabled close button, let batch mode close
        /// at once, ask to save the plate, then either persist experiments and settings (outside
        /// run mode) or offer to abort the run (run mode), and finally tear down child forms and
        /// exit.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Cancel form close if close button is disabled.
            if (_closeButton == false && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }

            // In batch analysis mode the close goes ahead with no save prompt, no file writes and
            // no child-form cleanup.
            if (InBatchAnalysisMode == true)
            {
                return;
            }

            // Make sure the pending data gets saved.
            DialogResult result = SaveCurrentPlateInfoCheck(false);
            // Cancel from the save check keeps the window open; any other result lets the close
            // continue.
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            if (this.QSMode != AppMode.RUN)
            {
                // make sure the experiments file gets saved (moved experiments file save logic to mainform closing event)
                if (!ExperimentFileOpenError)
                {
                    WriteExperimentsFile();
                }

                // Must call the Properties.Settings save code so as to not leave settings locked on exit. 
                // Don't know why this would happen but it did after a failed test instrument installation.
                try
                {
                    ZenraBex.Properties.Settings.Default.Save();
                }
                catch
                {
                    // Ignore exceptions when saving user settings. We will just use values from last time.
                }
            }
            else
            {
                // In run mode this branch always returns and keeps the window open, so the child form
                // cleanup and Application.Exit below do not run. On Yes the abort flag is set, and setup is
                // re-initialized right away only when no run is in progress.
                if (MessageBox.Show(this, "Are you sure you want to abort the run?", "Abort Run", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    QSAbortRun = true; // Cancel the run.
                    // The abort is written to the audit log only when the 21 CFR 11 features are
                    // on.
                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                        m_p21CFR11FunctionalityMgr.AddLogEntry("Run aborted.");

                    if (!IsRunning)
                    {
                        InitSetup();
                    }
                }
                e.Cancel = true; // the window stays: the run ends and returns to Setup
                return;
            }

            // From here the close is committed: run resources are released, then each child form
            // is disposed and its field set to null, so the null checks in Move, Resize and
            // SizeChanged skip it.
            DisposeRunRoutine();

            // Cleanup the logging form.
            if (QSLoggingForm1 != null)
            {
                QSLoggingForm1.Dispose();
                QSLoggingForm1.Close();
                QSLoggingForm1 = null;
            }

            // Cleanup the add experiment form.
            if (QSAddExperimentForm1 != null)
            {
                QSAddExperimentForm1.Dispose();
                QSAddExperimentForm1.Close();
                QSAddExperimentForm1 = null;
            }
            // Cleanup the run chart form and attached plateview.

            if (QSRunChartCtrl1 != null)
            {
                // The run chart control is disposed but, unlike the forms, not closed.
                QSRunChartCtrl1.Dispose();
                QSRunChartCtrl1 = null;
            }
            // Cleanup the well data form.
            if (QSWellEditorForm1 != null)
            {
                QSWellEditorForm1.Dispose();
                QSWellEditorForm1.Close();
                QSWellEditorForm1 = null;
            }
            this.Dispose();
            this.Close();
            // Application.Exit ends the message loop for every open form in the process.
            Application.Exit();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens a plate file named on the command line. The window is restored if minimized, and
        /// the user may save or cancel the current plate first. On Cancel nothing is opened: the
        /// app is put in setup mode with the Setup button image shown selected and Analyze and Run
        /// unselected. Otherwise setup is reset, the file is opened, and SetPlateSaveGUI runs after
        /// it.
        /// </summary>
        public void CommandLineDrivenOpenPlate(string filename)
        {
            if ((this.WindowState == FormWindowState.Minimized))
            {
                Show();
                this.WindowState = FormWindowState.Normal;
            }

            DialogResult result = SaveCurrentPlateInfoCheck(false);
            if (result == DialogResult.Cancel)
            {
                QSMode = AppMode.SETUP;
                // The Bitmap(Type, string) constructor loads an embedded resource whose name is
                // resolved relative to this type's namespace.
                this.AnalyzeButton.Image = new System.Drawing.Bitmap(this.GetType(), "Images.AnalyzeUnclicked.png"); ;
                this.SetupButton.Image = new System.Drawing.Bitmap(this.GetType(), "Images.SetupClicked.png"); ;
                this.RunButton.Image = new System.Drawing.Bitmap(this.GetType(), "Images.RunUnclicked.png"); ;
                return;
            }

            this.InitSetup();
            OpenPlateProject(filename, true, false, true, true, false);
            SetPlateSaveGUI();
        }

        /// <summary>
        /// Shown is raised once, when the form is first displayed, so the argument handling below
        /// happens at most once per run of the form.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Toggling TopMost on and off raises the window above others without leaving it
            // permanently on top.
            TopMost = true;
            TopMost = false;
            // The setting must be exactly the string "true"; a missing key yields null and leaves
            // the label unchanged.
            if (System.Configuration.ConfigurationManager.AppSettings["IsSimulation"] == "true")
            {
                labelInstrumentLine1.Text = "Simulation";
                labelInstrumentLine1.BackColor = Color.WhiteSmoke;
                labelInstrumentLine1.ForeColor = Color.Red;
                labelInstrumentLine1.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Point, 0);
            }
            if (QSAddExperimentForm1 != null && QSAddExperimentForm1.Visible)
            {
                QSAddExperimentForm1.BringToFront();
            }
            if (QSWellEditorForm1 != null && QSWellEditorForm1.Visible)
            {
                QSWellEditorForm1.BringToFront();
            }
            if (QSLoggingForm1 != null && QSLoggingForm1.Visible)
            {
                QSLoggingForm1.BringToFront();
            }
            if (QSUnchartedWellsMessageForm1 != null && QSUnchartedWellsMessageForm1.Visible)
            {
                QSUnchartedWellsMessageForm1.BringToFront();
            }
            // Command-line arguments are handled only outside run mode, and both fields are
            // cleared afterwards so they are not handled again.
            if (QSMode != AppMode.RUN && ProgramArgs != null)
            {


                // Two shapes are accepted: a single argument, taken as the file; or no matched
                // switches with two unmatched arguments whose first has the file name
                // ZenraBex.exe, in which case the executable path came through as the first
                // argument and the file is the second. Three arguments, for example, match neither
                // shape and leave both fields set.
                if (ProgramArgs.Count() == 1 || (this.ProgramParser != null && this.ProgramParser._matchedSwitches.Count == 0 && this.ProgramParser._unmatchedArgs.Count == 2 && Path.GetFileName(ProgramArgs[0]) == "ZenraBex.exe"))
                {
                    if (InBatchAnalysisMode == true)
                    {
                        DoBatchAnalysis();
                    }
                    else if (System.Configuration.ConfigurationManager.AppSettings["IsSimulation"] == null && System.Configuration.ConfigurationManager.AppSettings["IsLabSettings"] == null)
                    {
                       if (ProgramArgs.Count() == 1)
                        {
                            CommandLineDrivenOpenPlate(ProgramArgs[0]);
                        }
                        else if (this.ProgramParser != null && this.ProgramParser._matchedSwitches.Count == 0 && this.ProgramParser._unmatchedArgs.Count == 2 && Path.GetFileName(ProgramArgs[0]) == "ZenraBex.exe")
                        {
                            CommandLineDrivenOpenPlate(ProgramArgs[1]);
                        }
                       
                    }
                    ProgramArgs = null;
                    ProgramParser = null;
                }
            }
        }

        /// <summary>
        /// Raises the main window, then any visible child forms, so the children end up above it.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            if (QSAddExperimentForm1 != null && QSAddExperimentForm1.Visible)
            {
                QSAddExperimentForm1.BringToFront();
            }
            if (QSWellEditorForm1 != null && QSWellEditorForm1.Visible)
            {
                QSWellEditorForm1.BringToFront();
            }
            if (QSLoggingForm1 != null && QSLoggingForm1.Visible)
            {
                QSLoggingForm1.BringToFront();
            }
            if (QSUnchartedWellsMessageForm1 != null && QSUnchartedWellsMessageForm1.Visible)
            {
                QSUnchartedWellsMessageForm1.BringToFront();
            }
        }

        /// <summary>
        /// Creates a new image resource from original PNG file and removes borders by making transparent. Assigns resource to run state button.
        /// </summary>
        public void makeDropletImageBorderTransparent()
        {
            // Every pixel matching the color at (1, 1) becomes transparent, not only the border,
            // so an interior pixel of that same color also turns transparent.
            GreenDroplet = new System.Drawing.Bitmap(this.GetType(), "Images.greendroplet.png");
            GreenDroplet.MakeTransparent(GreenDroplet.GetPixel(1, 1));
            roundButtonRunStatus.Image = GreenDroplet;
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal && (Location.X < 0 || Location.Y < 0))
            {
                Location = new Point(Point.Empty.X + Location.X, Point.Empty.Y + Location.Y);
            }
            // The delta is measured against the location stored by the previous Move event, and
            // the stored location is then updated. Moving from (100, 50) to (130, 40) gives (30,
            // -10), and each visible floating form is shifted by that same amount so it keeps its
            // place relative to the main window.
            Point change = new Point(Location.X - QSMainFormLocation.X, Location.Y - QSMainFormLocation.Y); // Change since last
            QSMainFormLocation = Location;
            // The logging form is only raised, not moved; hidden forms keep their positions.
            if (QSLoggingForm1 != null && QSLoggingForm1.Visible)
            {
                QSLoggingForm1.BringToFront();
            }

            if (QSWellEditorForm1 != null && QSWellEditorForm1.Visible)
            {
                Point newLocation = new Point(QSWellEditorForm1.Location.X + change.X, QSWellEditorForm1.Location.Y + change.Y);
                QSWellEditorForm1.Location = newLocation;
            }
            if (QSAddExperimentForm1 != null && QSAddExperimentForm1.Visible)
            {
                Point newLocation = new Point(QSAddExperimentForm1.Location.X + change.X, QSAddExperimentForm1.Location.Y + change.Y);
                QSAddExperimentForm1.Location = newLocation;
            }
            if (QSUnchartedWellsMessageForm1 != null && QSUnchartedWellsMessageForm1.Visible)
            {
                Point newLocation = new Point(QSUnchartedWellsMessageForm1.Location.X + change.X, QSUnchartedWellsMessageForm1.Location.Y + change.Y);
                QSUnchartedWellsMessageForm1.Location = newLocation;
            }
        }

        /// <summary>
        /// This is necessary because not having proper sizing and skidded buttons off screen will cause the inability to resume run if the user skips license agreement and post run and moves to next run.
        /// Note this happens when the application is launched from the command line such that the 
        /// application main window does not have a chance to react to a Maximized launch state.
        /// </summary>
        public void CheckScreenSize()
        {
            // Only the primary screen's working area, which excludes the taskbar, is checked,
            // whichever screen the window is on.
            var screen = Screen.PrimaryScreen;

            // The 700 height limit is skipped while the splash screen shows, but the 800 width
            // limit always applies. With a 1024 by 600 working area the check passes while the
            // splash is shown and fails after it closes.
            if ((!Program.SplashCurrentlyShown && screen.WorkingArea.Height < 700) || screen.WorkingArea.Width < 800)
            {
                Action action = () =>
                {
                    this.TopMost = true;
                    this.TopMost = false;
                    MessageBox.Show(this,
                        "ZenraBex will not run with current display settings. To restore compatible settings:" +
                        "\n\n" +
                        "Right click on the Desktop and select \"Screen resolution\". " +
                        "\nVerify screen resolution is 800x700 or greater." +
                        "\n\n" +
                        "Click on \"Make text and other items larger or smaller\" on the same page. " +
                        "\nVerify size is 100%(default) or 125%.",
                        ZenraBexError);

                };
                // Invoke runs the message box on the UI thread and waits until it is dismissed
                // before the process is killed.
                this.Invoke(action);
                // Kill ends the process at once, so FormClosing and its save logic do not run.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // The disabled close button is reapplied on every resize while the flag is false,
            // since the CloseButton setter calls Win32 only on a change.
            if (_closeButton == false)
            {
                DisableCloseButton();
            }

            bool screenCheck = false;
            // boundToMove is the change from the last stored normal size; when nothing has been
            // stored yet (0 by 0) it is forced to zero so the first resize does not count the
            // whole window size as growth.
            Size boundToMove = this.Size - (Size)QSPreviousMainFormSize;
            if (QSPreviousMainFormSize.Width == 0 && QSPreviousMainFormSize.Height == 0)
                boundToMove = new Size(0, 0);
            // The full layout path runs when the size changed outside a resize drag, the window
            // state changed, the window is maximized, or it is leaving maximized outside a drag.
            // Otherwise, such as mid-drag in the normal state, the left and bottom-right panels
            // are hidden until a later event takes this path.
            if ((!MainForm.QSResizeBegin && QSPreviousMainFormSize != this.Size) || (this.previousWindowState != this.WindowState || this.WindowState == FormWindowState.Maximized || (!MainForm.QSResizeBegin && this.previousWindowState == FormWindowState.Maximized)))
            {
                CheckScreenSize();
                if (panelLeft.Visible == false)
                {
                    panelLeft.Visible = true;
                }
                if (panelBottomRight.Visible == false)
                {
                    panelBottomRight.Visible = true;
                }
                screenCheck = true;
                //moved here since screencheck will not be called during post run because screencheck is not called when QSResizeBegin is True
            }
            else
            {
                if (panelLeft.Visible == true)
                {
                    panelLeft.Visible = false;
                }
                if (panelBottomRight.Visible == true)
                {
                    panelBottomRight.Visible = false;
                }
            }

            // The main window is raised before its child forms so each visible child ends up above
            // it.
            this.BringToFront();

            if (QSAddExperimentForm1 != null)
            {
                if (QSAddExperimentForm1.Visible)
                {
                    QSAddExperimentForm1.BringToFront();
                }
                if (screenCheck)
                {
                    // The add experiment form is kept to the right of the left panel and the main
                    // buttons with a 9 pixel gap; only its X changes.
                    QSAddExperimentForm1.Location = new Point((this.Location.X + this.panelLeft.Width + 9 + panelMainButtons.Width), QSAddExperimentForm1.Location.Y);
                    QSAddExperimentForm1.AddExperimentControlPanel.Visible = true;
                }
                else
                {
                    QSAddExperimentForm1.Location = new Point((this.Location.X + this.panelLeft.Width + 9 + panelMainButtons.Width), QSAddExperimentForm1.Location.Y);
                }
            }

            if (QSWellEditorForm1 != null)
            {
                // A visible well editor is hidden during the resize and WellEditorVisible records
                // it, so SizeChanged can show it again at the new size once QSResizeEnd is set.
                if (QSWellEditorForm1.Visible)
                {
                    WellEditorVisible = true;
                    QSWellEditorForm1.Visible = false;
                    QSWellEditorForm1.BringToFront();
                }
                if (screenCheck && QSWellEditorForm1.Visible)
                {
                    // The editor goes 10 pixels right of and 31 pixels below the top panel's
                    // position, offset from the main form's location.
                    QSMainForm.QSWellEditorForm1.Location = new Point(QSMainForm.Location.X + QSMainForm.panelTop.Location.X + 10, QSMainForm.Location.Y + QSMainForm.panelTop.Location.Y + 31);
                    QSWellEditorForm1.panel1.Visible = true;
                }
                else
                {
                    QSMainForm.QSWellEditorForm1.Location = new Point(QSMainForm.Location.X + QSMainForm.panelTop.Location.X + 10, QSMainForm.Location.Y + QSMainForm.panelTop.Location.Y + 31);
                }
            }

            if (QSLoggingForm1 != null)
            {
                if (QSLoggingForm1.Visible)
                {
                    QSLoggingForm1.BringToFront();
                }
                if (screenCheck)
                {
                    // The logging form widens by the same amount as the main window; growing from
                    // 1000 to 1200 pixels wide adds 200 to it.
                    QSLoggingForm1.Width = QSLoggingForm1.Width + boundToMove.Width;
                }
            }

            if (QSUnchartedWellsMessageForm1 != null)
            {
                if (QSUnchartedWellsMessageForm1.Visible)
                {
                    QSUnchartedWellsMessageForm1.BringToFront();
                }
            }

            // Nothing is redrawn while minimized, though the window state is still recorded below.
            if (this.WindowState != FormWindowState.Minimized)
            {
                if ((this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Normal)
                    || (!MainForm.QSResizeBegin && this.previousWindowState == FormWindowState.Maximized)
                    || (!MainForm.QSResizeBegin && this.Size != QSPreviousMainFormSize))
                {
                    // While a drag is in progress (begun but not ended) the handler returns here,
                    // skipping the mode redraw and the state and size updates at the end, so the
                    // next event still compares against pre-drag values.
                    if (MainForm.QSResizeBegin && !MainForm.QSResizeEnd)
                    {
                        return;
                    }
                    if (QSMode == AppMode.ANALYZE)
                    {
                        this.Invalidate();  // update the background image.
                        this.Update();      // update the background image.

                        if (QSAnalyzeChartsForm1 != null && QSAnalyzeTableCtrl1 != null)
                        {
                            // In advanced analyze mode the charts are sized, and the intensity map
                            // and scatter charts are rebuilt both before and after a forced
                            // repaint of the form.
                            if (QSAnalyzeMode == AnalyzeMode.ADVANCED)
                            {
                                QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.setCorrectChartSize();
                                QSAnalyzeChartsForm1.ResetIntensityMapSeries(false);
                                QSAnalyzeTableCtrl1.UpdateAnalyzeScatterCharts();
                                this.Invalidate();  // update the background image.
                                this.Update();      // update the background image.
                                QSAnalyzeChartsForm1.ResetIntensityMapSeries(false);
                                QSAnalyzeTableCtrl1.UpdateAnalyzeScatterCharts();
                            }

                        }


                    }
                    else if (QSMode == AppMode.SETUP)
                    {
                        // Setup and run modes both resize the plate control by calling its
                        // SizeChanged handler directly; setup then refreshes the plate's
                        // concentration values and run then calls ShowRunNormal.
                        this.qsPlateCtrl1.QSPlateCtrl_SizeChanged(null, null);
                        this.SetCorrectConcentrationValuesInSetupPlate();
                    }
                    else if (QSMode == AppMode.RUN)
                    {
                        this.qsPlateCtrl1.QSPlateCtrl_SizeChanged(null, null);
                        this.ShowRunNormal();
                    }
                }
            }

            // previousWindowState is updated on every event that reaches here, but the size is
            // stored only in the normal state, so a maximized size never replaces the restored
            // size; after restoring from maximized, boundToMove is measured from the last normal
            // size.
            this.previousWindowState = this.WindowState;
            if (this.WindowState == FormWindowState.Normal)
            {
                // Store previous window size.
                QSPreviousMainFormSize = this.Size;
            }
        }

        /// <summary>
        /// Finishes the resize once the drag has ended: the well editor hidden by MainForm_Resize
        /// is placed over the top panel, sized 3 by 2 pixels smaller than it, and shown again, and
        /// the flag is cleared so this happens only once per hide.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            if (MainForm.QSResizeEnd)
            {
                if (WellEditorVisible)
                {
                    QSMainForm.QSWellEditorForm1.Location = new Point(QSMainForm.Location.X + QSMainForm.panelTop.Location.X + 10, QSMainForm.Location.Y + QSMainForm.panelTop.Location.Y + 31);
                    QSMainForm.QSWellEditorForm1.Size = new Size(QSMainForm.panelTop.Size.Width - 3, QSMainForm.panelTop.Size.Height - 2);
                    QSWellEditorForm1.Visible = true;
                    WellEditorVisible = false;
                }
                // In the normal state the main window and then each visible child form are raised
                // so the children stay above it.
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.BringToFront();
                    if (QSAddExperimentForm1 != null)
                    {
                        if (QSAddExperimentForm1.Visible)
                        {
                            QSAddExperimentForm1.BringToFront();
                        }
                    }
                    if (QSWellEditorForm1 != null)
                    {
                        if (QSWellEditorForm1.Visible)
                        {
                            QSAddExperimentForm1.Visible = false; // Only one can be open at a time.
                            QSWellEditorForm1.BringToFront();
                        }
                    }

                    // Handle logging form resize
                    if (QSLoggingForm1 != null)
                    {
                        if (QSLoggingForm1.Visible)
                        {
                            QSLoggingForm1.BringToFront();
                        }
                    }
                    if (QSUnchartedWellsMessageForm1 != null)
                    {
                        if (QSUnchartedWellsMessageForm1.Visible)
                        {
                            QSUnchartedWellsMessageForm1.BringToFront();
                        }
                    }

                }
            }
        }
    }
}
