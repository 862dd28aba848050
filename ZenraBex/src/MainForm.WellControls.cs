/*
 * Keeps the well tiles of the main form's plate grid, run mini-plate and analyze mini-plate in
 * step with the Well objects behind them, and also saves templates from CSV files and sets log
 * file timestamps. Run data arriving through UpdateSimRun is loaded into the per-well decision
 * tree, and UpdateRunPlate is then posted to the form's thread to refresh the matching full-size
 * and mini tiles. Selection highlighting works through the shared current and previous control
 * fields, which UpdateWellControls reads and moves forward on each call. Grid lookups rely on the
 * plate layout panel holding BorderlessButtonDC headers in row 0 and column 0 and well tiles in
 * rows 1–8 and columns 1–12.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting;
using System.Windows.Forms;
using OLV = BrightIdeasSoftware;
using DravaRel;
using static DravaRel.Constants;
using QLShared;
using ZedGraph;
using ZenraBex.AmbientContext;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections;


namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {
        #region MainForm -Private Settings
        /// <summary>
        /// When false, SaveTemplateWithCsvFilename skips copying between the plate grid tiles and
        /// SetupList and shows no error dialog.
        /// </summary>
        public bool ShowGUI = true;

        /// <summary>
        /// Passed negated as the third argument of ProcessedWriter when a template built from a CSV
        /// file is written.
        /// </summary>
        public bool RowBasedInstrumentRun = true;

        // variables for detecting changes in wells selected
        public QSWellInfoCtrl currentWellCtrl;
        /// <summary>
        /// UpdateWellControls treats currentWellCtrl and currentMiniWellCtrl as a pair: both must
        /// be non-null before either one is highlighted.
        /// </summary>
        public QSMiniWellInfoCtrl currentMiniWellCtrl;
        /// <summary>
        /// Read by UpdateAnalyzeWellControls, which dereferences it without a null check, so it
        /// must be set before that method runs.
        /// </summary>
        public QSMiniWellInfoCtrl currentAnalyzeMiniWellCtrl;
        /// <summary>
        /// Holds the tile highlighted on the previous UpdateWellControls call; when it differs from
        /// currentWellCtrl, its background goes back to its channel color and the field is then
        /// replaced by the current tile.
        /// </summary>
        public QSWellInfoCtrl previousWellCtrl;
        /// <summary>
        /// Moved forward together with previousWellCtrl.
        /// </summary>
        public QSMiniWellInfoCtrl previousMiniWellCtrl;
        /// <summary>
        /// Static, so every MainForm shares its parity. UpdateWellControls increments it on each
        /// call: even values paint the current tile in its channel color and odd values paint it
        /// light gray.
        /// </summary>
        public static int UpdateWellCtrlCounter;

        public QSRunTableCtrl QSRunTableCtrl1;
        #endregion

        /// <summary>
        /// Keyed by experiment name; SetExperimentImage matches the Images.Keys entries against
        /// Well.ExperimentName.
        /// </summary>
        public ImageList ExperimentImageList;

        /// <summary>
        /// Searched by FindAnalyzeWell, which casts each entry to Well.
        /// </summary>
        public ArrayList AnalyzeList;

        private BorderlessButton ViewLogButton;        
      
        /// <summary>
        /// Set to true by the action that UpdateSimRun posts, just before it calls ShowRunNormal.
        /// </summary>
        public bool havePeakData = false;

        private RichTextBox richTextBoxPlateProjectName;

        /// <summary>
        /// Heartbeat puts this image on the run status button and takes it off again on alternate
        /// calls.
        /// </summary>
        public Bitmap GreenDroplet;
        private RoundButton roundButtonRunStatus;

        /// <summary>
        /// One entry per well slot, indexed by the number that Well.ConvertToInt returns for a
        /// well's FixedLabel; UpdateSimRun calls Init on the entry for each simulated well.
        /// </summary>
        public static SPDecisionTree[] SPDTree = new SPDecisionTree[DravaRel.Constants.PlatformParameters.MaxWells];

        /// <summary>
        /// SetTargetTypeImage indexes this list from 0 to 6 by assay type, so each target list
        /// needs at least seven images.
        /// </summary>
        public ImageList FAMTargetImageList;
        public ImageList VICTargetImageList;

        public QSPlateCtrl qsPlateCtrl1;

        /// <summary>
        /// Passed to SPDecisionTree.Init in UpdateSimRun.
        /// </summary>
        public ArrayList RunList;

        /// <summary>
        /// Appended to the template path that SaveTemplateWithCsvFilename builds.
        /// </summary>
        private string QLTDefaultExtension = ".QLT";

        /// <summary>
        /// Cached fonts reused by GetConcentrationFont; each is replaced only when the scaled size
        /// changes.
        /// </summary>
        private Font _concentrationRegularFont;
        private Font _concentrationBoldFont;

        /// <summary>
        /// Returns an Arial Narrow font in bold or regular at 11 points times scaleRatioY. A
        /// scaleRatioY of 1.5, for example, gives 16.5 points. The cached pair is rebuilt only when
        /// this computed size no longer equals the cached font's Size, so repeated calls at the
        /// same scale return the same Font objects.
        /// </summary>
        private Font GetConcentrationFont(bool bold)
        {
            float size = MainForm.scaleRatioY * 11;
            if (_concentrationRegularFont == null || _concentrationRegularFont.Size != size)
                _concentrationRegularFont = new Font("Arial Narrow", size, FontStyle.Regular);
            if (_concentrationBoldFont == null || _concentrationBoldFont.Size != size)
                _concentrationBoldFont = new Font("Arial Narrow", size, FontStyle.Bold);
            return bold ? _concentrationBoldFont : _concentrationRegularFont;
        }

        /// <summary>
        /// Makes SystemVersion agree with the peak detection version. Versions of 0.200 and above
        /// (major 0 with a minor of at least 200, or any major of 1 or more) raise a SystemVersion
        /// of 2 or less to 4. Older versions lower a SystemVersion above 2 to 2; for example, major
        /// 0, minor 150 with SystemVersion 3 ends up at 2.
        /// SetAlgorithmVersionsAndProductionGatingMask is called only when SystemVersion already
        /// fits its branch and is left unchanged.
        /// </summary>
        private void UpdateWellVersions(Well w)
        {
            if ((w.PeakDetectionVersionMajor == 0 && w.PeakDetectionVersionMinor >= 200) || w.PeakDetectionVersionMajor >= 1)
            {
                if (w.SystemVersion <= 2)
                    w.SystemVersion = 4;
                else
                    w.SetAlgorithmVersionsAndProductionGatingMask();
            }
            else
            {
                if (w.SystemVersion > 2)
                    w.SystemVersion = 2;
                else
                    w.SetAlgorithmVersionsAndProductionGatingMask();
            }
        }

        /// <summary>
        /// Takes lab processing parameters from the first well slot that has both a setup Well and
        /// non-empty peak data, then stops. If SetupList or PeakDataSet is null, or no slot
        /// qualifies, _labSettings is left untouched.
        /// </summary>
        private void UpdateLabSettings()
        {
            if (SetupList != null && PeakDataSet != null)
            {
                for (int w = 0; w < PlatformParameters.MaxWells; w++)
                {
                    Well well = (Well)SetupList[w];
                    if ((well != null) && (PeakDataSet[w] != null) && (PeakDataSet[w].Length > 0))
                    {
                        // The instrument type is derived from the well's SystemVersion through
                        // InstrumentTypeMap.
                        int instrumentType = DravaRel.Constants.InstrumentTypeMap.InstrumentType(well.SystemVersion);
                        // Unless raw data is being reprocessed, all settings are reset to that
                        // instrument's defaults. When reprocessing, only the instrument type is
                        // changed to match, so the other existing parameters are kept.
                        if (_labSettings.ReprocessRawData != true)
                        {
                            _labSettings.SetDefaults(instrumentType);
                        }
                        else
                        {
                            if (_labSettings.PeakDataProcessingParameters.InstrumentType != instrumentType)
                                _labSettings.PeakDataProcessingParameters.InstrumentType = instrumentType;
                        }
                        // Only the channel-0 trigger values are copied; other entries in these
                        // per-channel arrays are not read here.
                        _labSettings.PeakDataProcessingParameters.TriggerSigmaMultiplier = well.TriggerSigmaMultiplier[0];
                        _labSettings.PeakDataProcessingParameters.TriggerFixedOffset = well.TriggerFixedOffset[0];
                        _labSettings.PeakDataProcessingParameters.MinAmplitudeGate = well.TriggerMinAmplitude[0];
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Sets a log file's creation time from the timestamp on its first line. The log path is
        /// the plate file's directory, plus its name without extension, plus suffix:
        /// "D:\Plates\run1.qlp" with suffix ".log" gives "D:\Plates\run1.log".
        /// </summary>
        private void SetLogFileCreationTime(string plateName, string suffix)
        {
            var filename = Path.GetDirectoryName(plateName) + "\\" + Path.GetFileNameWithoutExtension(plateName) + suffix;
            if (File.Exists(filename))
            {
                StreamReader fileReader = null;
                try
                {
                    fileReader = new StreamReader(filename);
                    var line = fileReader.ReadLine();
                    // An empty file yields a null first line and leaves the creation time
                    // unchanged.
                    if (line != null)
                    {
                        // The reader is closed before the timestamp is written, so this method's
                        // own handle is not open on the file at that moment.
                        fileReader.Close();
                        // Any failure to open the file, read it, parse the line or set the time is
                        // caught by the empty catch, and the file's creation time stays as it was.
                        File.SetCreationTime(filename, ParseLogDateTime(line));
                    }
                }
                catch { }
                finally
                {
                    // Covers the paths where an exception prevented the earlier Close from
                    // running.
                    if (fileReader != null) fileReader.Close();
                }
            }
        }

        /// <summary>
        /// Acts only on filenames ending in .CSV, compared without regard to case; any other
        /// extension returns true without doing anything. For a CSV file it imports the setup data,
        /// changes filename to a .QLT path in the fixed templates folder, and writes SetupList
        /// there through ProcessedWriter. Returns false when either the import or the write fails.
        /// </summary>
        bool SaveTemplateWithCsvFilename(ref string filename, bool OverlayTemplateOnExistingPlateMap)
        {
            if (string.Compare(System.IO.Path.GetExtension(filename), ".CSV", true) == 0)
            {
                string Errormsg;
                if (!ImportCSVSetupData(filename, out Errormsg))
                {
                    // On a failed import, the plate project name box and PlateProjectFilename are
                    // cleared unless the template is being laid over an existing plate map.
                    if (!OverlayTemplateOnExistingPlateMap)
                        richTextBoxPlateProjectName.Text = PlateProjectFilename = "";

                    return false;
                }

                // The template name is the file-name part of the string that ImportCSVSetupData
                // returned through Errormsg, with the .QLT extension added. Because filename is
                // passed by ref, the caller receives this new path.
                filename = @"C:\DrariRel\Templates\" + Path.GetFileNameWithoutExtension(Errormsg) + QLTDefaultExtension;

                //First we'll do the GUI transfer, if necessary:
                #region GUI Transfer
                if (ShowGUI == true)
                {
                    // The walk goes row by row over rows 1–8 and columns 1–12, skipping the header
                    // row and column, so the SetupList index is (row − 1) × 12 + (col − 1). For
                    // example, row 3, column 5 pairs with index 28. Well.Copy is called on each
                    // SetupList entry with the Well of the tile at that position.
                    int well_counter = 0;
                    QSWellInfoCtrl GUIWell_tmp = null;
                    for (int row = 1; row <= 8; row++)
                    {
                        for (int col = 1; col <= 12; col++)
                        {
                            GUIWell_tmp = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row);
                            ((Well)SetupList[well_counter]).Copy(GUIWell_tmp.w);
                            well_counter++;
                        }
                    }
                }
                #endregion
                bool result = false;

                // The channel list "Ch1,Ch2" and the negated RowBasedInstrumentRun flag go to the
                // writer; the using block disposes the writer even if WriteSetupData throws.
                using (ProcessedWriter procwriter = new ProcessedWriter(filename, "Ch1,Ch2", !this.RowBasedInstrumentRun))
                {
                    result = procwriter.WriteSetupData(SetupList);
                    procwriter.Close();
                }
                if (!result)
                {
                    if (ShowGUI == true)
                    {
                        // The dialog appears only when the GUI is shown; either way the method
                        // reports failure through its false return.
                        DialogResult fileerror = MessageBox.Show(this, "Error Saving Setup Data " + Errormsg, "Error Saving Setup Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
            }
            return true;
        }

        private void ResetMainOptions()
        {
        }
        /// <summary>
        /// Loads one simulated well's stored events into its decision tree and queues the display
        /// refresh. Control refreshes are posted with BeginInvoke, so they run later on the form's
        /// thread, after this method has returned.
        /// </summary>
        private void UpdateSimRun(Well w, int TableIndex, int NbChannels, 
            float[] C0, float[] LowerConfidenceC0Band95, float[] UpperConfidenceC0Band95, float[] Threshold, float[] ThresholdConfidence,
            float[] MinWidthGate, float[] MaxWidthGate, float[] WidthGateConfidence, float[] MinQualityGate, float[] MinQualityGateConfidence)
        {
            bool CH1IsActive = w.AssayType[0] != Well.Type_NotUsed;
            bool CH2IsActive = w.AssayType[1] != Well.Type_NotUsed;


            // The well's number indexes PeakDataSet, EventGatingFlagsSet, EventClusterCallsSet and
            // SPDTree alike, so all four must follow the same well numbering.
            int WellInt = Well.ConvertToInt(w.FixedLabel);
            // QLEvents and the two Copy targets are form-wide fields, so each call overwrites the
            // previous well's data before the decision tree is initialized with it.
            QLEvents = this.PeakDataSet[WellInt];

            EventGatingFlags.Copy(this.EventGatingFlagsSet[WellInt], ref QLEventGatingFlags);
            EventClusterCalls.Copy(this.EventClusterCallsSet[WellInt], ref QLEventClusterCalls);

            // The row comes back in X and the column in Y, which is why GetControlFromPosition,
            // which takes the column first, receives p.Y and then p.X.
            Point p = ConvertToRowColumn(WellInt);
            QSWellInfoCtrl GUIWell = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(p.Y, p.X);
            // Copy is called between w and the grid tile's Well before the tree is initialized
            // with w.
            w.Copy(GUIWell.w);

            SPDTree[WellInt].Init(SPMode.DataSimulator, w, RunList, (uint)NbChannels, QLEvents, QLEventGatingFlags, QLEventClusterCalls);

            // UpdateRunPlate takes the well label, which is passed in a one-element argument array
            // as BeginInvoke expects for a delegate with one parameter.
            object[] Input = new object[1];
            Input[0] = w.FixedLabel;
            BeginInvoke(new UpdateRunPlateDelegate(this.UpdateRunPlate), Input);
            // The flag is cleared before posting, so wells that arrive before it is set again
            // queue no further ShowRunNormal calls. Only the first well after the chart becomes
            // ready triggers a redraw.
            if (this.ChartReadyForNewData)
            {
                this.ChartReadyForNewData = false;
                Action act = () =>
                {
                    this.havePeakData = true;
                    this.ShowRunNormal();
                };
                BeginInvoke(act);
            }

        }

        

        /// <summary>
        /// Refreshes one well's concentration labels on both the plate grid tile and the run
        /// mini-plate tile, which are found at the same grid position from the well label.
        /// </summary>
        private void UpdateRunPlate(string currentWellString)
        {
            Point p = ConvertToRowColumn(currentWellString);
            QSWellInfoCtrl GUIWell = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(p.Y, p.X);
            QSMiniWellInfoCtrl MiniWell = (QSMiniWellInfoCtrl)QSRunTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X);

            string ConcentrationFAMAndUnitsString;
            // Each channel's concentration string is built from its threshold; an empty string
            // means the channel has nothing to show and hides that label on both tiles.
            SetFAMConcString(GUIWell.w, GUIWell.w.Threshold[0], out ConcentrationFAMAndUnitsString, false);
            string ConcentrationVICAndUnitsString;
            SetVICConcString(GUIWell.w, GUIWell.w.Threshold[1], out ConcentrationVICAndUnitsString, false);

            float? ConcentrationFAM = null;
            if ((GUIWell.w.Concentration[0] != null) && GUIWell.w.AssayType[0] != Well.Type_NotUsed)
                ConcentrationFAM = (float)GUIWell.w.Concentration[0];
            
            float? ConcentrationVIC = null;
            if ((GUIWell.w.Concentration[1] != null) && GUIWell.w.AssayType[1] != Well.Type_NotUsed)
                ConcentrationVIC = (float)GUIWell.w.Concentration[1];

            if (ConcentrationFAMAndUnitsString != "")
                GUIWell.LabelFAMConcentration.Visible = MiniWell.LabelFAMConcentration.Visible = true;
            else
                GUIWell.LabelFAMConcentration.Visible = MiniWell.LabelFAMConcentration.Visible = false;
            if (ConcentrationVICAndUnitsString != "")
                GUIWell.LabelVICConcentration.Visible = MiniWell.LabelVICConcentration.Visible = true;
            else
                GUIWell.LabelVICConcentration.Visible = MiniWell.LabelVICConcentration.Visible = false;

            GUIWell.LabelFAMConcentrationValue = MiniWell.LabelFAMConcentrationValue = ConcentrationFAMAndUnitsString;
            GUIWell.LabelVICConcentrationValue = MiniWell.LabelVICConcentrationValue = ConcentrationVICAndUnitsString;

            // The label's Text, not the value string, sets the weight: "No Call" and "Blank" use
            // the regular font, and anything else, including a numeric concentration, uses bold.
            // Only the full-size tile's font is changed.
            if ((GUIWell.LabelFAMConcentration.Text == "No Call") || (GUIWell.LabelFAMConcentration.Text == "Blank"))
            {
                GUIWell.LabelFAMConcentration.Font = GetConcentrationFont(false);
            }
            else
            {
                GUIWell.LabelFAMConcentration.Font = GetConcentrationFont(true);
            }

            if ((GUIWell.LabelVICConcentration.Text == "No Call") || (GUIWell.LabelVICConcentration.Text == "Blank"))
            {
                GUIWell.LabelVICConcentration.Font = GetConcentrationFont(false);
            }
            else
            {
                GUIWell.LabelVICConcentration.Font = GetConcentrationFont(true);
            }

            GUIWell.AdjustDisplayBasedOnSize();

            // Update repaints both tiles immediately rather than waiting for the next paint cycle.
            GUIWell.Update();            
            MiniWell.Update();
        }


        /// <summary>
        /// Looks for the tile's experiment name among the image list keys. On a match with a
        /// non-empty name, it rebuilds that list image from the well's experiment type and colors
        /// and shows the picture box; on a match with an empty name, it hides the box. If no key
        /// matches, visibility stays as it was. In every case the picture box image is then rebuilt
        /// from the same bitmap inputs.
        /// </summary>
        public void SetExperimentImage(QSWellInfoCtrl ctrl)
        {
            for (int i = 0; i < ExperimentImageList.Images.Count; i++)
            {
                if (ExperimentImageList.Images.Keys[i] == ctrl.w.ExperimentName)
                {
                    if (ctrl.w.ExperimentName == null || ctrl.w.ExperimentName == "")
                    {
                        ctrl.PictureBoxExperimentType.Visible = false;
                        break;
                    }
                    ExperimentImageList.Images[i] = (Image)Experiment.CreateExperimentBitmap(ctrl.w.ExperimentType, ctrl.w.ExperimentForegroundColor, ctrl.w.ExperimentBackgroundColor);
                    
                    
                    ctrl.PictureBoxExperimentType.Visible = true;
                    break;
                }
            }            


            ctrl.PictureBoxExperimentType.Image = (Image)Experiment.CreateExperimentBitmap(ctrl.w.ExperimentType, ctrl.w.ExperimentForegroundColor, ctrl.w.ExperimentBackgroundColor);
        }

        /// <summary>
        /// Mini tiles first take their image from the keyed list, then switch to a bitmap cached on
        /// the tile: one built with 255 as the last CreateExperimentBitmap argument when the tile
        /// is selected or ShowAsSelected is set, and one built with 128 otherwise. Each cached
        /// bitmap is built only while it is null. A change to the experiment's type or colors
        /// therefore shows only after the cached bitmaps are replaced, as SetRunMiniPlateIcons
        /// does.
        /// </summary>
        public void SetExperimentImage(QSMiniWellInfoCtrl ctrl, bool ShowAsSelected=false)
        {

            for (int i = 0; i < ExperimentImageList.Images.Count; i++)
            {              
                if (ExperimentImageList.Images.Keys[i] == ctrl.w.ExperimentName)
                {
                    ctrl.ExperimentPictureBox.Image = ExperimentImageList.Images[i];
                    if (ctrl.w.ExperimentName == null || ctrl.w.ExperimentName == "")
                    {
                        ctrl.ExperimentPictureBox.Visible = false;
                        break;
                    }                    
                    ctrl.ExperimentPictureBox.Visible = true;
                    break;
                }
            }

            if (ctrl.selected || ShowAsSelected)
            {
                if (ctrl.SelectedExperimentImage == null)
                {
                    ctrl.SelectedExperimentImage = (Bitmap)Experiment.CreateExperimentBitmap(ctrl.w.ExperimentType, ctrl.w.ExperimentForegroundColor, ctrl.w.ExperimentBackgroundColor, 255);
                    
                }

                // The reference comparison skips reassigning an image that is already shown.
                if (ctrl.ExperimentPictureBox.Image != ctrl.SelectedExperimentImage)
                {
                    ctrl.ExperimentPictureBox.Image = (Image)ctrl.SelectedExperimentImage;
                }

                
            }
            else
            {
                if (ctrl.DeselectedExperimentImage == null)
                {
                    ctrl.DeselectedExperimentImage = (Bitmap)Experiment.CreateExperimentBitmap(ctrl.w.ExperimentType, ctrl.w.ExperimentForegroundColor, ctrl.w.ExperimentBackgroundColor, 128);
                    
                }

                if (ctrl.ExperimentPictureBox.Image != ctrl.DeselectedExperimentImage)
                {
                    ctrl.ExperimentPictureBox.Image = (Image)ctrl.DeselectedExperimentImage;
                }
                
            }


        }

        /// <summary>
        /// Maps an assay type to a fixed slot in the image list: NotUsed 0, Unknown 1, Reference 2,
        /// PositiveControl 3, NegativeControl 4, Blank 5, NTC 6. Any other string leaves the
        /// picture box unchanged, and each branch assigns only when the image differs.
        /// </summary>
        public void SetTargetTypeImage(PictureBox pictureBox, ImageList imageList, string assayType)
        {
            if (assayType == Well.Type_Reference)
            {
                if (pictureBox.Image != imageList.Images[2])
                {
                    pictureBox.Image = imageList.Images[2];
                }
            }
            else if (assayType == Well.Type_Blank)
            {
                if (pictureBox.Image != imageList.Images[5])
                {
                    pictureBox.Image = imageList.Images[5];
                }
            }
            else if (assayType == Well.Type_Unknown)
            {
                if (pictureBox.Image != imageList.Images[1])
                {
                    pictureBox.Image = imageList.Images[1];
                }
            }
            else if (assayType == Well.Type_PositiveControl)
            {
                if (pictureBox.Image != imageList.Images[3])
                {
                    pictureBox.Image = imageList.Images[3];
                }
            }
            else if (assayType == Well.Type_NegativeControl)
            {
                if (pictureBox.Image != imageList.Images[4])
                {
                    pictureBox.Image = imageList.Images[4];
                }
            }
            else if (assayType == Well.Type_NotUsed)
            {
                if (pictureBox.Image != imageList.Images[0])
                {
                    pictureBox.Image = imageList.Images[0];
                }
            }
            else if (assayType == Well.Type_NTC)
            {
                if (pictureBox.Image != imageList.Images[6])
                {
                    pictureBox.Image = imageList.Images[6];
                }
            }
        }

        /// <summary>
        /// "Ch1" pairs channel 0 with the FAM box and list, and "Ch2" pairs channel 1 with the VIC
        /// box and list; any other dye string does nothing.
        /// </summary>
        public void SetTargetTypeImage(QSMiniWellInfoCtrl ctrl, string Dye)
        {
            if (Dye == "Ch1")
                SetTargetTypeImage(ctrl.FAMPictureBox, FAMTargetImageList, ctrl.w.AssayType[0]);
            else if (Dye == "Ch2")
                SetTargetTypeImage(ctrl.VICPictureBox, VICTargetImageList, ctrl.w.AssayType[1]);

        }

        /// <summary>
        /// Uses the same dye mapping as the mini-tile overload, applied to a full-size tile.
        /// </summary>
        public void SetTargetTypeImage(QSWellInfoCtrl ctrl, string Dye)
        {
            if (Dye == "Ch1")
                SetTargetTypeImage(ctrl.FAMPictureBox, FAMTargetImageList, ctrl.w.AssayType[0]);
            else if (Dye == "Ch2")
                SetTargetTypeImage(ctrl.VICPictureBox, VICTargetImageList, ctrl.w.AssayType[1]);
        }


        /// <summary>
        /// Moves the highlight to the current tile pair. The channel colors are Aquamarine when
        /// both channels are used, LightSkyBlue for channel 0 only, LightGreen for channel 1 only
        /// and White for neither. With ResetColors set, it only clears the current pair's borders;
        /// the shared counter is incremented in both cases.
        /// </summary>
        public void UpdateWellControls(Color borderColor, bool ResetColors = false)
        {
            if (!ResetColors)
            {
                Color target = Color.White;
                            
                // On the first call, previous is set to current, so no colors are restored until
                // the selection actually moves.
                if (previousWellCtrl == null)
                    previousWellCtrl = currentWellCtrl;
                if (previousMiniWellCtrl == null)
                    previousMiniWellCtrl = currentMiniWellCtrl;
                // The previous pair's background goes back to its channel color; target starts at
                // White and keeps that value when neither channel is used.
                if (previousWellCtrl != currentWellCtrl)
                {
                    if(previousWellCtrl.w.AssayType[0] != Well.Type_NotUsed && previousWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                        target = Color.Aquamarine;
                    else if (previousWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                        target = Color.LightSkyBlue;
                    else if (previousWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                        target = Color.LightGreen;

                    previousWellCtrl.setLabelForegroundColors(Color.Black);
                    previousWellCtrl.setLabelBackgroundColors(target);                    

                    previousMiniWellCtrl.setLabelForegroundColors(Color.Black);
                    previousMiniWellCtrl.setLabelBackgroundColors(target);

                    // Both previous fields move forward together, so the next call restores this
                    // pair.
                    previousWellCtrl = currentWellCtrl;
                    previousMiniWellCtrl = currentMiniWellCtrl;
                }

                if (currentWellCtrl != null && currentMiniWellCtrl != null)
                {
                    currentWellCtrl.BorderColor = borderColor;

                    if (currentWellCtrl.w.AssayType[0] != Well.Type_NotUsed && currentWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                        target = Color.Aquamarine;
                    else if (currentWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                        target = Color.LightSkyBlue;
                    else if (currentWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                        target = Color.LightGreen;
                    else
                        target = Color.White;

                    currentWellCtrl.setLabelForegroundColors(Color.Black);                    

                    currentMiniWellCtrl.BorderColor = borderColor;
                    currentMiniWellCtrl.setLabelForegroundColors(Color.Black);
                    // Alternating on the counter's parity makes repeated calls blink the current
                    // tile: counter 0 shows the channel color, 1 shows light gray, and 2 shows the
                    // channel color again.
                    if (UpdateWellCtrlCounter % 2 == 0)
                    {
                        currentWellCtrl.setLabelBackgroundColors(target);
                        currentMiniWellCtrl.setLabelBackgroundColors(target);
                    }
                    else
                    {
                        currentWellCtrl.setLabelBackgroundColors(Color.LightGray);
                        currentMiniWellCtrl.setLabelBackgroundColors(Color.LightGray);
                    }

                    currentMiniWellCtrl.FAMPictureBox.Visible = true;
                    currentMiniWellCtrl.VICPictureBox.Visible = true;
                    currentMiniWellCtrl.ExperimentPictureBox.Visible = true;

                    
                    SetTargetTypeImage(currentMiniWellCtrl, "Ch1");
                    SetTargetTypeImage(currentMiniWellCtrl, "Ch2");

                    // Both selected and ShowAsSelected tell SetExperimentImage to use the selected
                    // bitmap; selected is then set back to false.
                    currentMiniWellCtrl.selected = true;
                    SetExperimentImage(currentMiniWellCtrl, true);
                    currentMiniWellCtrl.selected = false;

                    currentWellCtrl.Update();
                    currentMiniWellCtrl.Update();
                }
            }
            else
            {
                if (currentWellCtrl != null && currentMiniWellCtrl != null)
                {
                    currentWellCtrl.BorderStyle = BorderStyle.None;
                    currentWellCtrl.BorderColor = Color.Transparent;
                    currentWellCtrl.Update();

                    currentMiniWellCtrl.BorderStyle = BorderStyle.None;
                    currentMiniWellCtrl.BorderColor = Color.Transparent;
                    currentMiniWellCtrl.Update();
                }
            }
            UpdateWellCtrlCounter++;
        }

        /// <summary>
        /// Highlights or clears the analyze mini tile using the same channel colors as
        /// UpdateWellControls, but without blinking and without tracking a previous tile.
        /// currentAnalyzeMiniWellCtrl is dereferenced in both branches without a null check.
        /// </summary>
        public void UpdateAnalyzeWellControls(Color borderColor, bool ResetColors = false)
        {
            if (!ResetColors)
            {
                currentAnalyzeMiniWellCtrl.BorderStyle = BorderStyle.FixedSingle;
                currentAnalyzeMiniWellCtrl.BorderColor = borderColor;
                Color PresentTargetColor = Color.White;
                if (currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed && currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                    PresentTargetColor = Color.Aquamarine;
                else if (currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                    PresentTargetColor = Color.LightSkyBlue;
                else if (currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                    PresentTargetColor = Color.LightGreen;
                else 
                    PresentTargetColor = Color.White;
                currentAnalyzeMiniWellCtrl.setLabelForegroundColors(Color.Black);
                currentAnalyzeMiniWellCtrl.setLabelBackgroundColors(PresentTargetColor);
                currentAnalyzeMiniWellCtrl.Update();
            }
            else
            {
                currentAnalyzeMiniWellCtrl.BorderStyle = BorderStyle.None;
                currentAnalyzeMiniWellCtrl.BorderColor = Color.Transparent;
                currentAnalyzeMiniWellCtrl.Update();
            }
        }
        /// <summary>
        /// Enables or disables the Analyze and View Log buttons together; Invalidate followed by
        /// Update repaints the Analyze button at once.
        /// </summary>
        private void AllowAnalyze(bool Enable = true)
        {
            if (Enable)
            {
                AnalyzeButton.Enabled = true;
                AnalyzeButton.Invalidate();
                AnalyzeButton.Update();
                ViewLogButton.Enabled = true;
            }
            else
            {
                AnalyzeButton.Enabled = false;
                AnalyzeButton.Invalidate();
                AnalyzeButton.Update();
                ViewLogButton.Enabled = false;
            }
        }


        /// <summary>
        /// Each call switches the run status button between showing GreenDroplet and showing no
        /// image, so repeated calls make it blink. The change is posted with BeginInvoke, so it
        /// runs on the form's thread.
        /// </summary>
        private void Heartbeat()
        {
            var action = new Action(() =>
            {
                if (this.roundButtonRunStatus.Image == this.GreenDroplet)
                    this.roundButtonRunStatus.Image = null;
                else
                    this.roundButtonRunStatus.Image = this.GreenDroplet;
            });

            this.BeginInvoke(action);
        }

        /// <summary>
        /// Copies assay and experiment settings from SetupList into the run mini-plate tiles. Wells
        /// with both channels NotUsed are filtered out first, and their mini tiles are left as they
        /// were.
        /// </summary>
        private void SetRunMiniPlateIcons()
        {
            QSMiniWellInfoCtrl MiniWell = null;
            Point p = new Point();
            ArrayList SetupNonEmptyList = new ArrayList();
            for (int index = 0; index < SetupList.Count; index++)
            {
                Well w_tmp = (Well)SetupList[index];
                int tmp_int_for_well_number = Well.ConvertToInt(w_tmp.FixedLabel);
                if ((w_tmp.AssayType[0] != Well.Type_NotUsed) || (w_tmp.AssayType[1] != Well.Type_NotUsed))
                    SetupNonEmptyList.Add(SetupList[index]);
            }
            for (int index = 0; index < SetupNonEmptyList.Count; index++)
            {
                Well w_tmp = (Well)SetupNonEmptyList[index];
                int tmp = Well.ConvertToInt(w_tmp.FixedLabel);
                // The mini-plate panel uses the same column and row positions as the plate grid.
                p = ConvertToRowColumn(w_tmp.FixedLabel);
                Object o_tmp1 = qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(p.Y, p.X);
                QSWellInfoCtrl MyCtrl_tmp = (QSWellInfoCtrl)o_tmp1;
                Object o_tmp4 = QSRunTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X);
                MiniWell = (QSMiniWellInfoCtrl)o_tmp4;

                        {
                            // Only the assay type, assay target and experiment fields are copied,
                            // not the whole Well.
                            MiniWell.w.AssayType[0] = w_tmp.AssayType[0];
                            MiniWell.w.AssayTarget[0] = w_tmp.AssayTarget[0];
                            MiniWell.w.AssayType[1] = w_tmp.AssayType[1];
                            MiniWell.w.AssayTarget[1] = w_tmp.AssayTarget[1];

                            MiniWell.w.ExperimentName = w_tmp.ExperimentName;
                            MiniWell.w.ExperimentType = w_tmp.ExperimentType;
                            MiniWell.w.ExperimentForegroundColor = w_tmp.ExperimentForegroundColor;
                            MiniWell.w.ExperimentBackgroundColor = w_tmp.ExperimentBackgroundColor;
                            MiniWell.w.ExperimentComments = w_tmp.ExperimentComments;

                            // Each icon shows only when its source has something to show: the
                            // experiment box needs a non-empty name, and each channel box needs an
                            // assay type other than NotUsed.
                            if (MiniWell.w.ExperimentName == null || MiniWell.w.ExperimentName == "")
                            {
                                MiniWell.ExperimentPictureBox.Visible = false;
                            }
                            else
                            {
                                MiniWell.ExperimentPictureBox.Visible = true;
                            }


                            if (MiniWell.w.AssayType[0] == Well.Type_NotUsed)
                            {
                                MiniWell.FAMPictureBox.Visible = false;
                            }
                            else
                            {
                                MiniWell.FAMPictureBox.Visible = true;
                            }
                            if (MiniWell.w.AssayType[1] == Well.Type_NotUsed)
                            {
                                MiniWell.VICPictureBox.Visible = false;
                            }
                            else
                            {
                                MiniWell.VICPictureBox.Visible = true;
                            }

                            SetTargetTypeImage(MiniWell, "Ch1");
                            SetTargetTypeImage(MiniWell, "Ch2");


                            // Both cached bitmaps are rebuilt here because SetExperimentImage
                            // creates them only while they are null; without this step, a tile
                            // would keep the images of its earlier experiment.
                            MiniWell.SelectedExperimentImage = (Bitmap)Experiment.CreateExperimentBitmap(MiniWell.w.ExperimentType, MiniWell.w.ExperimentForegroundColor, MiniWell.w.ExperimentBackgroundColor, 255);
                            MiniWell.DeselectedExperimentImage = (Bitmap)Experiment.CreateExperimentBitmap(MiniWell.w.ExperimentType, MiniWell.w.ExperimentForegroundColor, MiniWell.w.ExperimentBackgroundColor, 128);
                            // Passing true shows the tile with the bitmap built with 255.
                            SetExperimentImage(MiniWell,true);
                        }
            }
        }

        /// <summary>
        /// Walks the whole 9 × 13 grid, calling deselect on the BorderlessButtonDC headers in row 0
        /// and column 0 and on every well tile, then empties selectedPlateWellList.
        /// </summary>
        public void DeselectAll()
        {
            QSWellInfoCtrl QSWellInfoCtrlTemp = null;
            BorderlessButtonDC BorderlessButtonTemp = null;
            for (int row = 0; row <= 8; row++)
            {
                for (int col = 0; col <= 12; col++)
                {
                    if (row == 0 || col == 0)
                    {
                        BorderlessButtonTemp = (BorderlessButtonDC)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row);
                        BorderlessButtonTemp.deselect();
                    }
                    else
                    {
                        QSWellInfoCtrlTemp = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row);
                        QSWellInfoCtrlTemp.deselect();
                    }
                }
            }
                        
            qsPlateCtrl1.selectedPlateWellList.Clear();
        }

        
        
        /// <summary>
        /// Opens a plate project with an empty name and the flags true and false, then refreshes
        /// the save controls through SetPlateSaveGUI.
        /// </summary>
        private void OpenPlateProjectButton_Click(object sender, EventArgs e)
        {                       
            
            OpenPlateProject("", true, false);
            SetPlateSaveGUI();
        }

        /// <summary>
        /// Searches AnalyzeList in order and returns the first Well whose FixedLabel equals
        /// WellName by string value, or null when none matches.
        /// </summary>
        public Well FindAnalyzeWell(string WellName)
        {
            Well WellFound = null;
            for(int i=0;i<AnalyzeList.Count;i++)
            {
                if(WellName==((Well)AnalyzeList[i]).FixedLabel)
                {
                    WellFound=(Well)AnalyzeList[i];
                    return WellFound;
                }
            }
            return WellFound;
        }
    }
}
