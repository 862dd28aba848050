using Microsoft.Win32;

using QLShared;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using AmbientContext = ZenraBex.AmbientContext;

using Res = ZenraBex.Properties.Resources;

namespace ZenraBex
{
    /// <summary>
    /// The Main Program for ZenraBex
    /// </summary>
    public partial class MainForm : Form , AmbientContext.IAmbientContext
    {
#region chorme
        /// <summary>
        /// Constructor.
        /// </summary>
        public MainForm(string[] args = null, CMDLine.CMDLineParser parser = null)
        {
            //Update the application ambient context
            AmbientContext.MainForm.QSMainForm = this;

            ProgramArgs = args;
            ProgramParser = parser;

            // Provide access to the main form of the application
            QSMainForm = this;

            //Check if 21CFR11 functionality is enabled
            m_p21CFR11FunctionalityMgr = new QS21CFR11FunctionalityManager();
            // The filters and default extensions are chosen before anything opens a file. The -t
            // and -i handling below opens plate projects and depends on them already being set.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                // A user who is refused access ends the process before any window, splash or
                // instrument work starts. The return stops the constructor from going on while the
                // process is still ending.
                if (!m_p21CFR11FunctionalityMgr.CanUserAccessApplication())
                {
                    Process.GetCurrentProcess().Kill();
                    return;
                }

                // Change the QSFilter to have an additional filter when 21CFR11 functionality is enabled.
                ZenraBexQLPFilter = ZenraBexQLPFilter_With21CFR11;
                QLPDefaultExtension = QLPDefaultExtension_With21CFR11;
                QLTDefaultExtension = QLTDefaultExtension_With21CFR11;
                QLPBackUpDefaultExtension = QLPBackUpDefaultExtension_With21CFR11;
                ZenraBexQLTCSVFilter = ZenraBexQLTCSVFilter_With21CFR11;
            }
            else
            {
                ZenraBexQLPFilter = ZenraBexQLPFilter_Non21CFR11;
                QLPDefaultExtension = QLPDefaultExtension_Non21CFR11;
                QLTDefaultExtension = QLTDefaultExtension_Non21CFR11;
                QLPBackUpDefaultExtension = QLPBackUpDefaultExtension_Non21CFR11;
                ZenraBexQLTCSVFilter = ZenraBexQLTCSVFilter_Non21CFR11;
            }

            //Initialize Data Arrays
            if (PeakDataSet == null) PeakDataSet = new ManagedQLEvent[NUM_WELLS][];
            if (AnalyzedPeakDataSet == null) AnalyzedPeakDataSet = new ManagedQLEvent[NUM_WELLS][];
			if (QLEventGatingFlags == null)
				QLEventGatingFlags = new uint[2][];
			if (AnalyzedEventGatingFlags == null)
				AnalyzedEventGatingFlags = new uint[2][];
			if (EventGatingFlagsSet == null)
            {
                EventGatingFlagsSet = new uint[NUM_WELLS][][];
                for (int i = 0; i < NUM_WELLS; i++)
                {
                    EventGatingFlagsSet[i] = new uint[2][];
                }
            }
            if (AnalyzedEventGatingFlagsSet == null)
            {
                AnalyzedEventGatingFlagsSet = new uint[NUM_WELLS][][];
                for (int i = 0; i < NUM_WELLS; i++)
                {
                    AnalyzedEventGatingFlagsSet[i] = new uint[2][];
                }
            }
            if (EventClusterCallsSet == null) EventClusterCallsSet = new byte[NUM_WELLS][];
            if (AnalyzedEventClusterCallsSet == null) AnalyzedEventClusterCallsSet = new byte[NUM_WELLS][];

            // Create ONE default experiment object for ExperimentList
            Experiment experiment01 = new Experiment("", Experiment.ExperimentType.CopyNumberVariation, ""
                , Color.White, Color.White, 2f, 1f, 1f, 1f, null, 1f);
            ExperimentList = new List<Experiment>();
            ExperimentList.Add(experiment01);

            ExperimentNameList = new List<string>(); // Clear out any previous values and create an empty List
            ExperimentNameList.Add("");

            ExperimentImageList = new ImageList(); // Clear out any previous values and create an empty list
            #region ConvertIM1: CommandLine and GUI handling
            //
            // Check to see if we are starting the ZenraBex in command line mode or GUI mode. Run the appropriate part of the code.
            //
            if (parser != null)
            {
                // && binds tighter than ||, so this is GUI mode when there is exactly one
                // argument, or when no switch matched and there are exactly two unmatched
                // arguments whose first has the file name ZenraBex.exe. The same test is
                // repeated further down, and the two copies must stay identical.
                if (ProgramArgs.Count() == 1 || ProgramParser._matchedSwitches.Count == 0
                    && ProgramParser._unmatchedArgs.Count == 2
                    && Path.GetFileName(ProgramArgs[0]) == "ZenraBex.exe") // Check to see if we shold work in GUI mode
                {
                    CheckForApplicationInstances(args);

                    // Only the single-argument start shows the splash and turns on visual styles.
                    // The two-argument GUI start skips both.
                    if (ProgramArgs.Count() == 1)
                    {
                        Program.SplashCurrentlyShown = true;
                        SplashScreen.ShowSplash();
                        Application.EnableVisualStyles();
                        Program.SetMessageFiltering();
                    }

                    ShowGUI = true; // Set GUI mode
                }
                else
                {
                    ShowGUI = false; // Else set Command Line Mode
                }

                // Iterate through the arguments to find the matched argumets, which is foud in the _matchedSwitches field
                foreach (CMDLine.CMDLineParser.Option swtch in parser._matchedSwitches)
                {
                    // Switches are handled in the order they matched and have no default case, so
                    // an unrecognised switch is silently ignored. A repeated switch keeps its last
                    // value.
                    switch (swtch.Name)
                    {
                        case "-t":
                            if (OpenPlateProject((string)swtch.Value, true, false, true, false, true) == false)
                            {
                                Process.GetCurrentProcess().Kill();
                                return;
                            }

                            break;

                        case "-r":
                            RawDataFolder = (string)swtch.Value;
                            break;

                        case "-i":
                            InputFilename = (string)swtch.Value;
                            break;

                        case "-e":
                            OutputExportTableFilename = (string)swtch.Value;
                            break;

                        case "-c":
                            OutputExportAmplitudesDirectory = (string)swtch.Value;
                            break;

                        case "-a":
                            // A value that does not parse ends the process rather than keeping the
                            // 500 default. The one-argument float.TryParse uses the current
                            // culture, so the decimal separator must match the machine's locale.
                            if (!float.TryParse((string)swtch.Value, out ReprocessMinAmplitude))
                            {
                                Process.GetCurrentProcess().Kill();
                                return;
                            }

                            minAmplitudeOverride = true;
                            break;

                        case "-f":
                            // Unlike -a and -dv, -f sets no override flag. A parsed value just
                            // replaces the 100 default.
                            if (!float.TryParse((string)swtch.Value, out ReprocessFixedOffset))
                            {
                                Process.GetCurrentProcess().Kill();
                                return;
                            }

                            break;

                        case "-d":
                            OutputDirectory = (string)swtch.Value;
                            break;

                        case "-o":
                            OutputFilename = (string)swtch.Value;
                            break;

                        case "-m":
                            if (!int.TryParse((string)swtch.Value, out ReprocessClusterMode))
                            {
                                Process.GetCurrentProcess().Kill();
                                return;
                            }

                            break;

                        case "-dv":
                            if (!float.TryParse((string)swtch.Value, out ReprocessDropletVolume))
                            {
                                Process.GetCurrentProcess().Kill();
                                return;
                            }

                            // Accepted droplet volumes run from 0.05 to 2.0 inclusive. The 0.85
                            // default passes, while 0.04 or 2.5 end the process. Only a value that
                            // passes sets dropletVolumeOverride.
                            if (ReprocessDropletVolume < 0.05f || ReprocessDropletVolume > 2.0f)
                            {
                                Process.GetCurrentProcess().Kill();
                                return;
                            }

                            dropletVolumeOverride = true;
                            break;
                    }
                }

                // Is there a raw data folder specificied, but no export data required
                if (RawDataFolder != null && RawDataFolder != "")
                {
                    PlateName = "";

                    OpenRawDataSet(RawDataFolder, false, "");

                    Process.GetCurrentProcess().Kill(); // Close the selected data
                    return;
                }
                else if (InputFilename != null && InputFilename != "") // Is there a input file to create the required export
                {
                    if (!OpenPlateProject(InputFilename, true, false, true, false, true))
                    {
                        Process.GetCurrentProcess().Kill();
                        return;
                    }

                    if (OutputExportTableFilename != null && OutputExportTableFilename != "")
                    {
                        // InitializeComponent has not run yet in command-line mode, so the table
                        // control used by the export is created here if it does not exist.
                        if (QSAnalyzeTableCtrl1 == null)
                        {
                            QSAnalyzeTableCtrl1 = new QSAnalyzeTableCtrl();
                        }

                        ExportTableDataToCSV(ShowGUI, SetupList, OutputExportTableFilename, TableDisplayMode.SINGLE);
                    }

                    if (OutputExportAmplitudesDirectory != null && OutputExportAmplitudesDirectory != "")
                    {
                        if (!ValidateDirectory(OutputExportAmplitudesDirectory))
                        {
                            Process.GetCurrentProcess().Kill();
                            return;
                        }

                        ExportAmplitudeData(OutputExportAmplitudesDirectory);
                    }

                    // The output directory is only checked or created here, after any table or
                    // amplitude export. An invalid path ends the process.
                    if (OutputDirectory != null && OutputDirectory != "" && !ValidateDirectory(OutputDirectory))
                    {
                        Process.GetCurrentProcess().Kill();
                        return;
                    }
                }

                // This repeats the GUI-mode test from above. Only GUI invocations fall through to
                // build the window. Every command-line invocation ends here, after its opening or
                // export work has run.
                if (ProgramArgs.Count() == 1 || ProgramParser._matchedSwitches.Count == 0 && ProgramParser._unmatchedArgs.Count == 2
                    && Path.GetFileName(ProgramArgs[0]) == "ZenraBex.exe")
                {
                }
                else
                {
                    Process.GetCurrentProcess().Kill(); // Close the selected data
                    return;
                }
            }
            else // GUI MODE
            {
                CheckForApplicationInstances(args);
            }
            #endregion

            // Prepare the Main Form Window
            Text = "RestoreFormState";
            // The load and save handlers are hooked before the window state is read back into
            // WindowState and Size further down.
            m_windowState = new PersistWindowState();
            m_windowState.Parent = this; // Set the window to save and restore
            m_windowState.RegistryPath = "Software\\DrariRel\\ZenraBex";
            m_windowState.LoadStateEvent += LoadState; // Hook up the load event.
            m_windowState.SaveStateEvent += SaveState; // Hook up the save event.

            // Prepare Screens, sizes, and locations
            Screen primaryScreen = Screen.PrimaryScreen;
            // The graphics object is needed only to read the screen resolution before any controls
            // exist.
            using (Graphics grForm = this.CreateGraphics())
            {
                if (grForm != null)
                {
                    // The form is scaled only when the screen resolution differs from
                    // c_DefaultImageResolution. For example, if the base were 96 and the screen
                    // 120 dpi, both ratios would be 0.8 and the form and font would shrink to 80%.
                    if ((grForm.DpiX != c_DefaultImageResolution) || (grForm.DpiY != c_DefaultImageResolution))
                    {
                        scaleRatioX = c_DefaultImageResolution / grForm.DpiX;
                        scaleRatioY = c_DefaultImageResolution / grForm.DpiY;

                        SizeF scale = new SizeF(scaleRatioX, scaleRatioY);
                        this.Scale(scale);
                        this.Font = SetFont(scaleRatioY, this.Font);
                    }

                    grForm.Dispose();
                }

                // InitializeComponent runs after the scale and font change, so the designer
                // controls are built with the adjusted font.
                InitializeComponent();

                //
                // Icon switching based on 21CFR11
                //
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    // In the regulated mode, the support button and clustering panel are moved to
                    // make room for the log button added to the left panel.
                    Icon = Res.ZenraBexRegulatory;

                    // Adjust location of menu items.
                    ContactSupportButton.Location = new Point(1, 447);
                    panelLeft.Controls.Add(ViewLogButton);
                    ManualClusteringCtrlPanel.Location = new Point(1, 488);
				}
				else
                {
                    Icon = Res.ZenraBex;

                    // Hide the controls that are only used with 21CFR11 functionality
                    borderlessButtonExportQLP.Visible = false;
                    ViewLogButton.Visible = false;
                }

                // Whos version switching
                if (ConfigurationManager.AppSettings["IsReleaseReady"] == "false")
                {
                    txtLabSettings.Visible = true;
                    txtLabSettings.Text = "For Internal Use only, \r\nNot a Customer Release.";
                }
                else if (ConfigurationManager.AppSettings["IsInternal"] == "true")
                {
                    txtLabSettings.Visible = true;
                    txtLabSettings.Text = "Internal";
                    txtLabSettings.TextAlign = HorizontalAlignment.Center;
                    int width = txtLabSettings.Size.Width;
                    txtLabSettings.Size = new System.Drawing.Size(width, 19);
                    DrariRelButton.Location = new Point(1, 35);
                }
                else
                {
                    txtLabSettings.Visible = false;
                    DrariRelButton.Location = new Point(1, 26);
                }

                //
                // Create Dialogs and forms
                //
                QSMessageBox1 = new QSMessageBox("", "MessageBox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                AdjustTextSizeForAllControls(QSMessageBox1);

                QSPreferencesForm1 = new QSPreferencesForm(this, "", "MessageBox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                AdjustTextSizeForAllControls(QSPreferencesForm1);
                QSManualClusteringForm1 = new QSManualClusteringForm();

                // Add in default "No Experiment" to the experiment listbox
                listBoxExperiments.Items.Add("");

                // Clear the Data
                Data = null;

                // Clear out the Run list
                RunList = new ArrayList();

                // Create the Plate Layout List
                WorkingPlateWellList = new List<QSWellInfoCtrl>();

                QSWellInfoCtrl tempWell = null;
                for (int wellNum = 0; wellNum < NUM_WELLS; wellNum++)
                {
                    // ConvertToRowColumn returns the row in X and the column in Y.
                    // GetControlFromPosition takes the column first, hence the swapped order.
                    Point wellPoint = ConvertToRowColumn(wellNum);
                    tempWell = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(wellPoint.Y, wellPoint.X);
                    // Image index 0 in both target image lists is the "none" marker, so every well
                    // starts with no target shown.
                    tempWell.FAMPictureBox.Image = FAMTargetImageList.Images[0]; // Set to NONE
                    tempWell.VICPictureBox.Image = VICTargetImageList.Images[0]; // Set to NONE
                    tempWell.LabelFAMConcentration.BackColor = Color.White;
                    tempWell.LabelVICConcentration.BackColor = Color.White;
                    WorkingPlateWellList.Add(tempWell);
                }

                // Create the Plate Layout List for the Back Up
                BackupPlateWellList = new List<QSWellInfoCtrl>();

                QSWellInfoCtrl backupTempWell = null;
                for (int wellNum = 0; wellNum < NUM_WELLS; wellNum++)
                {
                    string wellName = Well.ConvertToString(wellNum);
                    backupTempWell = new QSWellInfoCtrl(wellName);
                    BackupPlateWellList.Add(backupTempWell);
                }

                QSRunTableCtrl1.QSMainForm = this;

                if (QSAboutBox1 == null)
                {
                    QSAboutBox1 = new QSAboutBox(this);
                    QSAboutBox1.QSMainForm = this;
                    QSAboutBox1.Visible = false;
                    AdjustTextSizeForAllControls(QSAboutBox1);
                }

                if(QSEULAMessageForm1 == null )
                {
                    QSEULAMessageForm1 = new QSEULAMessageForm(this);
                    QSEULAMessageForm1.QSMainForm = this;
                    QSEULAMessageForm1.Visible = false;
                    AdjustTextSizeForAllControls(QSEULAMessageForm1);
                }


                // Initialize the User interface for the 6 setup controls
                InitializeSetupControls();

                // If the DrariRel directory is not there, then try to create it
                if (!ValidateDirectory(DrariRelSetupDirectory))
                {
                    //Close the splash form so that the message box displays properly
                    SplashScreen.CloseSplash();
                    Program.SplashCurrentlyShown = false;

                    TopMost = true;
                    TopMost = false;

                    MessageBox.Show(this, "The Default Setup Directory:" + DrariRelSetupDirectory + " does not exist and could not be created.  Exiting ZenraBex.", ZenraBexError);
                    Process.GetCurrentProcess().Kill();
                }

                if (!ValidateDirectory(DrariRelTemplateDirectory))
                {
                    //Close the splash form so that the message box displays properly
                    SplashScreen.CloseSplash();
                    Program.SplashCurrentlyShown = false;

                    TopMost = true;
                    TopMost = false;

                    MessageBox.Show(this, "The Default Template Directory:" + DrariRelTemplateDirectory + " does not exist and could not be created.  Exiting ZenraBex.", ZenraBexError);
                    Process.GetCurrentProcess().Kill();
                }

                // If the DrariRel Data directory is not there, then try to create it
                if (!ValidateDirectory(DrariRelDataDirectory))
                {
                    //Close the splash form so that the message box displays properly
                    SplashScreen.CloseSplash();
                    Program.SplashCurrentlyShown = false;

                    TopMost = true;
                    TopMost = false;

                    MessageBox.Show(this, "The Default Data Directory:" + DrariRelDataDirectory + " does not exist and could not be created.  Exiting ZenraBex.", ZenraBexError);
                    Process.GetCurrentProcess().Kill();
                }

                // The border is made transparent after the setup directories are confirmed, and
                // before the first display.
                makeDropletImageBorderTransparent();

                // Initialize chart type for Run
                QSRunChartType = ChartType.FAM_VERSUS_VIC;

                // Default to FAM vs VIC for analysis
                QSAnalyzeChartType = ChartType.FAM_VIC_CONCENTRATION;

                PreviousChartType = ChartType.NONE;

                // Fill the setup list
                SetupList = new ArrayList();
                AnalyzeList = new ArrayList();
                // SetupList gets one Well per plate position in well-number order, so index i
                // matches WorkingPlateWellList[i].
                for (int wellNum = 0; wellNum < NUM_WELLS; wellNum++)
                {
                    string wellName = Well.ConvertToString(wellNum);
                    SetupList.Add(new Well(wellName));
                }

                // Close the splash screen
                SplashScreen.CloseSplash();
                Program.SplashCurrentlyShown = false;

                // Verify the display settings are supported.
                if ((!Program.SplashCurrentlyShown && primaryScreen.WorkingArea.Height < 700) || primaryScreen.WorkingArea.Width < 800)
                {
                    TopMost = true;
                    TopMost = false;

                    MessageBox.Show(this, "ZenraBex will not run with current display settings. To restore compatible settings:" + "\n\n"
                        + "Right click on the Desktop and select \"Screen resolution\". \n"
                        + "Verify screen resolution is 800x700 or greater." + "\n\n"
                        + "Click on \"Make text and other items larger or smaller\" on the same page. \n"
                        + "Verify size is 100%(default) or 125%.", ZenraBexError);
                    Process.GetCurrentProcess().Kill();
                    return;
                }

                // Loads EULAMessageForm
                ShowEULADialog = ZenraBex.Properties.Settings.Default.ShowEULAMessageForm;

				// Determine if running in batch analysis mode, and FORCE the ShowEULADialog to false
				if(bool.TryParse(ConfigurationManager.AppSettings.Get("InBatchAnalysisMode"), out InBatchAnalysisMode) && InBatchAnalysisMode)
				{
					ShowEULADialog = false;
				}

				if(ShowEULADialog)
				{
					QSEULAMessageForm1.ShowDialog();
				}

                // Set form window data
                WindowState = m_windowState.m_windowState;
                // A MaximumSize of (0, 0) means no maximum. Math.Min against the working area
                // keeps it at 0, so clamping below never adds a maximum.
                MaximumSize = new Size(0, 0);
                MinimumSize = new Size(1024, 720);
                Size = new Size(m_windowState.m_normalWidth, m_windowState.m_normalHeight);

                // Set size parameters for minimum allowed size -- since we are running relative to the screen at time of starting
                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size(Math.Min(this.AutoScrollMinSize.Width, primaryScreen.WorkingArea.Width), Math.Min(this.AutoScrollMinSize.Height, primaryScreen.WorkingArea.Height));
                MaximumSize = new Size(Math.Min(MaximumSize.Width, primaryScreen.WorkingArea.Width), Math.Min(MaximumSize.Height, primaryScreen.WorkingArea.Height));
                // The minimum size shrinks only when the screen is smaller. A 1280x680 working
                // area turns 1024x720 into 1024x680, while larger screens keep 1024x720.
                MinimumSize = new Size(Math.Min(MinimumSize.Width, primaryScreen.WorkingArea.Width), Math.Min(MinimumSize.Height, primaryScreen.WorkingArea.Height));
                Size = new Size(Math.Min(Size.Width, primaryScreen.WorkingArea.Width), Math.Min(Size.Height, primaryScreen.WorkingArea.Height));

                Rectangle rect = Screen.PrimaryScreen.Bounds;
                // The window is centred on the full screen bounds and lifted 15 pixels. A
                // 1920x1080 screen with a 1024x720 form gives (448, 165).
                Location = new Point((rect.Width - this.Width) / 2, ((rect.Height - this.Height) / 2) - 15);

                this.ResumeLayout(false);
                this.PerformLayout();
                this.Focus();
                SystemEvents.DisplaySettingsChanged += new EventHandler(ScreenHandler);

                QSMainFormLocation = Location;

                // Show the application version
                AppVersion = QSVersion.GetAppNameAndVersion();
                // In the regulated mode, the title and About tooltip also carry the application
                // title and the signed-in user name.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    AppVersion += "  -" + m_p21CFR11FunctionalityMgr.AppTitleString + " user: " + m_p21CFR11FunctionalityMgr.CurrentUserName;
                }

                this.Text = AppVersion;
                QSToolTip.SetToolTip(AboutButton, AppVersion);

                colorCompensationMatrixManager = new ColorCompensationMatrixManager(this);

                // An archive version is marked by the presence of the archive text file
                string archiveFileName = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), ArchiveTextFile);
                // The marker file is looked for next to the entry assembly, not in the working
                // directory.
                IsArchiveVersion = File.Exists(archiveFileName);

                // Instrument initialisation and status monitoring run only when no archive marker
                // file exists and MutexName is the global default. Otherwise the instrument panel
                // stays hidden.
                if ((IsArchiveVersion == false) && (MutexName == "Global\\DravaRelMutex")) // only attempt to init these USB devices if there is no ArchiveVersion.txt file or DravaRel is not running
                {
                    //
                    // Validate the Gener8Control -- note that this sets the status for ALL controls
                    // Note the overlap between Gener8Control and DravaRelControl.
                    InitRunRoutine(false, false, false, null, null);

                    // Log the correct information about the Gener8 instrument and firmware
                    if ((null != gener8BetaBox2Control) && gener8BetaBox2Control.IsUsbInitialized)
                    {
                        String tempActionLogString = String.Empty;
                        String iPMT1_I2CString;
                        String iPMT1_FirmWareString;
                        String iPMT2_I2CString;
                        String iPMT2_FirmWareString;
                        String iPMT_VFString;
                        String iLED_I2CString;
                        String iLED_FirmWareString;
                        String iEngineVersionString;
                        // The returned strings are not used here. The call is made for the version
                        // information it sets and logs.
                        GetAndSetVersionStrings(
                            out iPMT1_I2CString,
                            out iPMT1_FirmWareString,
                            out iPMT2_I2CString,
                            out iPMT2_FirmWareString,
                            out iPMT_VFString,
                            out iLED_I2CString,
                            out iLED_FirmWareString,
                            out iEngineVersionString,
                            out tempActionLogString);
                    }

                    GetInstrumentPersistentSettings();

                    // Show/Hide the instrument control based on whether an instrument is connected
                    panelInstrument.Visible = IsInstrumentPresent;

                    StartInstrumentStatus(); // Start monitoring the instruments temperatures and pressures
                }
                else
                {
                    panelInstrument.Visible = false;
                }

                // Load the PreRun Settings that are required by the configurator
                // This call also sets up the Chemistry.Configurations object that we now need to use to
                // configure the selectPartNumber menu.
                if (Chemistry.LoadEncryptedSettings() == false)
                {
                    MessageBox.Show(this, "PreRunSettings file not found.  Re-install ZenraBex.", ZenraBexError);
                    Process.GetCurrentProcess().Kill();
                    return;
                }

                // With an instrument present, only visible configurations for the instrument's
                // system revision are offered. Without one, every configuration is considered, and
                // the Visible filter is applied when the list is filled.
                var visibleChemistryConfigurations =
                        (IsInstrumentPresent ? Chemistry.Configurations.Where(cc => cc.SystemRevision == instrumentSystemVersionSpecifics.SystemVersion && cc.Visible) : Chemistry.Configurations);

                // Now use those configurations to fill out the initial list on the Setup Main Window
                comboBoxCartridgePartNumber.Items.AddRange(
                    visibleChemistryConfigurations.Where(cc => cc.Visible).Select(cc => cc.CartridgePartNumber).Distinct().ToArray());
                SelectComboBoxCartridgePartNumber("186-4008"); // Helps to keep the display from flickering at the beginning

                var displayCPN = Chemistry.DisplayCartridgePartNumberComboBox; // Check to see if this portion of the UI is desired
                labelCartridge.Visible = displayCPN;
                comboBoxCartridgePartNumber.Visible = displayCPN;

                // Read the different experiment types from the experiment file and populate the experiment control
                ReadExperimentsFile();

                // Set the default colors for the thresholds
                if (ShowGUI)
                {
                    // Load the user threshold from the config file
                    Color userColor;
                    // If the saved colour string cannot be read, the magenta default is used. The
                    // auto threshold then always takes the same colour as the manual one.
                    // Mono's settings store saves untouched user settings as blank values, which would read as a transparent colour
                    if (!string.IsNullOrWhiteSpace(ZenraBex.Properties.Settings.Default.QSManualThresholdColor) && ReadColorFromString(ZenraBex.Properties.Settings.Default.QSManualThresholdColor, out userColor))
                    {
                        QSUserPrefs_ManualThresholdColor = userColor;
                    }
                    else
                    {
                        QSUserPrefs_ManualThresholdColor = QSPrefs_ManualThresholdColor;
                    }

                    QSUserPrefs_AutoThresholdColor = QSUserPrefs_ManualThresholdColor; //always use same color

                    // Read in whether or not to display the thresholds
                    ShowThresholdLines = ZenraBex.Properties.Settings.Default.ShowThresholdLines;

                    SetupButton.Focus();
                }

                // In the regulated mode, the save-related buttons follow the user's save
                // permission. Loading raw data is disabled regardless of permission.
                if(QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    SavePlateTemplateButton.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                    borderlessButtonSaveAsPlateMapTemplate.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                    NewPlateMapButton.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                    NewPlateProjectButton.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                    borderlessButtonLoadRawData.Enabled = false; //Disable loading raw data until further validation support for the 21CFR11 add on if fully implemenred
                    borderlessButtonNewExperiment.Enabled = m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled;
                }

                // Text sizing runs last, so it also covers controls moved or shown above.
                AdjustTextSizeForAllControls(this);
            }
		}

#endregion

        #region variables

        public bool UseInitialDirectory = true;
        /// <summary>
        /// These defaults apply to command-line reprocessing until a -a, -f, -m or -dv switch
        /// replaces them.
        /// </summary>
        public float ReprocessMinAmplitude = 500f;
        public float ReprocessFixedOffset = 100f;
        public string OutputFilename = "";
        public int ReprocessClusterMode = -1;
        /// <summary>
        /// 0.85 lies inside the 0.05 to 2.0 range that -dv enforces.
        /// </summary>
        public float ReprocessDropletVolume = 0.85f;
        public bool KeepPreviousQLPSettingsWhenOpeningOlderQLPFile = true;
        public string ContinuePreviousRunStartingWell = "";
        public static string applicationPath = "";
        public readonly object ControlLock = new object();
        public SystemVersionSpecifics instrumentSystemVersionSpecifics = new SystemVersionSpecifics();
        /// <summary>
        /// This caps the droplets plotted in run charts. An increment of 1 plots every droplet up
        /// to that cap.
        /// </summary>
        public readonly int RunChartsMaxPoints = 20000; // Used to limit the total number of droplets being graphed for performance reasons.
        public readonly int RunChartsIncrement = 1; // Used to step through the graph so the points arent so dense

		public readonly int FAM_VIC_StartingColorLevel = 159; // No brighter than point D4 from Figure 12-19 in the Technical Manual
		public readonly int FAM_Versus_VIC_StartingColorLevel = 159;
		public readonly int FAM_VIC_MaxIntensityMapColorLevels = 150; // ColorLevels making up the FAM and VIC histogram axis
		public readonly int FAM_Versus_VIC_MaxIntensityMapColorLevels = 15;
        public readonly int HeatMapColors = 5;
        public readonly int IntensityMapRegions = 1200; //output buffer is 151x150 run chart AutoScale does 100x100 regions
        public readonly int IntensityMapRegionsFAMvsVIC = 2400; //52x52 grid will be 1/4 the number of bins, 48 regions  * 48 regions(scale set to display 2400 points = 2304)

        public readonly Color QSPrefs_ManualThresholdColor = Color.Magenta; // default is magenta -- will be changed by the Preferences Dialog
        public Color QSUserPrefs_ManualThresholdColor = Color.Magenta; // this value get changed to user's preferences by reading setting file
        public readonly Color QSPrefs_AutoThresholdColor = Color.Magenta; // default is magenta -- will be changed by the Preferences Dialog
        public Color QSUserPrefs_AutoThresholdColor = Color.Magenta; // this value gets changed to user's preferences by reading setting file

        /// <summary>
        /// This is the same cap for analysis charts. With an increment of 1, no droplets are
        /// skipped before the cap.
        /// </summary>
        public readonly int AnalyzeChartsMaxPoints = 20000; // Used to limit the total number of droplets being graphed for performance reasons.
        public readonly int AnalyzeChartsIncrement = 1; // Used to step through the graph so the points arent so dense

        #region Analyze Tab variables
		public bool RowBasedPlateSelection = true; // False = Column-based layout.  RowBasedPlateSelection can only be true if the Instrument is connected
        #endregion

        /// <summary>
        /// The instrument matrix starts as the identity matrix until a calibration replaces it.
        /// </summary>
        public ColorCompensationMatrix newInstrumentColorCompensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);
        private static int numberOfDropletsForManualClustering = default;
        private static ColorCompensationMatrix ccm_cache;

        public static ColorCompensationMatrix ColorCompensationMatrix
        {
            get { return ccm_cache; }

            set { ccm_cache = value; }
        }

        // A Float array used with the QL_getPMTSoftwareGain function to determine GAIN
        public float[] PMTSoftwareGain = new float[2];

        // This value is a lookup for the Target Assay
        private float _referenceAssayNumber = 1;

        /// <summary>
        /// This value is a lookup for the Target Assay
        /// </summary>
        public float ReferenceAssayNumber
        {
            get { return _referenceAssayNumber; }
            set { _referenceAssayNumber = value; }
        }

        // This value is a lookup for the Target Assay
        private float _targetAssayNumber = 1;

        /// <summary>
        /// This value is a lookup for the Target Assay
        /// </summary>
        public float TargetAssayNumber
        {
            get { return _targetAssayNumber; }
            set { _targetAssayNumber = value; }
        }

        // This is how many copies of the Target assay in Copies per total volume
        private float _targetCopyNumber = 1;

        /// <summary>
        /// This is how many copies of the Target assay in Copies per total volume
        /// </summary>
        public float TargetCopyNumber
        {
            get { return _targetCopyNumber; }
            set { _targetCopyNumber = value; }
        }

        // This is how many copies of the reference assay in Copies per total volume
        private float _referenceCopyNumber = 2;

        /// <summary>
        /// This is how many copies of the reference assay in Copies per total volume
        /// </summary>
        public float ReferenceCopyNumber
        {
            get { return _referenceCopyNumber; }
            set { _referenceCopyNumber = value; }
        }

        /// <summary>
        /// PlateHolderID which is read via the getHolderID of the GEN8 class.
        /// </summary>
        private byte _plateHolderId = 1;

        /// <summary>
        /// PlateHolderID which is read via the getHolderID of the GEN8 class.
        /// </summary>
        public byte PlateHolderId
        {
            get { return _plateHolderId; }
            set { _plateHolderId = value; }
        }

        /// <summary>
        /// Do we have a request to run this as a command line product.
        /// </summary>
        public string[] ProgramArgs { get; set; }

        /// <summary>
        /// If set this is passed into the Runtime Context Processing.
        /// </summary>
        public CMDLine.CMDLineParser ProgramParser { get; set; }

        /// <summary>
        /// flag to indicate whether analyze tab was clicked or not
        /// </summary>
        static public bool IsAnalyzeButtonClicked = false;

        /// <summary>
        /// Flag to temporarily "stuff" analyze events into the list when
        /// the Machine Status Simulator button is clicked.
        /// </summary>
        static public bool TempModeForGEMSimulatorBuild = false;

        public bool waitingForRunResponse = true;

        /// <summary>
        /// True if running in Archive Mode, False if running normally
        /// </summary>
        public bool IsArchiveVersion = false;

        /// <summary>
        /// Define button mode
        /// </summary>
        public bool ShowRunningGraphsFullSize = true;

        public bool ShowAnalyzeBasicMode = true;

        /// <summary>
        /// Make text SetFont function public for snapshotviewer wrapper
        /// </summary>
        /// <param name="size"></param>
        /// <param name="originalFont"></param>
        /// <returns></returns>
        public static Font SetFontSize(double size, Font originalFont)
        {
            return (new Font(originalFont.FontFamily, (float)size));
        }

        #region plate files
        /// <summary>
        /// This is a storage string for the equipment calibration file loaded by openCalibrationByFilePath
        /// </summary>
        public string equipmentMake = string.Empty;

        /// <summary>
        /// Storage string for the equipment calibration file loaded by openCalibrationByFilePath
        /// </summary>
        public string equipmentModel = string.Empty;

        /// <summary>
        /// Storage string for the equipment calibration file loaded by openCalibrationByFilePath
        /// </summary>
        public string equipmentSerialNumber = string.Empty;

        /// <summary>Storage for the equipment droplet volume loaded by openCalibrationByFilePath</summary>
        public float equipmentDropletVolume = 0.85f;

        /// <summary>
        /// Storage Dictionary for the equipment calibration file loaded by openCalibrationByFilePath.  Keyed by Color.
        /// </summary>
        public Dictionary<string, ColorCompensationMatrix> equipmentFirstColorCompensationMatrices = new Dictionary<string, ColorCompensationMatrix>();

        /// <summary>Storage Dictionary for the equipment calibration file loaded by openCalibrationByFilePath. Keyed by Color.</summary>
        public Dictionary<string, ColorCompensationMatrix> equipmentSecondColorCompensationMatrices = new Dictionary<string, ColorCompensationMatrix>();

        /// <summary>This is a storage string for the instrument calibration file loaded by openCalibrationByFilePath</summary>
        public string instrumentMake = string.Empty;

        /// <summary>Storage string for the instrument calibration file loaded by openCalibrationByFilePath</summary>
        public string instrumentModel = string.Empty;

        /// <summary>Storage string for the instrument calibration file loaded by openCalibrationByFilePath</summary>
        public string instrumentSerialNumber = string.Empty;

        /// <summary>Storage for the instrument color compensation matrix loaded by openCalibrationByFilePath</summary>
        public ColorCompensationMatrix instrumentColorCompensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);

        /// <summary>Storage for the instrument droplet volume loaded by openCalibrationByFilePath</summary>
        public float instrumentDropletVolume = 0.85f;

        /// <summary>Storage Dictionary for the instrument calibration file loaded by openCalibrationByFilePath. Keyed by Color.</summary>
        public Dictionary<string, ColorCompensationMatrix> instrumentFirstColorCompensationMatrices = new Dictionary<string, ColorCompensationMatrix>();

        /// <summary>Storage Dictionary for the equipment calibration file loaded by openCalibrationByFilePath.  Keyed by Color.</summary>
        public Dictionary<string, ColorCompensationMatrix> instrumentSecondColorCompensationMatrices = new Dictionary<string, ColorCompensationMatrix>();

        #endregion

        #region Analyze Tab variables

        // This is used for the Analyze Tab
        public int IntervalNumber = 1024;

        private LabSettings _labSettings = new LabSettings();
		#endregion

		public bool ChartReadyForNewData = true;
        public bool DefaultFAMPerWellThresholdsSet = true;
        public bool DefaultVICPerWellThresholdsSet = true;
        public bool DefaultFAMAutoClustersSet = true;
        public bool DefaultVICAutoClustersSet = true;

        /// <summary>
        /// This is the QSP's currently open filename
        /// </summary>
        public string PlateProjectFilename = "";

        /// <summary>
        /// This is the full filename of the project last openend from the instrument
        /// </summary>
        public string RunPlateProjectFilename = "";

        /// <summary>
        ///  Two different chart selections used one for the Run and one for the Analyze Tab
        /// </summary>
        public ChartType QSRunChartType = ChartType.FAM_VERSUS_VIC, QSAnalyzeChartType = ChartType.FAM_VIC_CONCENTRATION;

        /// <summary>
        /// This is the Chart Style used by the Analyze Tab.
        /// </summary>
        public AnalyzeMode QSAnalyzeMode = AnalyzeMode.ADVANCED;

        static public ExpButton expenswap;

        int m_data = 34;// this is a temp for testing

        private bool _closeButton = true;
        public uint[][] QLEventGatingFlags = new uint[2][];
        public RunEngineResponse engineResponse = RunEngineResponse.RETRY;
        public string RunAbortedString = "Run Aborted";
        private uint _numberOfWellsToRun = 96;
		public List<List<Well>> MergedList = new List<List<Well>>();
		public List<Well> MergedSelectedList = new List<Well>();
		public List<string> MergedNameList = new List<string>();

        // Table Mode
        public TableDisplayMode tableDisplayMode = TableDisplayMode.SINGLE;
	#endregion
	}
}
