/*
 * Lazily builds the setup, run and analyze child forms and controls, checks for another running
 * copy at startup, and manages the instrument connection and the experiment list. The instrument
 * path runs through InitRunRoutine, which creates or reuses the shared RunRoutine and looks up
 * gener8BetaBox2Control from its engine. StartInstrumentStatus and StopInstrumentStatus then run a
 * polling thread over betaBox2InstrumentStatus. DisposeRunRoutine tears these down in reverse
 * order. The experiment lookups search ExperimentList by name, ignoring case. RemoveExperiment
 * keeps that list, ExperimentNameList, the experiment list box, the shared image list and the well
 * editor's combo box in step.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;

using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Collections.Generic;


using QLShared;
using DravaRel;

using ZenraBex.AmbientContext;

using System.Runtime.Remoting;
using System.Diagnostics;

using System.Globalization;




using System.Windows.Forms.VisualStyles;
using System.Drawing.Imaging;

namespace ZenraBex
{
    public partial class MainForm : System.Windows.Forms.Form, IAmbientContext
    {
        /// <summary>
        /// Creates the setup-mode child forms and controls, but only those whose field is still
        /// null. Calling it again leaves existing instances untouched. Each created form gets the
        /// shared text-size adjustment before use.
        /// </summary>
        private void InitializeSetupControls()
        {
            if (QSWellEditorForm1 == null)
            {
                QSWellEditorForm1 = new QSWellEditorForm(this);
                QSWellEditorForm1.QSMainForm = this;
                QSWellEditorForm1.Visible = false;
                MainForm.AdjustTextSizeForAllControls(QSWellEditorForm1);
            }

            if (QSAddExperimentForm1 == null)
            {
                QSAddExperimentForm1 = new QSAddExperimentForm(this);
                QSAddExperimentForm1.QSMainForm = this;
                QSAddExperimentForm1.Visible = false;
                MainForm.AdjustTextSizeForAllControls(QSAddExperimentForm1);
            }

            if (QSCalibrationStartLocForm1 == null)
            {
                QSCalibrationStartLocForm1 = new QSCalibrationStartLocForm(this);
                MainForm.AdjustTextSizeForAllControls(QSCalibrationStartLocForm1);
            }

            if (QSAnalyzeTableCtrl1 == null)
            {
                QSAnalyzeTableCtrl1 = new QSAnalyzeTableCtrl(panelTopAnalyzeTable);
                MainForm.AdjustTextSizeForAllControls(QSAnalyzeTableCtrl1);
            }

            // This form is created only while Is21CFR11FunctionalityEnabled is true. Calling Show
            // and then Hide at once makes it create its window while leaving it hidden, and Owner
            // ties it to this form.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled && m_qs21CFR11LogForm == null)
            {
                m_qs21CFR11LogForm = new QS21CFR11LogForm(this);
                m_qs21CFR11LogForm.Owner = this;
                m_qs21CFR11LogForm.Show();
                m_qs21CFR11LogForm.Hide();
                MainForm.AdjustTextSizeForAllControls(m_qs21CFR11LogForm);
            }
        }

        /// <summary>
        /// Creates the run-mode forms and controls once each. The chart form is added inside
        /// panelBottomRightChart. The chart and table controls are handed their top panels through
        /// their constructors.
        /// </summary>
        private void InitializeRunControls()
        {
            if (QSLoggingForm1 == null)
            {

                QSLoggingForm1 = new QSLoggingForm(this);
                QSLoggingForm1.QSMainForm = this;
                QSLoggingForm1.Owner = this;
                // The logging form is minimized, then shown and hidden at once, so its window is
                // created up front without appearing on screen.
                QSLoggingForm1.WindowState = FormWindowState.Minimized;
                QSLoggingForm1.Show();
                QSLoggingForm1.Hide();
                MainForm.AdjustTextSizeForAllControls(QSLoggingForm1);
            }

            if (QSRunChartsForm1 == null)
            {
                QSRunChartsForm1 = new QSRunCharts(this, panelBottomRightChart);
                QSRunChartsForm1.QSMainForm = this;
                panelBottomRightChart.Controls.Add(QSRunChartsForm1);
                MainForm.AdjustTextSizeForAllControls(QSRunChartsForm1);
            }

            if (QSRunChartCtrl1 == null)
            {
                QSRunChartCtrl1 = new QSRunChartCtrl(this, panelTopRunChart);
                QSRunChartCtrl1.QSMainForm = this;
                MainForm.AdjustTextSizeForAllControls(QSRunChartCtrl1);
            }

            if (QSRunTableCtrl1 == null)
            {
                QSRunTableCtrl1 = new QSRunTableCtrl(this, panelTopRunTable);
                QSRunTableCtrl1.QSMainForm = this;
                MainForm.AdjustTextSizeForAllControls(QSRunTableCtrl1);
            }
        }

        /// <summary>
        /// Creates the analyze-mode forms once each, then applies the user's edit rights. If
        /// CanUserEditManualOrAutoAnalysis returns false, the manual clustering panel is disabled;
        /// nothing in this method enables it.
        /// </summary>
        private void InitializeAnalyzeControls()
        {
            if (AutoModeForm1 == null)
            {
                // AutoModeForm gets no text-size adjustment here, unlike the other forms created
                // in these methods.
                AutoModeForm1 = new AutoModeForm();
                AutoModeForm1.Visible = false;
            }

            if (QSAnalyzeChartsForm1 == null)
            {
                QSAnalyzeChartsForm1 = new QSAnalyzeCharts(panelBottomRightAnalyzeChart, true);
                panelBottomRightAnalyzeChart.Controls.Add(QSAnalyzeChartsForm1);
                MainForm.AdjustTextSizeForAllControls(QSAnalyzeChartsForm1);
            }

            if (QSUnchartedWellsMessageForm1 == null)
            {
                QSUnchartedWellsMessageForm1 = new QSUnchartedWellsMessageForm(this);
                MainForm.AdjustTextSizeForAllControls(QSUnchartedWellsMessageForm1);
            }

            if (!m_p21CFR11FunctionalityMgr.CanUserEditManualOrAutoAnalysis())
            {
                ManualClusteringCtrlPanel.Enabled = false;
            }
        }

        /// <summary>
        /// Places the manual clustering toolkit just below ContactSupportButton, offset from the
        /// form's own Location and panelLeft, and shows it only in ANALYZE mode. For example, a
        /// form at (100, 50), panelLeft at (0, 80) and a button at Y 300 with height 40 give X =
        /// 100 + 0 + 9 = 109 and Y = 50 + 80 + 300 + 40 + 38 = 508.
        /// </summary>
        public void SetManualClusterToolkitLocation(bool visible = true)
        {
            // The position is recomputed only when showing; a call with visible false leaves the
            // previous location in place.
            if (visible)
            {
                QSManualClusteringForm1.Location = new Point(Location.X + panelLeft.Location.X + 9,
                    Location.Y + panelLeft.Location.Y + ContactSupportButton.Location.Y + ContactSupportButton.Height + 38);
            }

            // Outside ANALYZE mode the toolkit is hidden even when visible is true.
            if (QSMode == AppMode.ANALYZE)
            {
                QSManualClusteringForm1.Visible = visible;
            }
            else
            {
                QSManualClusteringForm1.Visible = false;
            }
        }

        /// <summary>
        /// Decides at startup whether this process keeps running and which mutex name its
        /// SingleInstance uses. RunZenraBexDueToMutexCondition fills processName and
        /// systemMutexName, and a false result ends the process at once.
        /// </summary>
        private void CheckForApplicationInstances(string[] args = null)
        {
            bool killProcesses = false;
            string processName = "";
            string systemMutexName = "";
            
            Boolean ret = Program.RunZenraBexDueToMutexCondition(false, out killProcesses, ref processName, ref systemMutexName);
            
            if (ret == false)
            {
                // Process.Kill ends the process immediately, without form closing handlers or any
                // later code running.
                Process.GetCurrentProcess().Kill();
                return;
            }

            // The user is asked only when all four conditions hold. A system mutex name was
            // reported and it differs from processName. This form's mutex is not
            // Program.ApplicationMutex. processName is not InitialInstanceMutexName. If any
            // condition fails, control falls through to the plain SingleInstance at the end.
            if (systemMutexName != "" && systemMutexName != processName && MainFormMutex != Program.ApplicationMutex && processName != InitialInstanceMutexName)
            {
                // Waits at most 5 seconds for the splash screen to exist, polling through
                // GuiHelper.Wait. If it never appears, the loop ends on the deadline and
                // CloseSplash is still called.
                System.DateTime maxTimeToWaitForSplash = System.DateTime.Now.AddSeconds(5);

                while (!SplashScreen.DoesSplashExist && System.DateTime.Now < maxTimeToWaitForSplash)
                {
                    //We have to wait for the Program.SplashThread to show the splash screen and get created.  Scare maxTimeToWaitForSplash if it doesn't happen:
                    GuiHelper.Wait();
                }
                // If the splash did appear, it stays about 2 more seconds before being closed, so
                // the prompt below does not show while startup is still under way.
                if (SplashScreen.DoesSplashExist)
                {
                    //Let it appear for about 2 seconds then close it so we don't show an existing instance alert because it hasn't completely initialized yet:
                    GuiHelper.Wait(2000);
                }
                SplashScreen.CloseSplash();
                // SplashCurrentlyShown is cleared to match the splash that was just closed.
                Program.SplashCurrentlyShown = false;

                //This seems to force the form to become visible over the splash screen:
                TopMost = true;
                TopMost = false;


                //Create dummy form and position it way offscreen in the lower-right corner to ensure the message box shows up modally.  For some reason, minimizing or hiding it doesn't work
                //and the message box does show up as a window in the windows task bar,  but because the locked resolution is so low, when the message box shows up, the task bar
                //tab is grayed-out but still clickable (it should not be).  If you have the dropdown menu at the time it shows up, it is still accessible, unfortunately.
                //Only way to get fully modal is to create a message box that is modal to a form that bothe exists (more or less) and is not visible anywhere on the screen.
                //This one should be so invisible that it should not appear in any task bar window and also is kept behind the MainForm
                Form DummyParentForm = new Form();
                // A 1 by 1 form placed 10 pixels past the bottom-right corner of the whole virtual
                // desktop, so it lies outside every monitor. Its only job is to own the message
                // box below.
                DummyParentForm.Size = new Size(1, 1);
                DummyParentForm.StartPosition = FormStartPosition.Manual;
                Rectangle screen = SystemInformation.VirtualScreen;
                DummyParentForm.Location = new Point(screen.Right + 10, screen.Bottom + 10);
                DummyParentForm.Show();
                DummyParentForm.Focus();
                DummyParentForm.BringToFront();
                DummyParentForm.TopMost = true;

                DialogResult OpenNewInstance = MessageBox.Show(DummyParentForm, "Do you want to bring up a new instance of ZenraBex?", "Open ZenraBex", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // The dummy owner is disposed as soon as the user answers, before either branch
                // runs.
                DummyParentForm.Dispose();
                // No builds a SingleInstance on processName, passing args, and then ends this
                // process. Yes adopts systemMutexName as MutexName and keeps this process running
                // under it.
                if (OpenNewInstance == DialogResult.No)
                {
                    //Open an instance then exit.
                    Instance = new SingleInstance(this, args, processName);
                    Process.GetCurrentProcess().Kill();
                    return;
                }
                else
                {
                    //Use the existing system mutex and run this instance: 
                    MutexName = systemMutexName;
                    Instance = new SingleInstance(this, args, systemMutexName);
                    return;
                }
            }

            // Normal path when no prompt was needed: the SingleInstance is built on processName.
            Instance = new SingleInstance(this, args, processName);
        }

        private void FontHandler(object sender, EventArgs e)
        {
            string.Format("Installed fonts changed. {0}", System.Environment.NewLine);
        }
        private void PreferenceChangedHandler(object sender, UserPreferenceChangedEventArgs e)
        {
            string.Format("You changed a setting: {0} {1}", e.Category.ToString(), System.Environment.NewLine);
        }
        /// <summary>
        /// Responds to a display change by calling CheckScreenSize.
        /// </summary>
        private void ScreenHandler(object sender, System.EventArgs e)
        {
            string.Format("Screen resolution changed. {0}", System.Environment.NewLine);
            CheckScreenSize();
        }
        private void TimeHandler(object sender, System.EventArgs e)
        {
            string.Format("System time changed. {0}", System.Environment.NewLine);
        }

        /// <summary>
        /// Starts the thread that runs backgroundWorker1_DoWork with betaBox2InstrumentStatus as
        /// its argument. Nothing happens until InitRunRoutine has set gener8BetaBox2Control. The
        /// status object and the thread are created only when their fields are null. The thread is
        /// started only when it is not alive, so calls made while it runs just pass the flag to
        /// ExecutingUserRoutine.
        /// </summary>
        public void StartInstrumentStatus(bool IsExecutingUserRoutine = false)
        {
            if (gener8BetaBox2Control != null)
            {
                if (betaBox2InstrumentStatus == null)
                {
                    betaBox2InstrumentStatus = new InstrumentStatus(this);
                }

                if (backgroundWorker1 == null && betaBox2InstrumentStatus != null)
                {
                    ParameterizedThreadStart internalDelagate = new ParameterizedThreadStart(backgroundWorker1_DoWork);

                    if (internalDelagate != null)
                    {
                        backgroundWorker1 = new Thread(internalDelagate);
                        // The thread uses the invariant culture for its formatting and parsing.
                        backgroundWorker1.CurrentCulture = CultureInfo.InvariantCulture;
                    }

                    if (backgroundWorker1 != null)
                    {
                        // STA apartment; background status so the thread does not keep the process
                        // alive on exit; lowest priority so polling gives way to other threads.
                        backgroundWorker1.SetApartmentState(ApartmentState.STA);
                        backgroundWorker1.IsBackground = true;
                        backgroundWorker1.Priority = ThreadPriority.Lowest;
                    }
                }

                ExecutingUserRoutine(IsExecutingUserRoutine);

                // A Thread object can be started only once. StopInstrumentStatus clears
                // backgroundWorker1 so the next call here builds a new one.
                // AbortBackgroundWorkerThread is reset first so the previous stop request does not
                // carry over.
                if (backgroundWorker1 != null && !backgroundWorker1.IsAlive)
                {
                    AbortBackgroundWorkerThread = false;
                    backgroundWorker1.Start(betaBox2InstrumentStatus);
                }
            }
        }

        /// <summary>
        /// Sets AbortBackgroundWorkerThread and waits until the worker thread has ended, pumping
        /// Windows messages in the loop so the UI thread keeps handling events meanwhile. It then
        /// drops the thread reference so StartInstrumentStatus will create a fresh thread. Any
        /// exception is swallowed; if one occurs before the reference is cleared, backgroundWorker1
        /// keeps its old value.
        /// </summary>
        public void StopInstrumentStatus()
        {
            try
            {
                if (backgroundWorker1 != null)
                {
                    if (backgroundWorker1.IsAlive)
                    {
                        AbortBackgroundWorkerThread = true;
                        // There is no timeout: the loop returns only once the thread is no longer
                        // alive.
                        while (backgroundWorker1.IsAlive)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                    backgroundWorker1 = null;
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Creates the shared RunRoutine on first use, or reuses it, and makes sure its engine is
        /// initialized and configured; returns false on any failure. ConfigFileName is used only
        /// when the RunRoutine is first created. Heartbeat is assigned on every call, so calling
        /// with the default null replaces a heartbeat set earlier. On success,
        /// gener8BetaBox2Control is looked up from the engine if it is not already set.
        /// </summary>
        public bool InitRunRoutine(bool ShowErrorDialogs = true, bool SetNullCurrentUserInterface = true, bool ReturnToSetupMsg = false,
        string ConfigFileName = null, RunRoutine.HeartbeatDelegate Heartbeat = null)
        {
            bool status = true;

            if (RunRoutine == null)
            {
                if (ConfigFileName == null)
                {
                    //Do not set this to a persistent root or USB drive.  This needs to be durable, so original firmware loadouts must happen on non-erasable media (C:\\) 
                    //so original settings can be restored when UI first starts:
                    ConfigFileName = "C:\\DrariRel\\Routines\\Standard" + @"\" + "DravaRel.ini";
                }
                RunRoutine = new RunRoutine(ConfigFileName, null, Heartbeat);
            }

            if (RunRoutine != null)
            {
                if (RunRoutine.Heartbeat != Heartbeat)
                {
                    RunRoutine.Heartbeat = Heartbeat;
                }

                if (RunRoutine.Engine != null)
                {
                    // When the engine already exists, initialization and configuration are
                    // skipped. Its current user interface is cleared only if
                    // SetNullCurrentUserInterface is true.
                    if (SetNullCurrentUserInterface)
                    {
                        RunRoutine.Engine.SetCurrentUserInterface(null);
                    }
                }
                else
                {
                    // A result of -2 from Initialize is the one that goes on to LoadConfig. Any
                    // other value is shown through StatusString and ends the method with false,
                    // regardless of ShowErrorDialogs.
                    int RetVal = RunRoutine.Initialize();
                    if (RetVal != -2)
                    {
                        ShowMessageBox(RunRoutine.StatusString(RetVal), MainForm.ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        status = false;
                        return status;      //Quit trying anything else - we're done!
                    }
                    else
                    {
                        // LoadConfig must return 0. Otherwise a message is shown only if
                        // ShowErrorDialogs is true. ReturnToSetupMsg appends a note about
                        // returning to setup, and a result of -6 also adds the config file name in
                        // quotes. For example, -6 with ReturnToSetupMsg false gives the status
                        // text, a line break, then Config File Name: and the quoted path.
                        RetVal = RunRoutine.LoadConfig();
                        if (RetVal != 0)
                        {
                            if (ShowErrorDialogs)
                            {
                                if (ReturnToSetupMsg)
                                {
                                    //If the engine can't be loaded, show the config file name as well:
                                    if (RetVal == -6)
                                    {
                                        ShowMessageBox(RunRoutine.StatusString(RetVal) + "\n" + "Config File Name: " + "\"" + RunRoutine.ConfigFileName + "\"" + "\n" + MainForm.ReturningToSetup, MainForm.ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                    }
                                    else
                                    {
                                        ShowMessageBox(RunRoutine.StatusString(RetVal) + "\nReturning to Setup.", MainForm.ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                else
                                {
                                    //If the engine can't be loaded, show the config file name as well:
                                    if (RetVal == -6)
                                    {
                                        ShowMessageBox(RunRoutine.StatusString(RetVal) + "\n" + "Config File Name: " + "\"" + RunRoutine.ConfigFileName + "\"", MainForm.ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                    }
                                    else
                                    {
                                        ShowMessageBox(RunRoutine.StatusString(RetVal), MainForm.ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }
                            status = false;
                            return status;
                        }
                    }
                }

                //Get instrument control module reference:
                if (gener8BetaBox2Control == null)
                {
                    // The control module is found on the engine by its name and type strings and
                    // cast to ManagedModule_Gener8BetaBox2Control. It is fetched once and kept
                    // until DisposeRunRoutine clears it.
                    gener8BetaBox2Control = (DravaRel.ManagedModule_Gener8BetaBox2Control)RunRoutine.Engine.GetHardwareModuleByNameAndType
                    ("Beta Control Board", "Gener8 Beta Box2 Control Board");
                }
            }
            else
            {
                ShowMessageBox("Unable to create a RunRoutine object.", MainForm.ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Stops the instrument status thread and disposes of the instrument status object, the control module and the RunRoutine.
        /// </summary>
        public void DisposeRunRoutine()
        {
            //Stop the instrument status thread:
            StopInstrumentStatus();

            //Stop polling instrument status:
            if (betaBox2InstrumentStatus != null)
            {
                betaBox2InstrumentStatus.Dispose();
                betaBox2InstrumentStatus = null;
            }

            //Dispose of the Control Module:
            if (gener8BetaBox2Control != null)
            {
                // ControlLock is held while the module is disposed and cleared, so this cannot
                // overlap other code that locks on ControlLock. The module came from
                // RunRoutine.Engine, so it is disposed before RunRoutine.
                lock (ControlLock)
                {
                    gener8BetaBox2Control.Dispose();
                    gener8BetaBox2Control = null;
                }
            }

            //Destroy RunRoutine & Engine Objects & Heartbeat thread:
            if (RunRoutine != null)
            {
                RunRoutine.Dispose();
                RunRoutine = null;
            }
        }

        /// <summary>
        /// Reads the persistent settings from the instrument (or from the simulator) and validates them against the selected dye set.
        /// If they could be read, the instrument is marked as present and the Run button is enabled.
        /// </summary>
        public void GetInstrumentPersistentSettings()
        {
            // Error dialogs from LoadConfig are suppressed and the engine's current user interface
            // is left in place. A failure from Initialize still shows its message inside
            // InitRunRoutine.
            bool status = InitRunRoutine(false, false);
            if (!status)
            {
                return;
            }

            if (gener8BetaBox2Control != null)
            {
                int retVal;
                ManagedQLBetaBox2InstrumentSettings persistentSettings = new ManagedQLBetaBox2InstrumentSettings();

                // A return of 0 marks the instrument present and enables Run. A nonzero result
                // leaves IsInstrumentPresent and RunButton as they were.
                retVal = gener8BetaBox2Control.GetPersistentSettings(out persistentSettings, RunRoutine.Logger);
                if (retVal == 0)
                {
                    IsInstrumentPresent = true;
                    RunButton.Enabled = true;
                }
                // Validation runs on whatever GetPersistentSettings returned, checked against the
                // dye set saved in the application settings.
                ValidateInstrumentPersistentSettings(persistentSettings, Properties.Settings.Default.RunOptionsDyeSetName, true);

            }
        }

        /// <summary>
        /// Reads all version strings from the control module, passing null as its last argument. It
        /// then stores the system and hardware versions in instrumentSystemVersionSpecifics.
        /// gener8BetaBox2Control must already be set, which InitRunRoutine does.
        /// </summary>
        public void GetAndSetVersionStrings(out string detectorFirmwareVersion, out string usbCommDllVersion, out string fpgaVersion,
            out string fluidicsFirmwareVersion, out string motionFirmwareVersion, out string systemVersion, 
            out string detectorHardwareVersion, out string fluidicsHardwareVersion, out string motionHardwareVersion)
        {
            gener8BetaBox2Control.GetVersionStrings(out detectorFirmwareVersion, out usbCommDllVersion, out fpgaVersion, out fluidicsFirmwareVersion, 
                out motionFirmwareVersion, out systemVersion, out detectorHardwareVersion, out fluidicsHardwareVersion, out motionHardwareVersion, null);

            instrumentSystemVersionSpecifics.SetSystemVersion(systemVersion);
            instrumentSystemVersionSpecifics.SetHardwareVersions(detectorHardwareVersion, fluidicsHardwareVersion, motionHardwareVersion);
        }

        /// <summary>
        /// Looks up an experiment by name, ignoring case under the current culture, and returns its
        /// position, display type name, comments, colors and copy and assay numbers; returns false
        /// when no name matches. Every out value starts at a default, which callers receive on a
        /// miss: position -1, Absolute Quantification, white on blue, empty comments and the
        /// form-level copy and assay numbers. Only the first match is used.
        /// </summary>
        public bool GetExperimentInfo(string ExperimentName, out int ExperimentPositionInList, out string ExperimentType, out string ExperimentComments, out Color ExperimentForegroundColor, out Color ExperimentBackgroundColor,  out float refCopyNumber, out float targetCopyNumber, out float refAssayNumber, out float targetAssayNumber)
        {
            bool foundExperiment = false;
            ExperimentType = "Absolute Quantification"; //default value.
            ExperimentPositionInList = -1;
            ExperimentForegroundColor = Color.White;
            ExperimentBackgroundColor = Color.Blue;
            ExperimentComments = "";
            refCopyNumber = ReferenceCopyNumber;
            targetCopyNumber = TargetCopyNumber;
            refAssayNumber = ReferenceAssayNumber;
            targetAssayNumber = TargetAssayNumber;

            for (int i = 0; i < ExperimentList.Count; i++)
            {
                if (string.Equals(ExperimentList[i].Name, ExperimentName, StringComparison.CurrentCultureIgnoreCase))
                {
                    foundExperiment = true;
                    ExperimentPositionInList = i;
                    // Display names do not all mirror the enum: Ratio is shown as Percentage and
                    // Ratio2 as Ratio. A type not listed keeps the default name.
                    // FindExperimentType uses the same mapping, so the two must change together.
                    if (ExperimentList[i].Type == Experiment.ExperimentType.AbsoluteQuantitation)
                    {
                        ExperimentType = "Absolute Quantification";
                    }
                    else if (ExperimentList[i].Type == Experiment.ExperimentType.CopyNumberVariation)
                    {
                        ExperimentType = "Copy Number Variation";
                    }
                    else if (ExperimentList[i].Type == Experiment.ExperimentType.RareEventDetection)
                    {
                        ExperimentType = "Rare Event Detection";
                    }
                    else if (ExperimentList[i].Type == Experiment.ExperimentType.Ratio)
                    {
                        ExperimentType = "Percentage";
                    }
                    else if (ExperimentList[i].Type == Experiment.ExperimentType.Ratio2)
                    {
                        ExperimentType = "Ratio";
                    }

                    ExperimentForegroundColor = ExperimentList[i].ForegroundColor;
                    ExperimentBackgroundColor = ExperimentList[i].BackgroundColor;
                    ExperimentComments = ExperimentList[i].Comments;
                    refCopyNumber = ExperimentList[i].ReferenceCopyNumber;
                    targetCopyNumber = ExperimentList[i].TargetCopyNumber;
                    refAssayNumber = ExperimentList[i].ReferenceAssayNumber;
                    targetAssayNumber = ExperimentList[i].TargetAssayNumber;
                    break;
                }
            }

            return foundExperiment;
        }

        /// <summary>
        /// Returns only the display type name of the first experiment whose name matches, ignoring
        /// case. The name defaults to Absolute Quantification, and the result is false when nothing
        /// matches.
        /// </summary>
        public bool FindExperimentType(string ExperimentName, out string ExperimentType)
        {
            bool foundExperiment = false;
            ExperimentType = "Absolute Quantification"; //default value.

            for (int i = 0; i < ExperimentList.Count; i++)
            {
                if (string.Equals(ExperimentList[i].Name, ExperimentName, StringComparison.CurrentCultureIgnoreCase))
                {
                    foundExperiment = true;
                    if (ExperimentList[i].Type == Experiment.ExperimentType.AbsoluteQuantitation)
                    {
                        ExperimentType = "Absolute Quantification";
                    }
                    else if (ExperimentList[i].Type == Experiment.ExperimentType.CopyNumberVariation)
                    {
                        ExperimentType = "Copy Number Variation";
                    }
                    else if (ExperimentList[i].Type == Experiment.ExperimentType.RareEventDetection)
                    {
                        ExperimentType = "Rare Event Detection";
                    }
                    else if (ExperimentList[i].Type == Experiment.ExperimentType.Ratio)
                    {
                        ExperimentType = "Percentage";
                    }
                    else if (ExperimentList[i].Type == Experiment.ExperimentType.Ratio2)
                    {
                        ExperimentType = "Ratio";
                    }
                    break;
                }
            }

            return foundExperiment;
        }

        /// <summary>
        /// Searches the list passed in, not the form's ExperimentList field, which this parameter
        /// hides inside the method. On a miss, experiment is null and indexInExperimentList is -1.
        /// </summary>
        public bool FindExperiment(List<Experiment> ExperimentList, string ExperimentName, out Experiment experiment, out int indexInExperimentList)
        {
            indexInExperimentList = -1;
            experiment = null;
            bool foundExperiment = false;

            for (int i = 0; i < ExperimentList.Count; i++)
            {
                if (string.Equals(ExperimentList[i].Name, ExperimentName, StringComparison.CurrentCultureIgnoreCase))
                {
                    foundExperiment = true;
                    experiment = ExperimentList[i];
                    indexInExperimentList = i;
                    break;
                }
            }

            return foundExperiment;
        }

        /// <summary>
        /// Returns the foreground and background colors of the first name match, ignoring case, or
        /// white on blue with false when nothing matches.
        /// </summary>
        public bool FindExperimentColors(string ExperimentName, out Color ExperimentForegroundColor, out Color ExperimentBackgroundColor)
        {
            bool foundExperiment = false;
            ExperimentForegroundColor = Color.White;
            ExperimentBackgroundColor = Color.Blue;

            for (int i = 0; i < ExperimentList.Count; i++)
            {
                if (string.Equals(ExperimentList[i].Name, ExperimentName, StringComparison.CurrentCultureIgnoreCase))
                {
                    foundExperiment = true;
                    ExperimentForegroundColor = ExperimentList[i].ForegroundColor;
                    ExperimentBackgroundColor = ExperimentList[i].BackgroundColor;
                    break;
                }
            }

            return foundExperiment;
        }
        /// <summary>
        /// Returns only the background color of the first name match, defaulting to blue with false
        /// on a miss.
        /// </summary>
        public bool FindExperimentColor(string ExperimentName, out Color ExperimentColor)
        {
            bool foundExperiment = false;
            ExperimentColor = Color.Blue;

            for (int i = 0; i < ExperimentList.Count; i++)
            {
                if (string.Equals(ExperimentList[i].Name, ExperimentName, StringComparison.CurrentCultureIgnoreCase))
                {
                    foundExperiment = true;
                    ExperimentColor = ExperimentList[i].BackgroundColor;
                    break;
                }
            }

            return foundExperiment;
        }

        /// <summary>
        /// Removes an experiment by name from the experiment list box, the shared image list, the
        /// well editor's experiment combo box, ExperimentList and ExperimentNameList, then
        /// refreshes the add-experiment form. It returns true in every case. When no experiment
        /// matches, only the list box step and the refresh take effect.
        /// </summary>
        public bool RemoveExperiment(string ExperimentName)
        {
            // The list box entry is located with FindStringExact and removed by selecting it
            // first, then taking the selected item.
            int index = listBoxExperiments.FindStringExact(ExperimentName);
            listBoxExperiments.SelectedIndex = index;
            listBoxExperiments.Items.Remove(listBoxExperiments.SelectedItem);
            listBoxExperiments.Invalidate();
            listBoxExperiments.Update();

            for (int i = 0; i < ExperimentList.Count; i++)
            {
                if (string.Equals(ExperimentList[i].Name, ExperimentName, StringComparison.CurrentCultureIgnoreCase))
                {
                    //must remove the exact ExperimentName or Image index:
                    if (i >= 1 && i < ExperimentImageList.Images.Count + 1)
                    {
                        //removal of experiment imagery can cause index issues with well editor comboexperiments.  So we have to be sure it adjusts to prevent out of bounds indexing when selecting an
                        //experiment.  What we want is to keep the existing WellEditor experiment items selected, but update imagery and names if they are different.   If an item is removed, the
                        //one that inherits the previous index will get assigned.  If we removed an experiment, we have to ensure these indices are still valid:
                        if (i + 1 < ExperimentImageList.Images.Count)
                        {
                            ExperimentImageList.Images.RemoveAt(i + 1);
                        }
                        if (i + 1 < QSWellEditorForm1.ComboBoxExperiments().imageList.Images.Count)
                        {
                            QSWellEditorForm1.ComboBoxExperiments().imageList.Images.RemoveAt(i + 1);
                        }
                        if (i + 1 < QSWellEditorForm1.ComboBoxExperiments().Items.Count)
                        {
                            QSWellEditorForm1.ComboBoxExperiments().Items.RemoveAt(i + 1);
                        }
                        QSWellEditorForm1.SkipUpdate = true;
                        // The combo selection is cleared only if it pointed at the removed entry.
                        // SkipUpdate stays true through the rebuild below and is set back to false
                        // at the end.
                        if (QSWellEditorForm1.ComboBoxExperiments().SelectedIndex == i + 1)
                        {
                            QSWellEditorForm1.ComboBoxExperiments().SelectedIndex = -1;
                        }

                        //For any items that have been re-shuffled by removal, we have to reassign their keys so the next lines can use the new assigned index.          
                        for (int j = i + 1; j < ExperimentImageList.Images.Count; j++)
                        {
                            ExperimentImageList.Images.SetKeyName(j, ExperimentImageList.Images.Keys[j]);
                        }
                        // The combo's image list and items are cleared and rebuilt from
                        // ExperimentImageList one entry at a time, so afterwards the combo mirrors
                        // the shared image list in the same order.
                        QSWellEditorForm1.ComboBoxExperiments().imageList.Images.Clear();
                        QSWellEditorForm1.ComboBoxExperiments().Items.Clear();

                        for (int j = 0; j < ExperimentImageList.Images.Count; j++)
                        {
                            AddOnlyImageComboItem(QSWellEditorForm1.ComboBoxExperiments(),
                                QSWellEditorForm1.ComboBoxExperiments().imageList, ExperimentImageList.Images[j], ExperimentImageList.Images.Keys[j]);
                        }

                        QSWellEditorForm1.ComboBoxExperiments().Invalidate();
                        QSWellEditorForm1.ComboBoxExperiments().Update();
                        QSWellEditorForm1.SkipUpdate = false;
                    }
                    else
                    {
                        // In this branch, index i itself is removed from the shared image list,
                        // the combo's images and the combo's items.
                        ExperimentImageList.Images.RemoveAt(i);
                        QSWellEditorForm1.ComboBoxExperiments().imageList.Images.RemoveAt(i);
                        QSWellEditorForm1.ComboBoxExperiments().Items.RemoveAt(i);
                        QSWellEditorForm1.SkipUpdate = true;
                        if (QSWellEditorForm1.ComboBoxExperiments().SelectedIndex == i)
                        {
                            QSWellEditorForm1.ComboBoxExperiments().SelectedIndex = -1;
                        }


                        //For any items that have been re-shuffled by removal, we have to reassign their keys so the next lines can use the new assigned index:                   
                        for (int j = i; j < ExperimentImageList.Images.Count; j++)
                        {
                            ExperimentImageList.Images.SetKeyName(j, ExperimentImageList.Images.Keys[j]);
                        }

                        //Important to do this after recalculating all the keys, because these are all foreign key aliases, and as they are changed they won't be
                        //picked up till Items are redrawn later after the loading of ExperimentImageList by QSWellEditorForm:
                        QSWellEditorForm1.ComboBoxExperiments().imageList.Images.Clear();
                        QSWellEditorForm1.ComboBoxExperiments().Items.Clear();
                        for (int j = 0; j < ExperimentImageList.Images.Count; j++)
                        {
                            AddOnlyImageComboItem(QSWellEditorForm1.ComboBoxExperiments(), 
                            QSWellEditorForm1.ComboBoxExperiments().imageList, ExperimentImageList.Images[j], ExperimentImageList.Images.Keys[j]);
                        }

                        QSWellEditorForm1.ComboBoxExperiments().Invalidate();
                        QSWellEditorForm1.ComboBoxExperiments().Update();
                        QSWellEditorForm1.SkipUpdate = false;
                    }

                    // ExperimentNameList is kept index-aligned with ExperimentList, so position i
                    // is removed from both. The loop stops at the first match.
                    ExperimentList.Remove(ExperimentList[i]);
                    ExperimentNameList.Remove(ExperimentNameList[i]);
                    break;
                }
            }
           
            // The add-experiment form's list is rebuilt from the experiment list box, its name box
            // is cleared, and both the remove and add buttons are disabled.
            QSAddExperimentForm1.ListBox1.Items.Clear();
            for (int i = 0; i < listBoxExperiments.Items.Count; i++)
            {
                QSAddExperimentForm1.ListBox1.Items.Add(listBoxExperiments.Items[i]);
            }
            QSAddExperimentForm1.experimentNameControlRichTextBox().Text = "";
            borderlessButtonRemove.Enabled = false;
            borderlessButtonAddExperiment.Enabled = false;

            return true;
        }
    }
}
