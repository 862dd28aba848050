/*
 * Switches the main form into analyze mode: it checks that peak data exists for the current plate,
 * opening the plate project first if needed, then copies the setup wells into AnalyzeList and into
 * the mini-plate grid shown on the analyze screen. The well number from Well.ConvertToInt indexes
 * PeakDataSet and AnalyzedPeakDataSet and, through ConvertToRowColumn, picks the same cell in the
 * plate layout grid and in the mini grid. While a run is in progress, only the wells finished
 * before the current one are shown and coloured. Otherwise each well is given per-well copy-number
 * and ratio values, a starting selection is chosen, and the chart state is reset before redrawing.
 * Each failure path puts QSMode back to PreviousMode, except the no-used-assay path, and then
 * calls InitSetup to go back to setup.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class MainForm : Form
    {
        #region Methods

        /// <summary>
        /// Initialize the components in the <see cref="InitAnalyze"/> group.
        /// <para>You must have setup something interesting to analyze.</para> 
        /// </summary>
        public void InitAnalyze(bool ResetGUI = false, bool IsZedGraph = true)
        {
            // is it already set up?
            if (QSMode == AppMode.ANALYZE)
            {
                // Leaving at once when already in analyze mode means repeated calls do no work,
                // and ResetGUI and IsZedGraph are ignored on those calls.
                return;
            }

            // The wait cursor covers the file opening and per-well calculations below, which can
            // take a while on a full plate.
            Cursor.Current = Cursors.WaitCursor;

            // When the marker file exists, the failure message boxes guarded by this flag are
            // skipped, so an unattended repeat run is not stopped by a modal dialog. A few
            // messages below are shown without this guard.
            bool autorepeat = false;

            // Let service know not to print dialogs.
            if (File.Exists("C:\\DrariRel\\Startup\\AutoRepeatRun"))
            {
                autorepeat = true;
            }

            // Setup the Controls needed, ReLinking is necessary for some reason
            InitializeAnalyzeControls();

            // PreviousMode is saved before QSMode changes so that each failure branch below can
            // restore the mode it came from, and so the no-data checks can tell a switch from
            // startup apart from a switch after a run.
            PreviousMode = QSMode;

            // set for next time.
            QSMode = AppMode.ANALYZE;

            // The analyze screen is resizable, unlike the other modes this form switches between.
            FormBorderStyle = FormBorderStyle.Sizable;

            // Each button image is loaded from an embedded resource that sits next to this type,
            // through the Bitmap(Type, string) constructor, so the image names must match
            // resources built into the assembly.
            AnalyzeButton.Image = new Bitmap(GetType(), "Images.AnalyzeClicked.png");
            SetupButton.Image = new Bitmap(GetType(), "Images.SetupUnclicked.png");
            RunButton.Image = new Bitmap(GetType(), "Images.RunUnclicked.png");

            // In analyze mode the user may go back to setup but may not start a run, and the
            // instrument action buttons stay disabled.
            SetupButton.Enabled = true;
            RunButton.Enabled = false;
            borderlessButtonFlush.Enabled = false;
            borderlessButtonMoveToWaste.Enabled = false;
            borderlessButtonPrime.Enabled = false;
            borderlessButtonCalibrate.Enabled = false;
            borderlessButtonCustom.Enabled = false;

            buttonExit.Image = new Bitmap(GetType(), "Images.QSExit.png");
            roundButtonRunStatus.Visible = false;

            // turn off possible graphics
            if (QSWellEditorForm1.Visible == true)
            {
                // The save prompt appears only when the well editor holds unsaved edits and saving
                // is allowed by the save-functionality manager. Answering No drops the edits,
                // because the editor is hidden right after either way.
                if (QSWellEditorForm1.HasControlInfoChanged() && m_p21CFR11FunctionalityMgr.IsSaveFunctionalityEnabled)
                {
                    DialogResult yesnoWells = MessageBox.Show(this, "Save well editor changes?", "Save Well Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (yesnoWells == DialogResult.Yes)
                        QSWellEditorForm1.ApplyOrOK();
                }

                QSWellEditorForm1.Visible = false;
            }

            // turn on possible graphics
            AnalyzeButton.Enabled = true;
            // The log viewer is enabled here, but the failure branches below set it again, to true
            // or false, depending on whether a plate was loaded.
            ViewLogButton.Enabled = true;

            // force the button to update before doing something time consuming
            SetupButton.Invalidate();
            // Invalidate followed by Update paints each mode button at once, so the new button
            // images appear before the slow work that follows instead of after it.
            SetupButton.Update();

            RunButton.Invalidate();
            RunButton.Update();

            AnalyzeButton.Invalidate();
            AnalyzeButton.Update();

            // These locals are reused across all the loops below. idx always holds the well number
            // from Well.ConvertToInt and ctrl the mini-grid control at that well's row and column.
            QSMiniWellInfoCtrl ctrl = null;
            QSWellInfoCtrl basectrl = null;
            int idx = 0;
            int i = 0;

            // The checks below read havePeakData and haveAnalyzedPeakData, which this call is
            // expected to bring up to date first.
            SetHavePeakData();

            // Everything inside this block runs only when no peak data is held yet, and its job is
            // to load some or return to setup.
            if (!haveAnalyzedPeakData && !havePeakData)
            {
                // Coming from startup with a plate project file on disk, the file is opened here.
                // If it opens and holds data, control falls through to the extension check and the
                // data check below.
                if (PreviousMode == AppMode.STARTUP && PlateProjectFilename != null && File.Exists(PlateProjectFilename))
                {
                    if (OpenPlateProject(PlateProjectFilename, true, false, false, true, false) == false)
                    {
                        // This message is shown even during an automatic repeat run, unlike the
                        // other failure messages, which are guarded by autorepeat.
                        MessageBox.Show(this, "You must first load a plate that has already been run to analyze it.\nReturning to Setup.", "Unable to Analyze");
                        QSMode = PreviousMode;
                        InitSetup();
                        ViewLogButton.Enabled = false;
                        return;
                    }

                    // Opening can succeed and still leave both data flags false, for a plate saved
                    // before it was run.
                    if (!haveAnalyzedPeakData && !havePeakData)
                    {
                        if (autorepeat == false)
                        {
                            MessageBox.Show(this, "File does not contain data.\nReturning to Setup.", "Unable to Analyze");
                        }
                        QSMode = PreviousMode;
                        InitSetup();
                        ViewLogButton.Enabled = true;
                        return;
                    }
                }
                else if (PreviousMode == AppMode.RUN && PlateProjectFilename != null && File.Exists(PlateProjectFilename))
                {
                    // After a run ends with a project file on disk but no peak data, there is
                    // nothing to analyze, so the form goes straight back to setup without trying
                    // to open the file.
                    if (autorepeat == false)
                    {
                        MessageBox.Show(this, "This run has no data!\nReturning to Setup.", "Unable to Analyze");
                    }

                    QSMode = PreviousMode;
                    InitSetup();
                    return;
                }

                // A non-empty file name whose extension differs from QLPDefaultExtension (compared
                // ignoring case) brings up the save check. For example, a name ending in the
                // default extension skips the prompt, while any other extension asks the user to
                // save first.
                if (PlateProjectFilename != "")
                {
                    string ext = Path.GetExtension(PlateProjectFilename);

                    bool bSaveMessage = false;
                    if (string.Equals(ext, QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase))
                    {
                        bSaveMessage = false;
                    }
                    else
                    {
                        bSaveMessage = true;
                    }

                    if (bSaveMessage == true)           // ask to save
                    {
                        // Cancelling the save check aborts the switch; any other answer carries on
                        // into analyze mode.
                        if (SaveCurrentPlateInfoCheck(false) == DialogResult.Cancel)
                        {
                            QSMode = PreviousMode;
                            InitSetup();
                            return;
                        }
                    }
                }
                else
                {
                    // you didn't tell it to open and load the results.
                    // why are you trying to analyze? wrong mode
                    if (OpenPlateProject(PlateProjectFilename, true, false, false, true, false) == false)
                    {
                        if (autorepeat == false)
                        {
                            MessageBox.Show(this, "You must first load a plate that has already been run to analyze it.\nReturning to Setup.", "Unable to Analyze");
                        }
                        QSMode = PreviousMode;
                        InitSetup();
                        ViewLogButton.Enabled = false;
                        return;
                    }
                }

                // This final check catches every path above that still left no data, including a
                // plate project that was never opened.
                if (!haveAnalyzedPeakData && !havePeakData)
                {
                    if (autorepeat == false)
                    {
                        MessageBox.Show(this, "You must first load a plate that has already been run to analyze it.\nReturning to Setup.", "Unable to Analyze");
                    }
                    QSMode = PreviousMode;
                    InitSetup();
                    ViewLogButton.Enabled = true;
                    return;
                }

                // Initialize SPMode.Analyze Wells
                AnalyzeList = new ArrayList(SetupList);

                // AnalyzeList is a new list holding the same Well objects as SetupList, so adding
                // to it later does not change SetupList, while changes made to a shared Well show
                // up in both.
                for (i = 0; i < SetupList.Count; i++)
                {
                    // FixedLabel turns into the well number used to index the peak data arrays.
                    // ConvertToRowColumn then returns that well's row in X and its column in Y.
                    idx = Well.ConvertToInt(((Well)SetupList[i]).FixedLabel);

                    haveAnalyzedPeakData = true;
                    // The analyzed set takes the same peak data reference as the raw set, so both
                    // arrays point at one object for this well.
                    AnalyzedPeakDataSet[idx] = PeakDataSet[idx];

                    Point pt = ConvertToRowColumn(idx);

                    ctrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X);

                    ctrl.position = new Point(pt.Y, pt.X);

                    // The mini control's well is overwritten with the well from the plate layout
                    // grid at the same cell, so the analyze view starts from the setup view's
                    // current values.
                    ctrl.w.Copy(((QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt.Y, pt.X)).w);
                }
            }

            // verify they have at least one usable analysis protocol
            bool useAssay = false;

            // This pass runs whether or not data was just loaded. It refreshes every mini control
            // from the plate layout grid again and checks that at least one well uses either of
            // its two assay slots.
            for (i = 0; i < SetupList.Count; i++)
            {
                idx = Well.ConvertToInt(((Well)SetupList[i]).FixedLabel);

                Point pt = ConvertToRowColumn(idx);

                ctrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X);
                ctrl.position = new Point(pt.Y, pt.X);
                ctrl.w.Copy(((QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt.Y, pt.X)).w);

                // One used slot in a single well is enough. For example, a plate where every well
                // has both slots set to Type_NotUsed leaves useAssay false and goes back to setup.
                if (ctrl.w.AssayType[0] != Well.Type_NotUsed || ctrl.w.AssayType[1] != Well.Type_NotUsed)
                {
                    useAssay = true;
                }
            }

            if (useAssay == false)
            {
                if (autorepeat == false)
                {
                    MessageBox.Show(this, "You must first define wells with assay types that are not all of type 'Unused' before going to analyze mode.\nReturning to Setup.", "Unable to Analyze");
                }
                // Unlike the other failure paths, this one does not restore QSMode before calling
                // InitSetup.
                InitSetup();
                return;
            }

            // A project that has not been analyzed before resets the chart choice, hides the clogs
            // text box and decides whether the uncharted-wells message may appear. Analyzing the
            // same project again only resets the chart choice.
            if (AnalyzedPlateProjectFilename != PlateProjectFilename)
            {
                AnalyzedPlateProjectFilename = PlateProjectFilename;

                QSAnalyzeChartType = ChartType.FAM_VIC_CONCENTRATION;
                PreviousChartType = ChartType.NONE;
                richTextBoxClogs.Visible = false;

                if (QSAnalyzeChartsForm1.AllowUnchartedWellsToBeShown == true)
                {
                    // Both branches give ShowUnchartedWellsMessageBox the same value as
                    // AllowUnchartedWellsToBeShown.
                    QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox = true; // first time
                }
                else
                {
                    QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox = false; // first time
                }
            }
            else
            {
                QSAnalyzeChartType = ChartType.FAM_VIC_CONCENTRATION;
                PreviousChartType = ChartType.NONE;
            }

            // While a run is still in progress, only the wells finished before the current one are
            // added and shown. Nothing in this branch runs when currentWellCtrl is null.
            if (IsRunning)
            {
                roundButtonRunStatus.Visible = true;

                if (currentWellCtrl != null)
                {
                    int currentID = Well.ConvertToInt(currentWellCtrl.w.FixedLabel);
                    idx = 0;

                    // The mini grid is hidden and disabled while its cells are rebuilt, then shown
                    // again at the end of this branch so the user never sees it half-drawn.
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.Visible = false; // use visible instead of bein
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.Enabled = false;

                    QSAnalyzeTableCtrl1.Initialize();

                    // RunList is walked until the well being run is reached, and each earlier well
                    // is appended to AnalyzeList as a new Well copy. For example, with RunList A1,
                    // A2, A3 and A3 running, copies of A1 and A2 are added and
                    // currentAnalyzeMiniWellCtrl ends on A2's mini control.
                    for (i = 0; i < RunList.Count; i++)
                    {
                        idx = Well.ConvertToInt(((Well)RunList[i]).FixedLabel);

                        if (idx == currentID)
                            break;

                        AnalyzeList.Add(new Well((Well)RunList[i]));

                        haveAnalyzedRawData = true;
                        haveAnalyzedPeakData = true;

                        AnalyzedPeakDataSet[idx] = PeakDataSet[idx];

                        // idx is read back from the copy that was just appended, which carries the
                        // same FixedLabel as the RunList entry.
                        idx = Well.ConvertToInt(((Well)AnalyzeList[AnalyzeList.Count - 1]).FixedLabel);
                        Point pt = ConvertToRowColumn(idx);

                        currentAnalyzeMiniWellCtrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X);
                    }

                    // The selection is rebuilt from scratch, so only the first well handled in the
                    // loop below ends up selected.
                    QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Clear();

                    for (i = 0; i < AnalyzeList.Count; i++)
                    {
                        idx = Well.ConvertToInt(((Well)AnalyzeList[i]).FixedLabel);

                        Point pt = ConvertToRowColumn(idx);

                        if (pt.X < idx)
                        {
                            if (pt.X % 12 == 0)   // keep columns -- for right column
                            {
                                if (idx / 12 > pt.X / 12)
                                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X).Enabled = true;
                                else
                                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X).Enabled = false;
                            }
                            else if (pt.X <= 12)  // for left column
                            {
                                if (idx / 12 >= 7 && idx % 12 >= pt.X)
                                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X).Enabled = true;
                                else
                                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X).Enabled = false;
                            }
                            else 
                            {
                                QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X).Enabled = true;
                            }
                        }
                        else
                            QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X).Enabled = false;

                        // ctrl.w is pointed at the AnalyzeList entry rather than copied, so edits
                        // made through the mini control reach the list's Well directly.
                        basectrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt.Y, pt.X);
                        ctrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X);
                        ctrl.w = (Well)AnalyzeList[i];

                        if (ctrl != null)
                        {
                            // Every cell starts disabled, without a border and white, and only a
                            // well with at least one used assay slot is enabled and coloured.
                            ctrl.BorderStyle = BorderStyle.None;
                            Color color = Color.White;
                            ctrl.Enabled = false;

                            // Both slots used gives aquamarine, only slot 0 gives light sky blue,
                            // and only slot 1 gives light green. A well with neither slot used
                            // stays white and disabled.
                            if (ctrl.w.AssayType[0] != Well.Type_NotUsed && ctrl.w.AssayType[1] != Well.Type_NotUsed)
                            {
                                ctrl.BorderStyle = BorderStyle.FixedSingle;
                                color = Color.Aquamarine;
                                ctrl.Enabled = true;
                            }
                            else if (ctrl.w.AssayType[0] != Well.Type_NotUsed)
                            {
                                ctrl.BorderStyle = BorderStyle.FixedSingle;
                                color = Color.LightSkyBlue;
                                ctrl.Enabled = true;
                            }
                            else if (ctrl.w.AssayType[1] != Well.Type_NotUsed)
                            {
                                ctrl.BorderStyle = BorderStyle.FixedSingle;
                                color = Color.LightGreen;
                                ctrl.Enabled = true;
                            }

                            ctrl.setLabelForegroundColors(Color.Black);
                            ctrl.setLabelBackgroundColors(color);

                            // Only the first AnalyzeList entry is selected here. SelectedPos
                            // becomes 100 plus the list's count before the add, so the first well
                            // gets 100.
                            if (i == 0 && !QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Contains(ctrl))
                            {
                                ctrl.w.SelectedPos = (byte)(100 + QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count);

                                QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Add(ctrl);
                            }
                        }
                    }

                    // Resetting the GUI puts the threshold defaults back to auto thresholds off,
                    // per-well thresholds on and threshold mode off, for both channels. Otherwise
                    // the defaults kept from earlier are reused.
                    if (ResetGUI)
                    {
                        DefaultFAMAutoThresholdsSet = false;
                        DefaultVICAutoThresholdsSet = false;
                        DefaultFAMPerWellThresholdsSet = true;
                        DefaultVICPerWellThresholdsSet = true;
                        DefaultFAMThresholdsModeSet = false;
                        DefaultVICThresholdsModeSet = false;
                    }

                    // IsZedGraph picks which of the two chart control sets gets the threshold
                    // checkboxes. ShowAnalyzeDisplay is then called with true, which the stopped
                    // branch does not do.
                    if (IsZedGraph)
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = DefaultFAMAutoThresholdsSet;
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = DefaultVICAutoThresholdsSet;
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = DefaultFAMPerWellThresholdsSet;
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = DefaultVICPerWellThresholdsSet;

                        ShowAnalyzeDisplay(true, IsZedGraph);
                    }
                    else
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = DefaultFAMAutoThresholdsSet;
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = DefaultVICAutoThresholdsSet;
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = DefaultFAMPerWellThresholdsSet;
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = DefaultVICPerWellThresholdsSet;
                        ShowAnalyzeDisplay(true, IsZedGraph);
                    }

                    // redisplays
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.Enabled = true; // use visible instead of bein
                    // The mini grid is turned back on only after all cells are coloured and the
                    // charts have been set up.
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.Visible = true; // use visible instead of bein
                }
            }
            else  // stopped, not running
            {
                // set cursor
                Cursor.Current = Cursors.WaitCursor;

                // With no run in progress, the current well control is cleared and chosen again by
                // the selection logic further down.
                currentAnalyzeMiniWellCtrl = null;

                // just resets the controls
                QSAnalyzeTableCtrl1.Initialize();

                // The analyze selection is emptied so the selection rules below start from
                // nothing, unless MatchAnalyzeSelectionToSetupSelection fills it again.
                QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Clear();

                // seenSelected records whether a current well has been picked yet. Each of the
                // selection passes below checks it so that only the first qualifying well becomes
                // current.
                bool seenSelected = false;
                Well Empty = null;

                // only setup for wells that had data. The rest were invisible anyway
                if (havePeakData || haveAnalyzedPeakData)
                {
                    if ((AnalyzeList != null) && (AnalyzeList.Count == 0))
                    {
                        AnalyzeList.Clear();
                    }

                    // AnalyzeList is rebuilt from SetupList, so each entry is the same Well object
                    // as the matching SetupList entry.
                    AnalyzeList = new ArrayList(SetupList);

                    idx = 0;

                    for (i = 0; i < SetupList.Count; i++)
                    {
                        idx = Well.ConvertToInt(((Well)SetupList[i]).FixedLabel);

                        // An existing analyzed data entry is kept, and raw peak data is copied in
                        // only for wells that have none. Data set by an earlier analysis therefore
                        // survives a return to this screen.
                        haveAnalyzedPeakData = true;

                        // don't recopy
                        if (AnalyzedPeakDataSet[idx] == null)
                        {
                            AnalyzedPeakDataSet[idx] = PeakDataSet[idx];
                        }

                        Point pt = ConvertToRowColumn(idx);

                        ctrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X);
                        ctrl.position = new Point(pt.Y, pt.X);
                        ctrl.w.Copy(((QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt.Y, pt.X)).w);

                        Empty = (Well)AnalyzeList[i];
                        // Copying the refreshed mini-control well into the list entry also updates
                        // the matching SetupList well, because both lists hold the same object.
                        Empty.Copy(ctrl.w);
                    }
                }

                // verify they have at least one usable analysis protocol
                if (AnalyzeList != null && AnalyzeList.Count > 0)
                {
                    // thresholdsAreEverywhere carries the last result of
                    // setupSelectedAnalyzePlateWellList, and each call gets the previous result
                    // through first.
                    bool thresholdsAreEverywhere = false;

                    bool first = false;

                    // The grid is hidden while all 96 cells are reset and recoloured, and shown
                    // again at the end of this branch.
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.Visible = false; // hide while updating

                    // init
                    for (i = 1; i <= 8; i++)
                    {
                        // Rows 1 to 8 and columns 1 to 12 are walked, with the column passed
                        // first, which clears borders and colours on every well cell of the mini
                        // plate.
                        for (int j = 1; j <= 12; j++)
                        {
                            ((QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(j, i)).BorderStyle = BorderStyle.None;
                            ((QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(j, i)).setLabelBackgroundColors(Color.White);
                        }
                    }

                    // The analyze selection is made to match the setup selection before the chart
                    // form is initialized, so the selection checks below see the matched list.
                    MatchAnalyzeSelectionToSetupSelection();

                    QSAnalyzeChartsForm1.SharedInitialize(QSAnalyzeChartsForm1.SharedInitializeForceReset, true);

                    // In this loop each mini control is pointed at its AnalyzeList well, the
                    // per-well tree is initialized with the analyzed data arrays, a current well
                    // may be picked, and the per-well copy-number and ratio values are recomputed.
                    for (i = 0; i < AnalyzeList.Count; i++)
                    {
                        idx = Well.ConvertToInt(((Well)AnalyzeList[i]).FixedLabel);

                        //
                        // on an emergency stop this failed.  and I made these the same reference
                        //
                        Point pt = ConvertToRowColumn(idx);

                        basectrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt.Y, pt.X);
                        ctrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X);
                        // After this assignment the mini control, AnalyzeList and SetupList all
                        // share one Well object, so the values computed below are seen through
                        // each of them.
                        ctrl.w = (Well)AnalyzeList[i];

                        // SPDTree is indexed by the same well number as the data arrays, and it is
                        // given the well, the whole AnalyzeList and that well's analyzed peak
                        // data, gating flags and cluster calls.
                        SPDTree[idx].Init(SPMode.Analyze, ctrl.w, AnalyzeList, 2u, AnalyzedPeakDataSet[idx], AnalyzedEventGatingFlagsSet[idx], AnalyzedEventClusterCallsSet[idx]);

                        // didn't have user select any wells so pick something for them
                        if (QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 0)
                        {
                            // A well is picked automatically only when neither the analyze grid
                            // nor the plate grid has a selection. Once one well is added to the
                            // plate selection below, this test fails for every later well.
                            if (qsPlateCtrl1.selectedPlateWellList == null || qsPlateCtrl1.selectedPlateWellList.Count == 0)
                            {
                                if (seenSelected == false)
                                {
                                    // The previous result is passed back in as first, so each call
                                    // knows whether an earlier well already returned true.
                                    first = thresholdsAreEverywhere;
                                    thresholdsAreEverywhere = setupSelectedAnalyzePlateWellList(ctrl, first);

                                    if (AnalyzedPeakDataSet[idx] != null)
                                    {
                                        if (thresholdsAreEverywhere == true)
                                        {
                                            // The picked well becomes the current and
                                            // last-selected analyze control, and its plate-grid
                                            // twin is added to the plate selection with
                                            // SelectedPos set to 100 plus the plate list count.
                                            currentAnalyzeMiniWellCtrl = ctrl;

                                            QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.lastSelectedAnalyzeControl = ctrl;
                                            QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.lastSelectedAnalyzeWellPos = ctrl.position;

                                            // position holds (column, row), so it is passed to
                                            // GetControlFromPosition in that same order, without
                                            // swapping.
                                            Point pt1 = ((QSMiniWellInfoCtrl)ctrl).position;
                                            ((QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt1.X, pt1.Y)).w.SelectedPos = (byte)(100 + qsPlateCtrl1.selectedPlateWellList.Count);

                                            qsPlateCtrl1.selectedPlateWellList.Add(
                                               ((QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt1.X, pt1.Y)));

                                            seenSelected = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Copy-number and ratio values are computed only for wells with analyzed
                        // data. Wells without data keep whatever values they already had.
                        if (AnalyzedPeakDataSet[idx] != null)
                        {
                            // This is the best place to calculate frequently unused values.
                            #region Ratio

                            ctrl.w.Ratio = null;
                            // All derived fields are cleared first, so a well that fails any test
                            // below is left with nulls and not with values from an earlier
                            // analysis.
                            ctrl.w.RatioMin = null;
                            ctrl.w.RatioMax = null;
                            ctrl.w.RatioMin68 = null;
                            ctrl.w.RatioMax68 = null;

                            ctrl.w.Ratio2 = null;
                            ctrl.w.Ratio2Min = null;
                            ctrl.w.Ratio2Max = null;
                            ctrl.w.Ratio2Min68 = null;
                            ctrl.w.Ratio2Max68 = null;

                            ctrl.w.CNV = null;
                            ctrl.w.CNVMin = null;
                            ctrl.w.CNVMax = null;
                            ctrl.w.CNVMin68 = null;
                            ctrl.w.CNVMax68 = null;

                            // Copy number is worked out only when the experiment type string is
                            // exactly "Copy Number Variation" and the first concentration has a
                            // value.
                            if (ctrl.w.ExperimentType == "Copy Number Variation")
                            {
                                if (ctrl.w.Concentration[0].HasValue)
                                {
                                    double CNValue;
                                    double CNValueMax;
                                    double CNValueMin;
                                    double CNValueMax68;
                                    double CNValueMin68;

                                    // The last argument picks the slot used. Reference in slot 0
                                    // with Unknown in slot 1 gives 0, while Unknown in slot 0 with
                                    // Reference or Unknown in slot 1 gives 1.
                                    if (ctrl.w.AssayType[0] == Well.Type_Reference && ctrl.w.AssayType[1] == Well.Type_Unknown)
                                    {
                                        QSAlgorithms.CalculateCopyNumberPerWell(ctrl.w, out CNValue, out CNValueMax, out CNValueMin, out CNValueMax68, out CNValueMin68, ctrl.w.TargetCopyNumber, 0);
                                    }
                                    else if (ctrl.w.AssayType[0] == Well.Type_Unknown && (ctrl.w.AssayType[1] == Well.Type_Reference || ctrl.w.AssayType[1] == Well.Type_Unknown))
                                    {
                                        QSAlgorithms.CalculateCopyNumberPerWell(ctrl.w, out CNValue, out CNValueMax, out CNValueMin, out CNValueMax68, out CNValueMin68, ctrl.w.TargetCopyNumber, 1);
                                    }
                                    else
                                    {
                                        ctrl.w.CNV = null;
                                        ctrl.w.CNVMin = null;
                                        ctrl.w.CNVMax = null;
                                        ctrl.w.CNVMin68 = null;
                                        ctrl.w.CNVMax68 = null;
                                        // This continue moves on to the next well, so the Ratio
                                        // and Ratio2 blocks below are not run for this one.
                                        continue;
                                    }

                                    // Only the value and its outer bounds are tested for NaN. If
                                    // any of the three is NaN, all five fields are cleared and the
                                    // loop moves on to the next well.
                                    if (double.IsNaN(CNValue) || double.IsNaN(CNValueMax) || double.IsNaN(CNValueMin))
                                    {
                                        ctrl.w.CNV = null;
                                        ctrl.w.CNVMin = null;
                                        ctrl.w.CNVMax = null;
                                        ctrl.w.CNVMin68 = null;
                                        ctrl.w.CNVMax68 = null;
                                        continue;
                                    }

                                    // The double results are stored as float in the well's
                                    // nullable fields.
                                    ctrl.w.CNV = (float)CNValue;
                                    ctrl.w.CNVMin = (float)CNValueMin;
                                    ctrl.w.CNVMax = (float)CNValueMax;
                                    ctrl.w.CNVMin68 = (float)CNValueMin68;
                                    ctrl.w.CNVMax68 = (float)CNValueMax68;
                                }
                                else
                                {
                                    ctrl.w.CNV = null;
                                    ctrl.w.CNVMin = null;
                                    ctrl.w.CNVMax = null;
                                    ctrl.w.CNVMin68 = null;
                                    ctrl.w.CNVMax68 = null;
                                }
                            }

                            // Ratio uses the same slot pairing and the same slot argument as copy
                            // number, and also passes InvertRatioCharts and the well's reference
                            // and target assay numbers to the calculation.
                            if (ctrl.w.Concentration[0].HasValue)
                            {
                                double Ratio;
                                double RatioMax;
                                double RatioMin;
                                double RatioMax68;
                                double RatioMin68;

                                if (ctrl.w.AssayType[0] == Well.Type_Reference && ctrl.w.AssayType[1] == Well.Type_Unknown)
                                {
                                    QSAlgorithms.CalculateRatioPerWell(ctrl.w, out Ratio, out RatioMax, out RatioMin, out RatioMax68, out RatioMin68, QSAlgorithms.InvertRatioCharts, ctrl.w.ReferenceAssayNumber, ctrl.w.TargetAssayNumber, 0);
                                }
                                else if (ctrl.w.AssayType[0] == Well.Type_Unknown && (ctrl.w.AssayType[1] == Well.Type_Reference || ctrl.w.AssayType[1] == Well.Type_Unknown))
                                {
                                    QSAlgorithms.CalculateRatioPerWell(ctrl.w, out Ratio, out RatioMax, out RatioMin, out RatioMax68, out RatioMin68, QSAlgorithms.InvertRatioCharts, ctrl.w.ReferenceAssayNumber, ctrl.w.TargetAssayNumber, 1);
                                }
                                else
                                {
                                    ctrl.w.Ratio = null;
                                    ctrl.w.RatioMin = null;
                                    ctrl.w.RatioMax = null;
                                    ctrl.w.RatioMin68 = null;
                                    ctrl.w.RatioMax68 = null;
                                    // As with copy number, continue skips the Ratio2 block for
                                    // this well.
                                    continue;
                                }

                                // A NaN in the ratio or either outer bound clears all five ratio
                                // fields and skips Ratio2.
                                if (double.IsNaN(Ratio) || double.IsNaN(RatioMax) || double.IsNaN(RatioMin))
                                {
                                    ctrl.w.Ratio = null;
                                    ctrl.w.RatioMin = null;
                                    ctrl.w.RatioMax = null;
                                    ctrl.w.RatioMin68 = null;
                                    ctrl.w.RatioMax68 = null;
                                    continue;
                                }

                                ctrl.w.Ratio = (float)Ratio;
                                ctrl.w.RatioMin = (float)RatioMin;
                                ctrl.w.RatioMax = (float)RatioMax;
                                ctrl.w.RatioMin68 = (float)RatioMin68;
                                ctrl.w.RatioMax68 = (float)RatioMax68;
                            }
                            else
                            {
                                ctrl.w.Ratio = null;
                                ctrl.w.RatioMin = null;
                                ctrl.w.RatioMax = null;
                                ctrl.w.RatioMin68 = null;
                                ctrl.w.RatioMax68 = null;
                            }

                            if (ctrl.w.Concentration[0].HasValue)
                            {
                                double Ratio2;
                                double Ratio2Max;
                                double Ratio2Min;
                                double Ratio2Max68;
                                double Ratio2Min68;


                                // Ratio2 follows the same pairing. Its 68 bounds are not stored
                                // here and stay null from the reset at the top of this region.
                                if (ctrl.w.AssayType[0] == Well.Type_Reference && ctrl.w.AssayType[1] == Well.Type_Unknown)
                                {
                                    QSAlgorithms.CalculateRatio2PerWell(ctrl.w, out Ratio2, out Ratio2Max, out Ratio2Min, out Ratio2Max68, out Ratio2Min68, QSAlgorithms.InvertRatioCharts, ctrl.w.ReferenceAssayNumber, ctrl.w.TargetAssayNumber, 0);
                                }
                                else if (ctrl.w.AssayType[0] == Well.Type_Unknown && (ctrl.w.AssayType[1] == Well.Type_Reference || ctrl.w.AssayType[1] == Well.Type_Unknown))
                                {
                                    QSAlgorithms.CalculateRatio2PerWell(ctrl.w, out Ratio2, out Ratio2Max, out Ratio2Min, out Ratio2Max68, out Ratio2Min68, QSAlgorithms.InvertRatioCharts, ctrl.w.ReferenceAssayNumber, ctrl.w.TargetAssayNumber, 1);
                                }
                                else
                                {
                                    // On these failure paths only the three main Ratio2 fields are
                                    // cleared, and the 68 fields are already null from the reset
                                    // above.
                                    ctrl.w.Ratio2 = null;
                                    ctrl.w.Ratio2Min = null;
                                    ctrl.w.Ratio2Max = null;
                                    continue;
                                }

                                if (double.IsNaN(Ratio2) || double.IsNaN(Ratio2Max) || double.IsNaN(Ratio2Min))
                                {
                                    ctrl.w.Ratio2 = null;
                                    ctrl.w.Ratio2Min = null;
                                    ctrl.w.Ratio2Max = null;
                                    continue;
                                }

                                ctrl.w.Ratio2 = (float)Ratio2;
                                ctrl.w.Ratio2Min = (float)Ratio2Min;
                                ctrl.w.Ratio2Max = (float)Ratio2Max;
                            }
                            else
                            {
                                ctrl.w.Ratio2 = null;
                                ctrl.w.Ratio2Min = null;
                                ctrl.w.Ratio2Max = null;
                            }


                            #endregion
                        }

                    }

                    // When the loop picked nothing, the plate grid's selection is tried next and
                    // then the first well with data. The first pass goes by what the user selected
                    // in setup.
                    if (QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 0)
                    {
                        if (qsPlateCtrl1.selectedPlateWellList != null && qsPlateCtrl1.selectedPlateWellList.Count > 0)
                        {

                            for (int ii = 0; ii < qsPlateCtrl1.selectedPlateWellList.Count; ii++)
                            {
                                idx = Well.ConvertToInt(qsPlateCtrl1.selectedPlateWellList[ii].w.FixedLabel);
                                Point pt = ConvertToRowColumn(idx);

                                ctrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X);

                                if (AnalyzedPeakDataSet[idx] != null )
                                {
                                    // A plate well is used only when it has analyzed data and its
                                    // label matches the mini control's well at the same cell.
                                    if (qsPlateCtrl1.selectedPlateWellList[ii].w.FixedLabel == ctrl.w.FixedLabel)
                                    {
                                        first = thresholdsAreEverywhere;
                                        thresholdsAreEverywhere = setupSelectedAnalyzePlateWellList(ctrl, first);

                                        // Every matching plate well is passed to
                                        // setupSelectedAnalyzePlateWellList, but only the first
                                        // one that returns true becomes the current control.
                                        if (thresholdsAreEverywhere == true && seenSelected == false)
                                        {
                                            currentAnalyzeMiniWellCtrl = ctrl;

                                            QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.lastSelectedAnalyzeControl = ctrl;
                                            QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.lastSelectedAnalyzeWellPos = ctrl.position;

                                            seenSelected = true;
                                        }
                                    }
                                }
                            }
                        }

                        if (seenSelected == false)
                        {
                            int iii = 0;
                            // The fallback scans well numbers 0 to 95 in order and stops at the
                            // first well with data, matching labels and at least one used assay
                            // slot. For example, if wells 0 and 1 have no data and well 2
                            // qualifies, well 2 is selected and made current.
                            while (iii < 96)
                            {
                                idx = iii;

                                Point pt = ConvertToRowColumn(idx);
                                basectrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pt.Y, pt.X);
                                ctrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pt.Y, pt.X);

                                if (AnalyzedPeakDataSet[idx] != null)
                                {
                                    if (basectrl.w.FixedLabel == ctrl.w.FixedLabel)
                                    {
                                        first = thresholdsAreEverywhere;

                                        if (ctrl.w.AssayType[0] != Well.Type_NotUsed || ctrl.w.AssayType[1] != Well.Type_NotUsed)
                                        {
                                            if (!QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Contains(ctrl))
                                            {
                                                // A well already in the selection is not added
                                                // twice, so its SelectedPos keeps the value it had
                                                // when it was first added.
                                                ctrl.w.SelectedPos = (byte)(100 + QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count);
                                                
                                                QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Add(ctrl);
                                            }

                                            // The control is selected even when it was already in
                                            // the list, so it is shown as selected either way.
                                            ctrl.select();

                                            thresholdsAreEverywhere = true;
                                        }

                                        if (thresholdsAreEverywhere == true && seenSelected == false)
                                        {
                                            currentAnalyzeMiniWellCtrl = ctrl;

                                            QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.lastSelectedAnalyzeControl = ctrl;
                                            QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.lastSelectedAnalyzeWellPos = ctrl.position;
                                            seenSelected = true;

                                            break;
                                        }
                                    }
                                }
                                iii++;
                            }
                        }
                    }

                    // Clear user selections so the chart update is forced.
                    QSAnalyzeChartsForm1.FAMVICSelectedAnalyzePlateWellList.Clear();
                    // Emptying each chart's selected-well list forces the charts to rebuild on the
                    // next draw instead of keeping their earlier selection.
                    QSAnalyzeChartsForm1.VICSelectedAnalyzePlateWellList.Clear();
                    QSAnalyzeChartsForm1.FAMSelectedAnalyzePlateWellList.Clear();
                    QSAnalyzeChartsForm1.FAMVersusVICSelectedAnalyzePlateWellList.Clear();
                    QSAnalyzeChartsForm1.FAMConcentrationSelectedAnalyzePlateWellList.Clear();
                    QSAnalyzeChartsForm1.VICConcentrationSelectedAnalyzePlateWellList.Clear();
                    QSAnalyzeChartsForm1.FAMVICConcentrationSelectedAnalyzePlateWellList.Clear();

                    // reset the intensity series
                    if (IsZedGraph)
                    {
                        // The existence flags for the intensity map series are reset on whichever
                        // chart set IsZedGraph picks, so those series are set up again when the
                        // charts are redrawn.
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesPosExist = false;
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesNegExist = false;
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesUnassignedExist = false;

                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesPosExist = false;
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesNegExist = false;
                        QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesUnassignedExist = false;

                        QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
                        QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;
                        QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
                        QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
                        QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;
                    }
                    else
                    {
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesPosExist = false;
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesNegExist = false;
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesUnassignedExist = false;

                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesPosExist = false;
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesNegExist = false;
                        QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesUnassignedExist = false;

                        QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
                        QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;
                        QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
                        QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
                        QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;
                    }

                    // Both the chart form and the table control are told to rebuild their charts.
                    QSAnalyzeChartsForm1.ResetCharts = true;
                    QSAnalyzeTableCtrl1.ResetCharts = true;

                    // Defaults are derived from the analyze selection chosen above, so this call
                    // must come after the selection passes.
                    SetGUIDefaultsBasedOnSelectedAnalyzePlateWellList(false, true);

                    if (ResetGUI)
                    {
                        DefaultFAMAutoThresholdsSet = false;
                        DefaultVICAutoThresholdsSet = false;
                        DefaultFAMPerWellThresholdsSet = true;
                        DefaultVICPerWellThresholdsSet = true;
                        DefaultFAMThresholdsModeSet = false;
                        DefaultVICThresholdsModeSet = false;
                    }

                    // Index 0 of the threshold arrays holds the FAM setting and index 1 the VIC
                    // setting, taken from the defaults as they stand after the optional reset
                    // above.
                    QSAnalyzeChartsForm1.singleSelectThresholding[0] = DefaultFAMPerWellThresholdsSet;
                    QSAnalyzeChartsForm1.singleSelectThresholding[1] = DefaultVICPerWellThresholdsSet;
                    QSAnalyzeChartsForm1.autoThresholding[0] = DefaultFAMAutoThresholdsSet;
                    QSAnalyzeChartsForm1.autoThresholding[1] = DefaultVICAutoThresholdsSet;
                    QSAnalyzeChartsForm1.IsThresholdMode[0] = DefaultFAMThresholdsModeSet;
                    QSAnalyzeChartsForm1.IsThresholdMode[1] = DefaultVICThresholdsModeSet;

                    //
                    // defaults
                    if (IsZedGraph)
                    {
                        // Each checkbox is set only when it differs from its default.
                        if (QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked != DefaultFAMPerWellThresholdsSet)
                            QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = DefaultFAMPerWellThresholdsSet;

                        if (QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked != DefaultVICPerWellThresholdsSet)
                            QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = DefaultVICPerWellThresholdsSet;

                        if (QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked != DefaultFAMAutoThresholdsSet)
                            QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = DefaultFAMAutoThresholdsSet;

                        if (QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = DefaultVICAutoThresholdsSet)
                            QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = DefaultVICAutoThresholdsSet;

                    }
                    else
                    {
                        if (QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked != DefaultFAMPerWellThresholdsSet)
                            QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = DefaultFAMPerWellThresholdsSet;

                        if (QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked != DefaultVICPerWellThresholdsSet)
                            QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = DefaultVICPerWellThresholdsSet;

                        if (QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked != DefaultFAMAutoThresholdsSet)
                            QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = DefaultFAMAutoThresholdsSet;

                        if (QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = DefaultVICAutoThresholdsSet)
                            QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = DefaultVICAutoThresholdsSet;
                    }

                    bool raiseNoCursor1 = false;    bool raiseNoCursor2 = false;    bool raiseNoCursor3 = false;    bool raiseNoCursor4 = false;
                    // Only the fourth out flag is used here. When it is set, the chart type is
                    // forced to FAM/VIC concentration before the display is drawn.
                    QSAnalyzeChartsForm1.FindCorrectChartOptions(out raiseNoCursor1, out raiseNoCursor2, out raiseNoCursor3, out raiseNoCursor4);

                    if (raiseNoCursor4)
                    {
                        QSAnalyzeChartType = ChartType.FAM_VIC_CONCENTRATION;
                    }

                    // re-draws the analyze panels
                    ShowAnalyzeDisplay(false, IsZedGraph);

                    // Without per-well thresholding in a channel, ReOrderThreshold is run on that
                    // channel's amplitude chart in the chart set picked by IsZedGraph. This
                    // happens after ShowAnalyzeDisplay, so it works on the freshly drawn charts.
                    if (!QSAnalyzeChartsForm1.singleSelectThresholding[0])
                    {
                        if (IsZedGraph)
                        {
                            QSAnalyzeChartsForm1.ReOrderThreshold(QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude);
                        }
                        else
                        {
                            QSAnalyzeChartsForm1.ReOrderThreshold(QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude);
                        }
                    }

                    if (!QSAnalyzeChartsForm1.singleSelectThresholding[1])
                    {
                        if (IsZedGraph)
                        {
                            QSAnalyzeChartsForm1.ReOrderThreshold(QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude);
                        }
                        else
                        {
                            QSAnalyzeChartsForm1.ReOrderThreshold(QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude);
                        }
                    }

                    // The update-charts and table-select buttons are hidden and the analyze table
                    // is fully enabled once the charts are ready.
                    QSAnalyzeTableCtrl1.borderlessButtonUpdateCharts.Visible = false;
                    QSAnalyzeTableCtrl1.borderlessButtonTableSelect.Visible = false;
                    QSAnalyzeTableCtrl1.EnableAnalyzeTableGUI(true, true, true);

                    // turn on the view
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.Enabled = true; // use visible instead of bein
                    // The mini grid hidden at the start of this branch is shown again once every
                    // cell and chart has been set up.
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.Visible = true; // use visible instead of bein
                }
            }

            // After either branch, the chart form and the table control are shown in whichever
            // analyze panels are visible, and each panel is repainted at once.
            if (panelBottomRightAnalyzeChart.Visible)
            {
                QSAnalyzeChartsForm1.Visible = true;

                panelBottomRightAnalyzeChart.Update();
            }
            if (panelTopAnalyzeChart.Visible)
            {
                QSAnalyzeTableCtrl1.Visible = true;
                panelTopAnalyzeChart.Update();
            }
            if (panelTopAnalyzeTable.Visible)
            {
                QSAnalyzeTableCtrl1.Visible = true;
                panelTopAnalyzeTable.Update();
            }
        }
        #endregion
    }
}
