/*
 * Drives the main form through starting a run, storing per-well droplet statistics, and laying out
 * the analyze view. RunButton_Click checks free disk space, has the plate saved, builds a run
 * folder from the plate name and a timestamp, decides whether any well needs running, and then
 * starts the run sequence and pumps messages until the engine responds. Every early exit in it
 * goes back to setup through InitSetup, except a refused run permission and a failed InitRun.
 * SetStatsForWell copies analysis results into a Well, one channel at a time. ShowAnalyzeDisplay
 * and SwitchPanel choose which top and bottom-right panels are visible.
 * SelectFirstWellWithPeakData and SetHavePeakData both read PeakDataSet, one entry per well index.
 */
namespace ZenraBex
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using QLShared;
    using ZenraBex.AmbientContext;

    /// <summary>
    /// ZenraBex Data Analysis Software - Main Program
    /// </summary>
    public partial class MainForm : Form,  IAmbientContext
    {
        /// <summary>
        /// Handles a Run click in three ways: while in run mode it only swaps the button image,
        /// while a run is active it brings back the run view, and otherwise it checks, prepares and
        /// starts a new run.
        /// </summary>
        private void RunButton_Click(object sender, EventArgs e)
        {
            // already running - so this is a Stop
            if (QSMode == AppMode.RUN)
            {
                // Nothing else changes in this branch: the mode, the panels and the run state all
                // stay as they were.
                RunButton.Image = new Bitmap(GetType(), @"Images.RunClicked.png");
                return;
            }

            // A run is active but the form is showing another mode, so the run view is restored
            // and no new run is started.
            if (this.IsRunning)
            {
                this.QSMode = AppMode.RUN;
                this.AnalyzeButton.Image = new Bitmap(GetType(), @"Images.AnalyzeUnclicked.png");
                this.RunButton.Image = new Bitmap(GetType(), @"Images.RunClicked.png");
                // The Run button and the flush, move-to-waste, prime, calibrate and custom buttons
                // all stay disabled while the run view shows an active run.
                this.RunButton.Enabled = false;
                this.borderlessButtonFlush.Enabled = false;
                this.borderlessButtonMoveToWaste.Enabled = false;
                this.borderlessButtonPrime.Enabled = false;
                this.borderlessButtonCalibrate.Enabled = false;
                this.borderlessButtonCustom.Enabled = false;
                this.previousWellCtrl = null;
                this.previousMiniWellCtrl = null;

                // Analyze is enabled only when AnalyzeList has entries; otherwise its Enabled
                // state is left as it was.
                if (this.AnalyzeList.Count > 0)
                    AnalyzeButton.Enabled = true;

                // Invalidate followed by Update makes each button repaint at once with its new
                // image, instead of waiting for a later paint message.
                this.SetupButton.Invalidate();
                this.SetupButton.Update();
                this.RunButton.Invalidate();
                this.RunButton.Update();
                this.AnalyzeButton.Invalidate();
                this.AnalyzeButton.Update();

                // Of the top panels only the run table is shown; in the bottom-right area the
                // plate control and its table are shown and the other three panels are hidden.
                this.panelTopSetup.Visible = false;
                this.panelTopRunChart.Visible = false;
                this.panelTopAnalyzeTreeListView.Visible = false;
                this.panelTopAnalyzeTable.Visible = false;
                this.panelTopRunTable.Visible = true;

                this.panelBottomRightChart.Visible = false;
                this.panelBottomRightAnalyzeTreeListView.Visible = false;
                this.panelBottomRightAnalyzeChart.Visible = false;
                this.qsPlateCtrl1.Visible = this.qsPlateCtrl1.panelTable.Visible = true;
                return;
            }

            // actualDiskSpace receives the measured free space. A negative value is treated as
            // "could not be measured", which picks the second message. Both messages lead back to
            // setup.
            long actualDiskSpace = 0;
            if (!IOHelper.CheckDiskSpace(CDrive, MinimumDiskSpaceForRun, ref actualDiskSpace))
            {
                if (actualDiskSpace >= 0)
                {
                    MessageBox.Show(this, $"Not enough \"{CDrive}\" available disk space for Run.\nPlease free up disk space and try again.\n\nMinimum disk space required:\t{IOHelper.DiskSpaceString(MinimumDiskSpaceForRun)}\nCurrent available disk space:\t{IOHelper.DiskSpaceString(actualDiskSpace)}\n\n{ReturningToSetup}", @"Not Enough Disk Space for Run");
                }
                else
                {
                    MessageBox.Show(this, $"Unable to determine \"{CDrive}\" available disk space for Run.\n\nMinimum disk space required:\t{IOHelper.DiskSpaceString(MinimumDiskSpaceForRun)}\n\n{ReturningToSetup}", @"Unable to Determine Available Disk Space for Run");
                }

                this.InitSetup();
                return;
            }

            // new date time String (for Folders)
            this.PlateDateTime = DateTime.Now.ToString(FolderDateTimeFormat);

            // When the plate has no file yet and PlateChanged reports a change, the user is asked
            // to save first. If PlateChanged returns false, the run continues with an empty file
            // name.
            if (this.PlateProjectFilename == string.Empty)                // Plate not saved yet.
            {
                bool validFirst_fileEverSaved;
                // here we store the file extension in a string in case we need it for checking plate saved status
                string fileExtension = Path.GetExtension(this.PlateProjectFilename);

                if (this.qsPlateCtrl1.PlateChanged(out validFirst_fileEverSaved))                // Plate Changed, Let's Save it.
                {
                    DialogResult result;
                    if (fileExtension.Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))
                        result = MessageBox.Show(this, @"Save plate information and then run?", @"Save Plate and Run", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else
                        result = MessageBox.Show(this, @"Save template information and then run?", @"Save Template and Run", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        // save plate to file setup by the user
                        SavePlateProject(string.Empty);
                    }

                    // A file name that is still empty after the prompt means the user declined or
                    // the save set no name, so the run is dropped and setup is shown again.
                    if (this.PlateProjectFilename == string.Empty)
                    {
                        InitSetup();
                        return;
                    }
                }
            }

            // With the compliance functionality on and a file name set, the user must be allowed
            // to run the plate. A refusal just returns, with no message from this method and no
            // return to setup.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled
                && !string.IsNullOrEmpty(this.PlateProjectFilename)
                && !this.m_p21CFR11FunctionalityMgr.CanUserRunPlate())
            {
                return;
            }

            // create run folder
            Cursor.Current = Cursors.WaitCursor;

            // When InitRun returns false the handler ends here; nothing is logged and InitSetup is
            // not called.
            if (InitRun())
            {
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    this.m_p21CFR11FunctionalityMgr.AddLogEntry("Run started.");
                }

                // The plate name is the file name without its extension, so a file named Assay7
                // plus an extension gives "Assay7".
                this.PlateName = Path.GetFileNameWithoutExtension(this.PlateProjectFilename);

                if (this.ContinuePreviousRun)
                {
                    // The files for the continued run are copied from the directory of
                    // RunPlateProjectFilename when it is non-empty, and otherwise from the
                    // directory of PlateProjectFilename.
                    string oldPlatePath = this.RunPlateProjectFilename != "" ? Path.GetDirectoryName(this.RunPlateProjectFilename) : Path.GetDirectoryName(this.PlateProjectFilename);
                    // The run folder is DrariRelDataDirectory joined with
                    // "<PlateName>_<PlateDateTime>". For plate "Assay7" and a time string T, the
                    // folder is "Assay7_T".
                    this.PlateRunFolder = Path.Combine(DrariRelDataDirectory, string.Format("{0}_{1}", this.PlateName, this.PlateDateTime));

                    // An existing folder means the same plate name and time string already
                    // produced a run. The run is aborted and logged rather than reusing that
                    // folder.
                    if (Directory.Exists(this.PlateRunFolder))
                    {
                        this.CloseStartRunWaitDialog();

                        var s = $"The plate {this.PlateName} has already been run within the last minute.\n" +
                                "Please create a new plate name before running, or wait another minute.";
                        MessageBox.Show(this, s, @"Plate already Run");

                        if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                        {
                            this.m_p21CFR11FunctionalityMgr.AddLogEntry($"The plate {this.PlateName} has already been run within the last minute. Run aborted.");
                        }

                        this.InitSetup();
                        return;
                    }

                    // The plate file inside the run folder keeps the plate name and takes
                    // QLPDefaultExtension.
                    this.PlateNameInPlateRunFolder = Path.Combine(this.PlateRunFolder, this.PlateName + QLPDefaultExtension);
                    // This second target has no separator between the plate name and the time
                    // string ("Assay7T") and takes QLTDefaultExtension. It goes directly into the
                    // data directory, not into the run folder.
                    var qlp2 = Path.Combine(DrariRelDataDirectory, Path.GetFileNameWithoutExtension(this.PlateProjectFilename) + this.PlateDateTime + QLTDefaultExtension);

                    // If CopyQLP_QLBFiles fails to move the previous run's files into the new run
                    // folder, the rerun is aborted with a generic message and a log entry.
                    if (!CopyQLP_QLBFiles(oldPlatePath, this.PlateRunFolder, qlp2, PlateNameInPlateRunFolder))
                    {
                        this.CloseStartRunWaitDialog();

                        var s = "Error Rerunning Plate";
                        MessageBox.Show(this, s, @"Plate ReRun Error");

                        if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                        {
                            this.m_p21CFR11FunctionalityMgr.AddLogEntry("Error Rerunning Plate. Run aborted.");
                        }

                        this.InitSetup();
                        return;
                    }
                }
                else
                {
                    // A fresh run uses the same folder naming and duplicate check, but copies
                    // nothing.
                    this.PlateRunFolder = Path.Combine(DrariRelDataDirectory, string.Format("{0}_{1}", this.PlateName, this.PlateDateTime));

                    if (Directory.Exists(this.PlateRunFolder))
                    {
                        this.CloseStartRunWaitDialog();

                        var s = $"The plate {this.PlateName} has already been run within the last minute.\n" +
                                "Please create a new plate name before running, or wait another minute.";
                        MessageBox.Show(this, s, @"Plate already Run");

                        if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                        {
                            this.m_p21CFR11FunctionalityMgr.AddLogEntry($"The plate {this.PlateName} has already been run within the last minute. Run aborted.");
                        }

                        this.InitSetup();
                        return;
                    }
                }

                // Set again so that both branches have it; for a continued run it gets the same
                // value as before.
                this.PlateNameInPlateRunFolder = Path.Combine(this.PlateRunFolder, this.PlateName + QLPDefaultExtension);

                // If ValidateDirectory rejects the run folder, the method goes back to setup
                // without showing a message of its own.
                if (!this.ValidateDirectory(this.PlateRunFolder))
                {
                    this.CloseStartRunWaitDialog();

                    this.InitSetup();
                    return;
                }

                // From here on, the project file name points to the plate file inside the run
                // folder, so the SavePlate call below writes the plate there and the name box
                // shows that name.
                this.PlateProjectFilename = this.PlateNameInPlateRunFolder;
                this.richTextBoxPlateProjectName.Text = Path.GetFileNameWithoutExtension(this.PlateProjectFilename);

                // Only a fresh run saves here, because a continued run already copied its files. A
                // false result is logged as a user cancellation and leads back to setup.
                if (!this.ContinuePreviousRun && !this.SavePlate(this.PlateProjectFilename, false, false, false))
                {
                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                    {
                        QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry("Run cancelled by User.");
                    }

                    this.CloseStartRunWaitDialog();

                    this.InitSetup();
                    return;
                }

                // When no run is flagged yet, the wells in SetupList are scanned in order. The
                // scan stops at the first well that has either channel type set to something other
                // than NotUsed.
                if (!this.PlateRunNeeded)
                {
                    var numberOfWells = this.SetupList.Count;
                    var startingWellFound = false;

                    for (var i = 0; i < numberOfWells; i++)    // scans list of wells
                    {
                        var w = (Well)this.SetupList[i];

                        // When continuing, wells are skipped until one's FixedLabel matches
                        // ContinuePreviousRunStartingWell; that well and all wells after it are
                        // checked. If the starting well is third in the list, the first two are
                        // ignored even if used. If no label matches, every well is skipped and the
                        // "no wells" message follows.
                        if (this.ContinuePreviousRun)
                        {
                            if (w.FixedLabel == this.ContinuePreviousRunStartingWell)
                            {
                                startingWellFound = true;
                            }

                            if (!startingWellFound)
                            {
                                continue;
                            }
                        }

                        if (w.AssayType[0] != Well.Type_NotUsed || w.AssayType[1] != Well.Type_NotUsed)
                        {
                            this.PlateRunNeeded = true;
                            break;
                        }
                    }

                    if (!this.PlateRunNeeded)
                    {
                        this.CloseStartRunWaitDialog();
                        // Names the four well types that count as runnable in this message. The
                        // check above only looks for a type other than NotUsed.
                        MessageBox.Show(this, $"This plate has no wells that need to be run.\nThe plate information specified must have some wells that are of type\n{Well.Type_NegativeControl}, {Well.Type_PositiveControl}, {Well.Type_Unknown} or {Well.Type_Reference}", @"Run Plate");
                        
                        if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                        {
                            this.m_p21CFR11FunctionalityMgr.AddLogEntry("This plate has no wells that need to be run. Run aborted.");
                        }

                        this.InitSetup();
                        return;
                    }

                    // A fresh run that has a runnable well still asks for confirmation. No aborts
                    // and logs the abort, and Yes keeps PlateRunNeeded set. A continued run skips
                    // the question.
                    if (!this.ContinuePreviousRun)
                    {
                        var result = MessageBox.Show(this, @"Are you sure you want to rerun this plate?", @"Run Plate",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.No)
                        {
                            this.CloseStartRunWaitDialog();

                            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                            {
                                this.m_p21CFR11FunctionalityMgr.AddLogEntry("Run aborted.");
                            }

                            this.InitSetup();
                            return;
                        }
                        else if (result == DialogResult.Yes)
                        {
                            this.PlateRunNeeded = true;
                        }
                    }
                    else
                    {
                        this.PlateRunNeeded = true;
                    }
                }

                // The well controls are given backgrounds according to whether this run continues
                // a previous one.
                this.SetWellCtrlBackgrounds(this.ContinuePreviousRun);

                // start run
                this.currentWellCtrl = null;
                this.currentMiniWellCtrl = null;

                // Close the running Wait Form
                if (this.IsRunning)
                {
                    // Here the wait dialog is closed only when IsRunning is set; the abort paths
                    // above close it unconditionally.
                    this.CloseStartRunWaitDialog();
                }

                // RETRY is the "no answer yet" value that the wait loop below polls on, so it has
                // to be set before the sequence starts.
                this.engineResponse = RunEngineResponse.RETRY;
                this.NewPlate = false;

                // When StartRunSequence succeeds, the handler polls every 100 ms and calls
                // Application.DoEvents so the form keeps handling messages. It returns only after
                // engineResponse leaves RETRY, which must happen in code that runs during those
                // DoEvents calls or on another thread. Because DoEvents dispatches input, this
                // click handler can run again inside the loop.
                if (this.StartRunSequence())
                {
                    while (this.engineResponse == RunEngineResponse.RETRY)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }

                    return;
                }
                
                // When StartRunSequence fails, the abort is logged, IsRunning is cleared and the
                // form goes back to setup.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    this.m_p21CFR11FunctionalityMgr.AddLogEntry("Run aborted.");
                }

                this.IsRunning = false;
                this.InitSetup();
                return;
            }
        }

        // stats for currentWell after droplet analysis
        public void SetStatsForWell(Well w, int AcceptedEvents,
            int WidthRejects, int QualityRejects, int MinAmplitudeRejects, int VerticalStreakRejects,
                                                int FAMPositives, int FAMNegatives,
                                                int VICPositives, int VICNegatives,
                                                int PosPos, int PosNeg, int NegPos, int NegNeg,
                                                int Unassigned,
                                                double FAMMean, double FAMStdDev, double VICMean, double VICStdDev,
                                                double FAMMeanAmplitude, double VICMeanAmplitude,
                                                double FAMMaxAmplitude, double FAMMinAmplitude, double VICMaxAmplitude, double VICMinAmplitude,
                                                double FAMMeanAmplitudeofPositives, double FAMMeanAmplitudeofNegatives,
                                                double VICMeanAmplitudeofPositives, double VICMeanAmplitudeofNegatives,
                                                double FAMStdDevAmplitude, double VICStdDevAmplitude,
                                                double FAMStdDevAmplitudeofPositives, double FAMStdDevAmplitudeofNegatives,
                                                double VICStdDevAmplitudeofPositives, double VICStdDevAmplitudeofNegatives)
        {
            // The four reject counts and AcceptedEvents are always written. Channel values are
            // written only for channels whose assay type is not NotUsed, so an unused channel
            // keeps whatever the Well already held.
            w.AcceptedEvents = AcceptedEvents;
            w.WidthRejects = WidthRejects;
            w.QualityRejects = QualityRejects;
            w.MinAmplitudeRejects = MinAmplitudeRejects;
            w.VerticalStreakRejects = VerticalStreakRejects;

            if (w.AssayType[0] != Well.Type_NotUsed)
            {
                w.Positives[0] = FAMPositives;      // note: channel index 0 represents the FAM channel
                w.Negatives[0] = FAMNegatives;

                // A zero argument leaves the stored value alone, so a real mean of zero cannot
                // replace an earlier value. For example, FAMMean 0 with Mean[0] already 12.5 keeps
                // 12.5. The same zero rule applies to each mean and standard deviation below.
                if (FAMMean != 0)
                    w.Mean[0] = (float)FAMMean;

                if (FAMStdDev != 0)
                    w.StdDev[0] = (float)FAMStdDev;

                if (FAMMeanAmplitude != 0)
                    w.MeanAmplitude[0] = (float)FAMMeanAmplitude;

                // The maximum is compared with -1000000 and the minimum with 1000000. An argument
                // equal to that value leaves the stored amplitude unchanged; any other value is
                // narrowed to float and stored.
                if (FAMMaxAmplitude != -1000000)
                    w.MaxAmplitude[0] = (float)FAMMaxAmplitude;

                if (FAMMinAmplitude != 1000000)
                    w.MinAmplitude[0] = (float)FAMMinAmplitude;

                if (FAMStdDevAmplitude != 0)
                    w.StdDevAmplitude[0] = (float)FAMStdDevAmplitude;

                if (FAMMeanAmplitudeofPositives != 0)
                    w.MeanAmplitudeofPositives[0] = (float)FAMMeanAmplitudeofPositives;

                if (FAMStdDevAmplitudeofPositives != 0)
                    w.StdDevAmplitudeofPositives[0] = (float)FAMStdDevAmplitudeofPositives;

                if (FAMMeanAmplitudeofNegatives != 0)
                    w.MeanAmplitudeofNegatives[0] = (float)FAMMeanAmplitudeofNegatives;

                if (FAMStdDevAmplitudeofNegatives != 0)
                    w.StdDevAmplitudeofNegatives[0] = (float)FAMStdDevAmplitudeofNegatives;
            }

            // Channel 1 follows the same rules: counts are always written, zero skips a mean or
            // deviation, and ±1000000 skips the maximum or minimum.
            if (w.AssayType[1] != Well.Type_NotUsed)
            {
                w.Positives[1] = VICPositives;      // note: channel index 1 represents the VIC channel
                w.Negatives[1] = VICNegatives;

                if (VICMeanAmplitude != 0)
                    w.MeanAmplitude[1] = (float)VICMeanAmplitude;

                if (VICMaxAmplitude != -1000000)
                    w.MaxAmplitude[1] = (float)VICMaxAmplitude;

                if (VICMinAmplitude != 1000000)
                    w.MinAmplitude[1] = (float)VICMinAmplitude;

                if (VICStdDevAmplitude != 0)
                    w.StdDevAmplitude[1] = (float)VICStdDevAmplitude;

                if (VICMean != 0)
                    w.Mean[1] = (float)VICMean;

                if (VICStdDev != 0)
                    w.StdDev[1] = (float)VICStdDev;

                if (VICMeanAmplitudeofPositives != 0)
                    w.MeanAmplitudeofPositives[1] = (float)VICMeanAmplitudeofPositives;

                if (VICStdDevAmplitudeofPositives != 0)
                    w.StdDevAmplitudeofPositives[1] = (float)VICStdDevAmplitudeofPositives;

                if (VICMeanAmplitudeofNegatives != 0)
                    w.MeanAmplitudeofNegatives[1] = (float)VICMeanAmplitudeofNegatives;

                if (VICStdDevAmplitudeofNegatives != 0)
                    w.StdDevAmplitudeofNegatives[1] = (float)VICStdDevAmplitudeofNegatives;
            }

            // The pair counts, BScore and linkage are set only when both channels are used; a
            // single-channel well keeps whatever those fields held before.
            if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
            {
                w.PosPos = PosPos;
                w.PosNeg = PosNeg;
                w.NegPos = NegPos;
                w.NegNeg = NegNeg;
                w.Unassigned = Unassigned;

                // Calc B Score
                w.BScore = (float)QSAlgorithms.CalculateBScore(NegNeg, NegPos, PosNeg, PosPos);

                float tTarg = 0f, ptl = 0f, ntl = 0f;
                // Linkage reads the pair counts just copied into w, so it uses the same numbers as
                // the B score, plus the well's DropletVolume. Its three outputs go to Linkage and
                // to the maximum and minimum of the confidence interval.
                QSAlgorithms.CalculateLinkage(w.NegNeg, w.NegPos, w.PosNeg, w.PosPos, ref tTarg, ref ptl, ref ntl, w.DropletVolume);
                w.Linkage = tTarg;
                w.LinkageMaxConfidenceInterval = ptl;
                w.LinkageMinConfidenceInterval = ntl;
            }
        }

        // Mode: SETUP, ANALYZE
        // Performs OK and exits if successful
        // Performs CLOSE and returns to SETUP MODE from ANALYZING if not successful
        public void ShowAnalyzeDisplay(bool SlowChartUpdateCheck = true, bool IsZedGraph = true)
        {
            // We're Analyzing an "empty" data set with a custom plate
            // - make sure we have the minimum UI elements to pull this off
            if (SlowChartUpdateCheck && this.QSAnalyzeTableCtrl1.SlowChartUpdateMode(true))
                this.panelBottomRightAnalyzeChart.Enabled = true;

            // After the slow-chart check only the BASIC and ADVANCED modes change anything. Any
            // other mode leaves the display as it is.
            if (QSAnalyzeMode == AnalyzeMode.BASIC)
            {
                // The button text tells the user which view the button switches to: "Charts" in
                // basic mode and "Table" in advanced mode.
                this.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Text = "Charts";

                // show new results for basic advisor
                this.QSAnalyzeChartsForm1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                this.QSAnalyzeTableCtrl1.UpdateMiniPlate();
                this.QSAnalyzeChartsForm1.ShowBasicMode();
                // In both modes the analyze table goes into the top area and the analyze chart
                // panel into the bottom-right area, hiding the panels that share each area.
                this.SwitchPanel(this.panelTopAnalyzeTable, "Top");
                this.SwitchPanel(this.panelBottomRightAnalyzeChart, "BottomRight");
            }
            else if (QSAnalyzeMode == AnalyzeMode.ADVANCED)
            {
                this.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Text = "Table";
                this.panelBottomRightAnalyzeChart.Enabled = true;
                // The manual-clustering tool kit goes with the charts view; leaving Analyze hides it.
                this.ManualClusteringCtrlPanel.Visible = this.manualClusteringCtrl0.Visible = true;

                // The chart panel, the charts form and its main panel all take the size of the
                // bottom-right area, so the chart sizes computed below start from that size.
                this.panelBottomRightAnalyzeChart.Size = this.panelBottomRight.Size;
                this.QSAnalyzeChartsForm1.QSChartsMainPanel.Size = this.QSAnalyzeChartsForm1.Size =
                    this.panelBottomRightAnalyzeChart.Size;

                this.QSAnalyzeTableCtrl1.UpdateMiniPlate();

                // show new results for advanced advisor
                this.ShowAnalyzeDisplayMethodCalled = true;

                // ShowAnalyzeDisplayMethodCalled stays true from here until the panel switches
                // finish below. The chart panel is hidden while the charts are rebuilt and shown
                // again by SwitchPanel.
                if (this.panelBottomRightAnalyzeChart.Visible)
                {
                    this.panelBottomRightAnalyzeChart.Visible = false;
                }

                // ResetCharts is set on both the charts form and the table control before any
                // chart is redrawn.
                this.QSAnalyzeChartsForm1.ResetCharts = true;
                this.QSAnalyzeTableCtrl1.ResetCharts = true;
                // Each Zed chart area fills the panel minus the height of the chart button strip.
                // With an 800x600 panel and a 40-pixel strip, each chart area becomes 800x560.
                this.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.Visible = false;
                this.QSAnalyzeChartsForm1.panelZedFAM_VIC.Dock = DockStyle.Fill;
                this.QSAnalyzeChartsForm1.panelZedFAM_VIC.Size = new Size(this.panelBottomRightAnalyzeChart.Size.Width, this.panelBottomRightAnalyzeChart.Size.Height - this.QSAnalyzeChartsForm1.panelChartButtons.Size.Height);
                this.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.Size = this.QSAnalyzeChartsForm1.panelZedFAM_VIC.Size;
                this.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.Visible = false;
                this.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Dock = DockStyle.Fill;
                this.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Size = new Size(this.panelBottomRightAnalyzeChart.Size.Width, this.panelBottomRightAnalyzeChart.Size.Height - this.QSAnalyzeChartsForm1.panelChartButtons.Size.Height);
                this.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.Size = this.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Size;
                
                if (this.QSAnalyzeChartType == ChartType.FAM_VERSUS_VIC)
                {
                    // A FAM-versus-VIC chart is drawn directly only when more than one well is
                    // selected. If drawing it changed QSAnalyzeChartType, or at most one well is
                    // selected, the table control charts the selected data instead.
                    if (this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        this.QSAnalyzeChartsForm1.DisplayFAMVersusVIC(IsZedGraph);

                        if (this.QSAnalyzeChartType != ChartType.FAM_VERSUS_VIC)
                        {
                            this.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, IsZedGraph);
                        }
                    }
                    else
                    {
                        this.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, IsZedGraph);
                    }
                }
                else
                {
                    this.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, IsZedGraph);
                }

                // InSharedInitializeMethod is raised around ShowAdvancedMode for these four chart
                // types. It is cleared right after for all of them except OVERLAY, which clears it
                // later, between its two channel displays.
                if (this.QSAnalyzeChartType == ChartType.FAM_VERSUS_VIC || this.QSAnalyzeChartType == ChartType.OVERLAY || this.QSAnalyzeChartType == ChartType.FAM || this.QSAnalyzeChartType == ChartType.VIC)
                {
                    QSAnalyzeCharts.InSharedInitializeMethod = true;
                }

                this.QSAnalyzeChartsForm1.ShowAdvancedMode(false, IsZedGraph);

                if (this.QSAnalyzeChartType == ChartType.FAM_VERSUS_VIC || this.QSAnalyzeChartType == ChartType.FAM || this.QSAnalyzeChartType == ChartType.VIC)
                {
                    QSAnalyzeCharts.InSharedInitializeMethod = false;
                }

                this.SwitchPanel(this.panelTopAnalyzeTable, "Top");
                this.SwitchPanel(this.panelBottomRightAnalyzeChart, "BottomRight");
                this.ShowAnalyzeDisplayMethodCalled = false;

                // Each chart control then gets SetDisplay, where channel index 0 is FAM and 1 is
                // VIC. IsZedGraph chooses between the Zed controls and the other chart controls.
                if (this.QSAnalyzeChartType == ChartType.FAM_VERSUS_VIC)
                {
                    if (IsZedGraph)
                    {
                        this.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.SetDisplay(false, true);
                    }
                    else
                    {
                        this.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.SetDisplay(false, true);
                    }
                }
                else if (this.QSAnalyzeChartType == ChartType.OVERLAY)
                {
                    // SkipReclustering is saved before the FAM display and restored after it, and
                    // InSharedInitializeMethod is cleared, so the VIC display starts from the same
                    // settings the FAM one had.
                    var skipReclustering = QSAnalyzeCharts.SkipReclustering;

                    if (IsZedGraph)
                    {
                        this.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.SetDisplay(0, false, true);
                    }
                    else
                    {
                        this.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.SetDisplay(0, false, true);
                    }

                    QSAnalyzeCharts.InSharedInitializeMethod = false;
                    QSAnalyzeCharts.SkipReclustering = skipReclustering;

                    if (IsZedGraph)
                    {
                        this.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.SetDisplay(1, false, true);
                    }
                    else
                    {
                        this.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.SetDisplay(1, false, true);
                    }
                }
                else if (this.QSAnalyzeChartType == ChartType.FAM)
                {
                    if (IsZedGraph)
                    {
                        this.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.SetDisplay(0, false, true);
                    }
                    else
                    {
                        this.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.SetDisplay(0, false, true);
                    }
                }
                else if (this.QSAnalyzeChartType == ChartType.VIC)
                {
                    if (IsZedGraph)
                    {
                        this.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.SetDisplay(1, false, true);
                    }
                    else
                    {
                        this.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.SetDisplay(1, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Switch Control Panel between Top or Bottom.
        /// </summary>
        /// <param name="panel">Panel Control invoking this method.</param>
        /// <param name="visible">Switch to hide or actually switch the panel (true).</param>
        /// <param name="PanelLocation">Top or BottomRight</param>
        public void SwitchPanel(Panel panel, string PanelLocation, bool visible = true)
        {
            // PanelLocation must be exactly "Top" or "BottomRight"; any other string changes
            // nothing. Every other panel in the chosen area is hidden, and then the given panel is
            // set to visible, so passing false hides the whole area.
            if (PanelLocation == "Top")
            {
                if (panel != this.panelTopSetup)
                    this.panelTopSetup.Visible = false;

                if (panel != this.panelTopRunChart)
                    this.panelTopRunChart.Visible = false;

                if (panel != this.panelTopRunTable)
                    this.panelTopRunTable.Visible = false;

                if (panel != this.panelTopAnalyzeTreeListView)
                    this.panelTopAnalyzeTreeListView.Visible = false;

                if (panel != this.panelTopAnalyzeTable)
                    this.panelTopAnalyzeTable.Visible = false;

                if (panel != this.panelTopAnalyzeTreeListView)
                    this.panelTopAnalyzeTreeListView.Visible = false;

                // Show the panel from parameter
                panel.Visible = visible;
            }
            else if (PanelLocation == "BottomRight")
            {
                if (panel != this.panelBottomRightChart)
                    this.panelBottomRightChart.Visible = false;

                // Passing the plate table leaves qsPlateCtrl1 itself untouched and sets only the
                // table's visibility. Passing any other panel hides both the plate control and its
                // table.
                if (panel != this.qsPlateCtrl1.panelTable)
                    this.qsPlateCtrl1.Visible = this.qsPlateCtrl1.panelTable.Visible = false;

                if (panel != this.panelBottomRightAnalyzeTreeListView)
                    this.panelBottomRightAnalyzeTreeListView.Visible = false;

                if (panel != this.panelBottomRightAnalyzeChart)
                    this.panelBottomRightAnalyzeChart.Visible = false;

                // Show the panel from parameter
                panel.Visible = visible;
            }
        }

        /// <summary>
        /// Computes the first Analyzed Well that has peak data.
        /// </summary>
        /// <returns>Well Selected.</returns>
        public bool SelectFirstWellWithPeakData()
        {
            // Clears the current selection and then selects only the first well, in SetupList
            // order, that has a used channel and non-empty peak data. If the first well is unused,
            // the second is used but has no peak data and the third has both, only the third is
            // selected. Returns false when no well qualifies.
            bool WellSelected = false;
            this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Clear();

            QSMiniWellInfoCtrl w1 = null;
            int wellIndex = 0;

            // go through plate to find next Analyzed Well that has Analyzed Peak Data (sets WellSelected = true)
            for (int wellNumber = 0; wellNumber < this.SetupList.Count; wellNumber++)
            {
                // Get miniWellInfoCtrl from AnalyzeTableCtrl.MiniPlateLayoutPanel
                wellIndex = Well.ConvertToInt(((Well)this.SetupList[wellNumber]).FixedLabel);
                // ConvertToRowColumn returns the row in X and the column in Y.
                // GetControlFromPosition takes (column, row), so the arguments are passed as (Y,
                // X) and position is stored the same way. Each cell is expected to hold a mini
                // well control.
                var wellPoint = ConvertToRowColumn(wellIndex);
                w1 = (QSMiniWellInfoCtrl)this.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(wellPoint.Y, wellPoint.X);
                w1.position = new Point(wellPoint.Y, wellPoint.X);
                // The Well comes from the main plate layout cell at the same position, not from
                // the SetupList entry.
                w1.w = ((QSWellInfoCtrl)this.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(wellPoint.Y, wellPoint.X)).w;

                if (w1.w.AssayType[0] != Well.Type_NotUsed || w1.w.AssayType[1] != Well.Type_NotUsed)
                {
                    WellSelected = false;

                    // is data for this wellIndex available?
                    if ((this.PeakDataSet[wellIndex] != null) && (this.PeakDataSet[wellIndex].Length > 0))
                    {
                        // SelectedPos is 100 plus the selection count. The list was cleared above,
                        // so the chosen well always gets 100.
                        w1.w.SelectedPos = (byte)(100 + this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count);
                        this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Add(w1);

                        // Both channel images and the experiment image are set and the well is
                        // drawn as selected before the loop stops at this first match.
                        this.SetTargetTypeImage(w1, "Ch1");
                        this.SetTargetTypeImage(w1, "Ch2");
                        this.SetExperimentImage(w1, false);
                        w1.FAMPictureBox.Visible = true;
                        w1.VICPictureBox.Visible = true;
                        w1.select();
                        w1.Update();
                        WellSelected = true;
                        break;
                    }
                }
            }

            return WellSelected;
        }

        /// <summary>
        /// Clears all four data flags, then sets both peak-data flags when any of the first 96
        /// PeakDataSet entries is non-null and non-empty. The raw-data flags always end false, and
        /// a null PeakDataSet leaves every flag false. At least 96 entries must exist when the set
        /// is not null.
        /// </summary>
        public void SetHavePeakData()
        {
            this.haveAnalyzedRawData = false;
            this.haveAnalyzedPeakData = false;
            this.haveRawData = false;
            this.havePeakData = false;

            if (this.PeakDataSet != null)
            {
                for (int wellNumber = 0; wellNumber < 96; wellNumber++)
                {
                    // The scan stops at the first well with peak data, because one such well is
                    // enough to set both flags.
                    if (this.PeakDataSet[wellNumber] != null && this.PeakDataSet[wellNumber].Length > 0)
                    {
                        this.haveAnalyzedPeakData = this.havePeakData = true;
                        return;
                    }
                }
            }
        }
    }
}
