/*
 * Adds experiment images to combo boxes, switches the form into Setup mode, keeps the Setup plate
 * (qsPlateCtrl1) and the Analyze mini plate in step, and builds the concentration, CNV, Ratio and
 * Ratio2 strings shown per well. Both plates are walked as 8 by 12 grids of controls at
 * table-layout columns 1–12 and rows 1–8, with row and column 0 holding header buttons, and cells
 * are paired only by position. Selected-well lists are rebuilt in click order with SelectedPos
 * numbered from 100. Single wells take concentration strings from SPDTree, and merged wells take
 * them from their own Well data. CNV and ratio values are computed only when both channel strings
 * are other than "0", "No Call" and "Blank", and the results are written back into the Well.
 * InitSetup ties these together when leaving Analyze: it resets chart state, refreshes Setup
 * concentrations and copies the Analyze selection into Setup.
 */
#region Using directives

using System;
using System.IO;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using ZenraBex.AmbientContext;

#endregion

namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {

        #region Add Experiment

        /// <summary>
        /// Adds an image item to the combo box and registers the image with the experiment list.
        /// </summary>
        /// <param name="imageComboBox">The combo box that receives the item.</param>
        /// <param name="imageList">The image list the image is added to.</param>
        /// <param name="image">The image of the experiment.</param>
        /// <param name="text">The name of the added item.</param>
        /// <returns>The index of the added item in the combo box.</returns>
        public int AddImageComboItem(ImageCombo imageComboBox, ImageList imageList, Image image, string text)
        {

            // The index is the image count taken before the add, so after Images.Add the new image
            // sits exactly at imageIndex. For example, a list holding 3 images gives index 3,
            // which the item, SetKeyName and the ExperimentList mapping below all reuse.
            int imageIndex = imageList.Images.Count;

            // add image item
            ImageComboItem imageComboItem = new ImageComboItem();
            // Every new item starts unmarked and untagged, with a transparent fore color; only its
            // text and image index differ.
            imageComboItem.ForeColor = Color.Transparent;
            imageComboItem.ImageIndex = imageIndex;
            imageComboItem.Mark = false;
            imageComboItem.Tag = null;
            imageComboItem.Text = text;

            // add new image to list
            imageList.Images.Add(image);

            // add as result combo item
            int imageComboItemIndex = imageComboBox.Items.Add(imageComboItem);

            // note the name of the image
            imageList.Images.SetKeyName(imageIndex, text);

            // add experiments to opened project tab
            ExperimentImageList.Images.Add(image);
            // The same imageIndex also addresses ExperimentImageList and ExperimentList, so those
            // lists must line up with imageList. For imageIndex 0 or 1 the entry at the same index
            // is updated; from 2 upward the entry one lower is updated, so imageIndex 4 updates
            // ExperimentList[3].
            if (imageIndex > 1)
            {
                ExperimentList[imageIndex - 1].Image = image; // -1 since Experiment setups do not have Setup Well.
            }
            else
            {
                ExperimentList[imageIndex].Image = image; // no index adjustment since Setup Wells do not have Experiment.
            }
            // This names the ExperimentImageList entry at imageIndex, which is the just-added
            // image only when that list held as many images as imageList before the call.
            ExperimentImageList.Images.SetKeyName(imageIndex, text);

            // The combo position is returned, which can differ from imageIndex when the combo box
            // and the image list did not hold the same number of entries beforehand.
            return imageComboItemIndex;
        }

        /// <summary>
        /// Builds the item the same way as AddImageComboItem, but changes only the given combo box
        /// and image list, leaving ExperimentImageList and ExperimentList untouched.
        /// </summary>
        public int AddOnlyImageComboItem(ImageCombo imageComboBox, ImageList imageList, Image image, string text)
        {
            // As above, the count taken before the add is the index the new image will occupy.
            int imageIndex = imageList.Images.Count;



            // add image item
            ImageComboItem imageComboItem = new ImageComboItem();
            imageComboItem.ForeColor = Color.Transparent;
            imageComboItem.ImageIndex = imageIndex;
            imageComboItem.Mark = false;
            imageComboItem.Tag = null;
            imageComboItem.Text = text;

            // add new image to list
            imageList.Images.Add(image);

            // add as result combo item
            int imageComboItemIndex = imageComboBox.Items.Add(imageComboItem);

            // note the name of the image
            imageList.Images.SetKeyName(imageIndex, text);


            return imageComboItemIndex;
        }


        /// <summary>
        /// This button and the Apply button both run the same addExperiment(true) path, so a change
        /// there affects both.
        /// </summary>
        private void ExperimentControlTypeAddExperimentButton_Click(object sender, EventArgs e)
        {
            addExperiment(true);
        }

        private void buttonAddExperimentApply_Click(object sender, EventArgs e)
        {
            addExperiment(true);
        }

        #endregion

        #region Setup

        /// <summary>
        /// All of the mode switch, including the Analyze-to-Setup resync, happens inside InitSetup.
        /// </summary>
        private void SetupButton_Click(object sender, EventArgs e)
        {
            InitSetup();
        }

        /// <summary>
        /// Copies the Analyze mini plate's state into the Setup plate: well data, dirty flags and
        /// concentration labels for all 96 wells. It then rebuilds
        /// qsPlateCtrl1.selectedPlateWellList in the order of the Analyze selection list. Both
        /// grids must hold the same well in the same table cell, because cells are matched only by
        /// position.
        /// </summary>
        public void MatchSetupSelectionToAnalyzeSelection()
        {
            int i = 0;
            int j = 0;
            int well = 0;
            QSWellInfoCtrl TempSWCtrl = null;
            QSMiniWellInfoCtrl TempAWCtrl = null;
            Well TempSetupWell = null;

            // Rows 1–8 and columns 1–12 are the wells, and the headers at row and column 0 are
            // skipped in this pass. GetControlFromPosition takes the column first, so j is passed
            // before i.
            for (i = 1; i <= 8; i++)
            {
                for (j = 1; j <= 12; j++)
                {
                    TempSWCtrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i);
                    TempAWCtrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(j, i);
                    // This pass selects a well only if it is selected in Analyze and at least one
                    // channel's assay type is not NotUsed. The deselect-all pass below overrides
                    // this, so the final look comes from the Analyze selection list.
                    if (TempAWCtrl.w.Selected && (TempAWCtrl.w.AssayType[0] != Well.Type_NotUsed || TempAWCtrl.w.AssayType[1] != Well.Type_NotUsed))
                    {
                        TempSWCtrl.select();
                    }
                    else
                    {
                        TempSWCtrl.deselect();
                    }
                    // The Analyze well is copied both into the SetupList entry found by its
                    // FixedLabel and into the Setup control's own well object, keeping both Setup
                    // copies in step.
                    well = Well.ConvertToInt(TempAWCtrl.w.FixedLabel);
                    TempSetupWell = (Well)SetupList[well];
                    TempSetupWell.Copy(TempAWCtrl.w);

                    TempSWCtrl.w.Copy(TempAWCtrl.w);

                    if (TempSWCtrl.dirtySelection != TempAWCtrl.dirtySelection)
                    {
                        TempSWCtrl.dirtySelection = TempAWCtrl.dirtySelection;
                    }
                    if (TempSWCtrl.dirty != TempAWCtrl.dirty)
                    {
                        TempSWCtrl.dirty = TempAWCtrl.dirty;
                    }
                    // Concentration text is recomputed per channel from the freshly copied well.
                    // Each label is then hidden when its text is empty and shown otherwise.
                    SetCorrectConcentrationValue(0, TempSWCtrl);
                    if (TempSWCtrl.LabelFAMConcentration.Text == "")
                    {
                        TempSWCtrl.LabelFAMConcentration.Visible = false;
                    }
                    else
                    {
                        TempSWCtrl.LabelFAMConcentration.Visible = true;
                    }
                    SetCorrectConcentrationValue(1, TempSWCtrl);
                    if (TempSWCtrl.LabelVICConcentration.Text == "")
                    {
                        TempSWCtrl.LabelVICConcentration.Visible = false;
                    }
                    else
                    {
                        TempSWCtrl.LabelVICConcentration.Visible = true;
                    }
                }
            }

            // The selection is rebuilt from scratch: the list is emptied and every cell is
            // deselected, including the row-0 and column-0 header buttons, before wells are
            // re-added from the Analyze list.
            qsPlateCtrl1.selectedPlateWellList.Clear();
            for (i = 0; i <= 8; i++)
            {
                for (j = 0; j <= 12; j++)
                {
                    // Header cells hold BorderlessButtonDC rather than QSWellInfoCtrl and need
                    // their own cast, since casting a header to QSWellInfoCtrl would throw
                    // InvalidCastException.
                    if (j == 0 || i == 0)
                    {
                        BorderlessButtonDC TempSWCtrl2 = (BorderlessButtonDC)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i);
                        TempSWCtrl2.deselect();
                    }
                    else
                    {
                        TempSWCtrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i);
                        TempSWCtrl.deselect();
                    }
                }
            }

            // Walking the Analyze list in order keeps the user's selection order. SelectedPos is
            // 100 plus the list count at insertion, so the first well gets 100 and the second 101.
            // The Contains check keeps each of the 96 wells in the list at most once, so the value
            // stays within a byte.
            for (i = 0; i < QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                TempAWCtrl = QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                Point pnt = TempAWCtrl.position;
                TempSWCtrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(pnt.X, pnt.Y);
                if (TempAWCtrl.w.Selected)
                {
                    if (TempAWCtrl.w.AssayType[0] != Well.Type_NotUsed || TempAWCtrl.w.AssayType[1] != Well.Type_NotUsed)
                    {
                        // If the Setup table selected wells do not contain the one found in the Analyze table, add it in order of appearance.
                        if (qsPlateCtrl1.selectedPlateWellList.Contains(TempSWCtrl) == false)
                        {
                            TempSWCtrl.w.SelectedPos = (byte)(100 + qsPlateCtrl1.selectedPlateWellList.Count);
                            qsPlateCtrl1.selectedPlateWellList.Add(TempSWCtrl);
                            // When the loop ends, lastSelectedControl is the last qualifying well
                            // in the Analyze list.
                            lastSelectedControl = TempSWCtrl;
                            TempSWCtrl.select();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the visual selection of all 96 Setup wells follow each well's Selected flag,
        /// without touching selectedPlateWellList or SelectedPos.
        /// </summary>
        public void SelectSetupWellsBasedOnWellSelectionFlag()
        {
            int i = 0;
            int j = 0;
            QSWellInfoCtrl TempSetupCtrl = null;

            for (i = 1; i <= 8; i++)
            {
                for (j = 1; j <= 12; j++)
                {
                    TempSetupCtrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i);
                    if (TempSetupCtrl.w.Selected)
                    {
                        TempSetupCtrl.select();
                    }
                    else
                    {
                        TempSetupCtrl.deselect();
                    }
                }
            }
        }

        /// <summary>
        /// Removes null entries from selectedPlateWellList; a null or empty list returns at once.
        /// </summary>
        private void CleanUpSelectedPlateWellList()
        {
            QSWellInfoCtrl TempSetupCtrl = null;

            if (qsPlateCtrl1.selectedPlateWellList == null || qsPlateCtrl1.selectedPlateWellList.Count == 0)
            {
                return;
            }

            // Walking backwards keeps the indexes still to be visited valid after RemoveAt. For
            // example, [a, null, b] checks b, removes index 1, then checks a, leaving [a, b].
            int index = qsPlateCtrl1.selectedPlateWellList.Count - 1;
            for (int i = index; i >= 0; i--)
            {
                TempSetupCtrl = qsPlateCtrl1.selectedPlateWellList[i];
                if (TempSetupCtrl == null)
                {
                    qsPlateCtrl1.selectedPlateWellList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Mirrors MatchSetupSelectionToAnalyzeSelection in the other direction. It pushes Setup
        /// well data, sample names and experiment images into the Analyze mini plate, marks Analyze
        /// wells whose selection changed, and rebuilds selectedAnalyzePlateWellList in Setup list
        /// order.
        /// </summary>
        public void MatchAnalyzeSelectionToSetupSelection()
        {
            int i = 0;
            int j = 0;
            QSWellInfoCtrl TempSetupCtrl = null;
            QSMiniWellInfoCtrl TempAnalyzeCtrl = null;
            bool editMade = false;

            for (i = 1; i <= 8; i++)
            {
                for (j = 1; j <= 12; j++)
                {
                    TempSetupCtrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i);
                    TempAnalyzeCtrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(j, i);
                    // editMade is decided before any copying, by comparing the Analyze control's
                    // selected flag and SelectedPos with the Setup well's. It is recomputed for
                    // every cell, so it reflects only the current well.
                    if (TempAnalyzeCtrl.selected != TempSetupCtrl.w.Selected || TempAnalyzeCtrl.w.SelectedPos != TempSetupCtrl.w.SelectedPos)
                    {
                        editMade = true;
                    }
                    else
                    {
                        editMade = false;
                    }
                    // The experiment images below are built from the Analyze well after w.Copy, so
                    // they use the Setup well's experiment type and colours.
                    TempAnalyzeCtrl.selected = TempSetupCtrl.selected;
                    TempAnalyzeCtrl.w.Copy(TempSetupCtrl.w);
                    TempAnalyzeCtrl.SampleName = TempSetupCtrl.SampleName;
                    TempAnalyzeCtrl.FAMSampleName = TempSetupCtrl.FAMSampleName;
                    TempAnalyzeCtrl.VICSampleName = TempSetupCtrl.VICSampleName;
                    // Two bitmaps are built per well: full opacity (255) for the selected look and
                    // 128 for the deselected look.
                    TempAnalyzeCtrl.SelectedExperimentImage = Experiment.CreateExperimentBitmap(TempAnalyzeCtrl.w.ExperimentType, TempAnalyzeCtrl.w.ExperimentForegroundColor, TempAnalyzeCtrl.w.ExperimentBackgroundColor, 255);
                    TempAnalyzeCtrl.DeselectedExperimentImage = Experiment.CreateExperimentBitmap(TempAnalyzeCtrl.w.ExperimentType, TempAnalyzeCtrl.w.ExperimentForegroundColor, TempAnalyzeCtrl.w.ExperimentBackgroundColor, 128);
                    // dirtySelection is only ever raised here, never cleared, so a change marked
                    // earlier stays marked even when this pass finds none.
                    if (editMade && TempAnalyzeCtrl.dirtySelection == false)
                    {
                        TempAnalyzeCtrl.dirtySelection = true;
                    }
                    if (TempAnalyzeCtrl.dirty != TempSetupCtrl.dirty)
                    {
                        TempAnalyzeCtrl.dirty = TempSetupCtrl.dirty;
                    }
                    // The experiment picture is shown only when the copied well has a non-null,
                    // non-empty ExperimentName.
                    if (TempAnalyzeCtrl.w.ExperimentName == null || TempAnalyzeCtrl.w.ExperimentName == "")
                    {
                        TempAnalyzeCtrl.ExperimentPictureBox.Visible = false;
                    }
                    else
                    {
                        TempAnalyzeCtrl.ExperimentPictureBox.Visible = true;
                    }
                }
            }

            // The Analyze list is cleared and nulls are removed from the Setup list first, so the
            // loop below never reads a null control's position.
            QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Clear();
            CleanUpSelectedPlateWellList();
            for (i = 0; i < qsPlateCtrl1.selectedPlateWellList.Count; i++)
            {
                TempSetupCtrl = qsPlateCtrl1.selectedPlateWellList[i];
                Point pnt = TempSetupCtrl.position;
                TempAnalyzeCtrl = (QSMiniWellInfoCtrl)QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(pnt.X, pnt.Y);

                // A FixedLabel mismatch between the paired cells shows a message but does not stop
                // the loop; the Analyze control at that cell is still used.
                if (TempAnalyzeCtrl.w.FixedLabel != TempSetupCtrl.w.FixedLabel)
                {
                    MessageBox.Show(this, "Rows and Columns between Setup Table and Analyze Table do not match!", "Row Column Table Error");
                }
                if (TempSetupCtrl.w.Selected)
                {
                    if (TempSetupCtrl.w.AssayType[0] != Well.Type_NotUsed || TempSetupCtrl.w.AssayType[1] != Well.Type_NotUsed)
                    {
                        // If the Setup table selected wells do not contain the one found in the Analyze table, add it in order of appearance.
                        if (QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Contains(TempAnalyzeCtrl) == false)
                        {
                            // Selected is set explicitly on the Analyze well. SelectedPos runs
                            // 100, 101, ... in Setup list order, and Contains keeps each control
                            // in the list at most once.
                            TempAnalyzeCtrl.w.Selected = true;
                            TempAnalyzeCtrl.w.SelectedPos = (byte)(100 + QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count);
                            QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Add(TempAnalyzeCtrl);
                            QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.lastSelectedAnalyzeControl = TempAnalyzeCtrl;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns one channel's threshold, whether it is automatic, and its data quality; callers
        /// pass 0 for FAM and 1 for VIC.
        /// </summary>
        public void GetThresholdValues(int Channel, out double Threshold, out bool IsAutoThreshold, out double DataQuality, Well w)
        {
            Threshold = 0;
            IsAutoThreshold = false;
            DataQuality = 0;

            // Data quality goes through MathHelper.RoundToSignificantFigures with 3 and is then
            // capped by Math.Min at 99.9, so a raw 150 comes out as 99.9.
            DataQuality = Math.Min(MathHelper.RoundToSignificantFigures(w.DataQuality(Channel), 3), 99.9);

            // Automatic mode uses Threshold when UseSingleWell is set, otherwise
            // MultiWellThreshold, falling back to Threshold through ?? when that is null. Manual
            // mode uses ManualThreshold with the same fallback, and IsAutoThreshold is true only
            // in the automatic branch.
            if (w.UseManualSetting[Channel] == false)
            {
                // Default Threshold
                IsAutoThreshold = true;
                if (w.UseSingleWell[Channel])
                {
                    Threshold = w.Threshold[Channel];
                }
                else
                {
                    Threshold = w.MultiWellThreshold[Channel] ?? w.Threshold[Channel];
                }
            }
            else
            {
                // Manual Threshold
                Threshold = w.ManualThreshold[Channel] ?? w.Threshold[Channel];
            }
        }

        /// <summary>
        /// Returns true only for a Copy Number Variation well whose assay pair fits the channel.
        /// Channel 0 needs Unknown first with Reference or Unknown second; channel 1 needs
        /// Reference first with Unknown second. Any other channel returns false.
        /// </summary>
        public bool ShowCNV(int Channel, Well w)
        {
            if (w.ExperimentType == "Copy Number Variation")
            {
                // Unknowns and Collection Wells: Unknown-Ref with Ref-None | Unknown-Unknown with Ref-None
                if (Channel == 0)
                {
                    if ((w.AssayType[0] == Well.Type_Unknown && w.AssayType[1] == Well.Type_Reference)
                        ||
                        (w.AssayType[0] == Well.Type_Unknown && w.AssayType[1] == Well.Type_Unknown))
                    {
                        return true;
                    }
                }
                // Reference: Ref-Unknown with Unknown-None
                if (Channel == 1)
                {
                    if (w.AssayType[0] == Well.Type_Reference && w.AssayType[1] == Well.Type_Unknown)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the same assay-pair rules as ShowCNV but without the experiment-type check, so
        /// ratios can show for any experiment type.
        /// </summary>
        public bool ShowRatio(int Channel, Well w)
        {
            // Unknowns and Collection Wells: Unknown-Ref with Ref-None | Unknown-Unknown with Ref-None
            if (Channel == 0)
            {
                if ((w.AssayType[0] == Well.Type_Unknown && w.AssayType[1] == Well.Type_Reference)
                    ||
                    (w.AssayType[0] == Well.Type_Unknown && w.AssayType[1] == Well.Type_Unknown))
                {
                    return true;
                }
            }
            // Reference: Ref-Unknown with Unknown-None
            if (Channel == 1)
            {
                if (w.AssayType[0] == Well.Type_Reference && w.AssayType[1] == Well.Type_Unknown)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds combined strings for a multi-well selection; with zero or one selected well every
        /// output stays empty. Each selected well uses the thresholds the charts form reports for
        /// its index i, and IsMergedWell is false, so concentrations come from SPDTree.
        /// </summary>
        public void SetFAMConcVICConcCNVandRatioStringsBasedOnSelectedAnalyzePlateWellList(Well w, double FAMthreshold, double VICthreshold, out string FAMConc, out string VICConc, out string CNV, out string Ratio)
        {
            FAMConc = "";
            VICConc = "";
            CNV = "";
            Ratio = "";
            QSMiniWellInfoCtrl TempAnalyzeCtrl = null;

            if (QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                for (int i = 0; i < QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    TempAnalyzeCtrl = QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                    double fam;
                    double vic;
                    double famConfidence;
                    double vicConfidence;
                    QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out fam, out famConfidence, i);
                    QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out vic, out vicConfidence, i);
                    string FAMConcTemp, VICConcTemp, CNVTemp, RatioTemp, Ratio2Temp;
                    SetFAMConcVICConcCNVandRatioStrings(TempAnalyzeCtrl.w, fam, vic, out FAMConcTemp, out VICConcTemp, out CNVTemp, out RatioTemp, out Ratio2Temp, false);
                    // Precedence: any "No Call" wins, and "Blank" shows only if no "No Call" has
                    // been seen. Numbers are never copied out, so wells giving "12.3", "Blank" and
                    // "4.5" produce FAMConc "Blank".
                    if (FAMConcTemp == "No Call")
                    {
                        FAMConc = FAMConcTemp;
                    }
                    if (VICConcTemp == "No Call")
                    {
                        VICConc = VICConcTemp;
                    }

                    if (FAMConcTemp == "Blank" && FAMConc != "No Call")
                    {
                        FAMConc = FAMConcTemp;
                    }
                    if (VICConcTemp == "Blank" && VICConc != "No Call")
                    {
                        VICConc = VICConcTemp;
                    }

                    // CNV and Ratio are only ever cleared here and never filled, so this method
                    // always returns them empty.
                    if (FAMConcTemp == "No Call" || FAMConcTemp == "Blank" || FAMConcTemp == "" || FAMConcTemp == "0" || VICConcTemp == "No Call" || VICConcTemp == "Blank" || VICConcTemp == "" || VICConcTemp == "0")
                    {
                        Ratio = "";
                        CNV = "";
                    }
                }
            }
        }

        /// <summary>
        /// The FAM and VIC strings are produced first because every CNV, Ratio and Ratio2 branch
        /// requires both to be other than "0", "No Call" and "Blank". Computed values are stored on
        /// w as floats before being formatted by GetCNV, GetRatio and GetRatio2, so the call
        /// changes the well.
        /// </summary>
        public void SetFAMConcVICConcCNVandRatioStrings(Well w, double FAMthreshold, double VICthreshold, out string FAMConc, out string VICConc, out string CNV, out string Ratio,out string Ratio2, bool IsMergedWell = false)
        {

            SetFAMConcString(w, FAMthreshold, out FAMConc, IsMergedWell);
            SetVICConcString(w, VICthreshold, out VICConc, IsMergedWell);
            Ratio = "";
            Ratio2 = "";
            CNV = "";


            // CNV is computed only for Copy Number Variation wells; for other types CNV stays
            // empty while Ratio and Ratio2 below are still computed.
            if (w.ExperimentType == "Copy Number Variation")
            {
                // Reference Experiment Type Well
                if (w.AssayType[0] == Well.Type_Reference
                    &&
                    FAMConc != "0" && FAMConc != "No Call" && FAMConc != "Blank"
                    &&
                    VICConc != "0" && VICConc != "No Call" && VICConc != "Blank")
                {
                    // FAM is in Reference Well and VIC is in Unknown Well
                    double CNVval;
                    double CNVmin;
                    double CNVmax;
                    double CNVmax68;
                    double CNVmin68;
                    // With Reference on channel 0, only an Unknown on channel 1 is calculated; any
                    // other second assay stores and formats zeros. The final argument 0 marks this
                    // Reference-first case, against 1 in the Unknown-first branch.
                    if (w.AssayType[1] == Well.Type_Unknown)
                    {
                        QSAlgorithms.CalculateCopyNumberPerWell(w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out (CNVval), out (CNVmax), out (CNVmin), out (CNVmax68), out (CNVmin68), w.ReferenceCopyNumber, w.TargetCopyNumber, 0);
                    }
                    else
                    {
                        CNVval = 0;
                        CNVmax = 0;
                        CNVmin = 0;
                        CNVmax68 = 0;
                        CNVmin68 = 0;
                    }
                    // The double results are narrowed to float when stored on the well, then
                    // formatted by w.GetCNV.
                    w.CNV = (float)CNVval;
                    w.CNVMax = (float)CNVmax;
                    w.CNVMin = (float)CNVmin;
                    w.CNVMax68 = (float)CNVmax68;
                    w.CNVMin68 = (float)CNVmin68;
                    CNV = w.GetCNV();

                }
                else if (w.AssayType[0] == Well.Type_Unknown
                    &&
                    FAMConc != "0" && FAMConc != "No Call" && FAMConc != "Blank"
                    &&
                    VICConc != "0" && VICConc != "No Call" && VICConc != "Blank")
                {
                    // Unknown Experiment Type Well
                    // FAM is in Unknown Well and VIC could be in Reference Well or Unknown Well
                    double CNVval;
                    double CNVmin;
                    double CNVmax;
                    double CNVmax68;
                    double CNVmin68;
                    // Unknown on channel 0 accepts either Reference or Unknown on channel 1 and
                    // passes 1 as the last argument; any other second assay stores zeros.
                    if (w.AssayType[1] == Well.Type_Reference || w.AssayType[1] == Well.Type_Unknown)
                    {
                        QSAlgorithms.CalculateCopyNumberPerWell(w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out (CNVval), out (CNVmax), out (CNVmin), out (CNVmax68), out (CNVmin68), w.ReferenceCopyNumber, w.TargetCopyNumber, 1);
                    }
                    else
                    {
                        CNVval = 0;
                        CNVmax = 0;
                        CNVmin = 0;
                        CNVmax68 = 0;
                        CNVmin68 = 0;
                    }
                    w.CNV = (float)CNVval;
                    w.CNVMax = (float)CNVmax;
                    w.CNVMin = (float)CNVmin;
                    w.CNVMax68 = (float)CNVmax68;
                    w.CNVMin68 = (float)CNVmin68;
                    CNV = w.GetCNV();
                }
                else
                {
                    // Any other channel-0 assay type, or a concentration string equal to "0", "No
                    // Call" or "Blank", leaves CNV empty.
                    CNV = "";
                }

            }
            //------------------------
            //Ratio starts here

            // Reference Experiment Type Well
            if (w.AssayType[0] == Well.Type_Reference
                &&
                FAMConc != "0" && FAMConc != "No Call" && FAMConc != "Blank"
                &&
                VICConc != "0" && VICConc != "No Call" && VICConc != "Blank")
            {
                // FAM is in Reference Well and VIC is in Unknown Well
                double RatioVal;
                double RatioMin;
                double RatioMax;
                double RatioMax68;
                double RatioMin68;
                // Ratio uses CalculateRatioPerWell with the assay numbers rather than the copy
                // numbers used for CNV, plus the shared QSAlgorithms.InvertRatioCharts setting.
                // The assay-pair and last-argument rules match the CNV branches.
                if (w.AssayType[1] == Well.Type_Unknown)
                {
                    QSAlgorithms.CalculateRatioPerWell(w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out (RatioVal), out (RatioMax), out (RatioMin), out (RatioMax68), out (RatioMin68), QSAlgorithms.InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, 0);
                }
                else
                {
                    RatioVal = 0;
                    RatioMax = 0;
                    RatioMin = 0;
                    RatioMax68 = 0;
                    RatioMin68 = 0;
                }
                // Results go to the w.Ratio fields as floats and are formatted with w.GetRatio.
                w.Ratio = (float)RatioVal;
                w.RatioMax = (float)RatioMax;
                w.RatioMin = (float)RatioMin;
                w.RatioMax68 = (float)RatioMax68;
                w.RatioMin68 = (float)RatioMin68;
                Ratio = w.GetRatio();

            }
            else if (w.AssayType[0] == Well.Type_Unknown
                &&
                FAMConc != "0" && FAMConc != "No Call" && FAMConc != "Blank"
                &&
                VICConc != "0" && VICConc != "No Call" && VICConc != "Blank")
            {
                // Unknown Experiment Type Well
                // FAM is in Unknown Well and VIC could be in Reference Well or Unknown Well
                double RatioVal;
                double RatioMin;
                double RatioMax;
                double RatioMax68;
                double RatioMin68;
                if (w.AssayType[1] == Well.Type_Reference || w.AssayType[1] == Well.Type_Unknown)
                {
                    QSAlgorithms.CalculateRatioPerWell(w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out (RatioVal), out (RatioMax), out (RatioMin), out (RatioMax68), out (RatioMin68), QSAlgorithms.InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, 1);
                }
                else
                {
                    RatioVal = 0;
                    RatioMax = 0;
                    RatioMin = 0;
                    RatioMax68 = 0;
                    RatioMin68 = 0;
                }
                w.Ratio = (float)RatioVal;
                w.RatioMax = (float)RatioMax;
                w.RatioMin = (float)RatioMin;
                w.RatioMax68 = (float)RatioMax68;
                w.RatioMin68 = (float)RatioMin68;
                Ratio = w.GetRatio();
            }
            else
            {
                // Ratio stays empty under the same assay and string conditions that leave CNV
                // empty, but for every experiment type.
                Ratio = "";
            }
            //ratio ends here
            //------------------
            // ratio2 starts here

            // Reference Experiment Type Well
            if (w.AssayType[0] == Well.Type_Reference
                &&
                FAMConc != "0" && FAMConc != "No Call" && FAMConc != "Blank"
                &&
                VICConc != "0" && VICConc != "No Call" && VICConc != "Blank")
            {
                // FAM is in Reference Well and VIC is in Unknown Well
                double RatioVal;
                double RatioMin;
                double RatioMax;
                double RatioMax68;
                double RatioMin68;
                // Ratio2 passes the PosPos, PosNeg, NegPos and NegNeg counts, along with the
                // per-channel positives and negatives, to CalculateFractionalAbundancePerWell. It
                // writes to the separate Ratio2 fields, so Ratio is not overwritten.
                if (w.AssayType[1] == Well.Type_Unknown)
                {
                    QSAlgorithms.CalculateFractionalAbundancePerWell(w.PosPos, w.PosNeg, w.NegPos, w.NegNeg, w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out (RatioVal), out (RatioMax), out (RatioMin), out (RatioMax68), out (RatioMin68), QSAlgorithms.InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, 0);
                }
                else
                {
                    RatioVal = 0;
                    RatioMax = 0;
                    RatioMin = 0;
                    RatioMax68 = 0;
                    RatioMin68 = 0;
                }
                w.Ratio2 = (float)RatioVal;
                w.Ratio2Max = (float)RatioMax;
                w.Ratio2Min = (float)RatioMin;
                w.Ratio2Max68 = (float)RatioMax68;
                w.Ratio2Min68 = (float)RatioMin68;
                Ratio2 = w.GetRatio2();

            }
            else if (w.AssayType[0] == Well.Type_Unknown
                &&
                FAMConc != "0" && FAMConc != "No Call" && FAMConc != "Blank"
                &&
                VICConc != "0" && VICConc != "No Call" && VICConc != "Blank")
            {
                // Unknown Experiment Type Well
                // FAM is in Unknown Well and VIC could be in Reference Well or Unknown Well
                double RatioVal;
                double RatioMin;
                double RatioMax;
                double RatioMax68;
                double RatioMin68;
                if (w.AssayType[1] == Well.Type_Reference || w.AssayType[1] == Well.Type_Unknown)
                {
                    QSAlgorithms.CalculateFractionalAbundancePerWell(w.PosPos, w.PosNeg, w.NegPos, w.NegNeg, w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out (RatioVal), out (RatioMax), out (RatioMin), out (RatioMax68), out (RatioMin68), QSAlgorithms.InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, 1);
                }
                else
                {
                    RatioVal = 0;
                    RatioMax = 0;
                    RatioMin = 0;
                    RatioMax68 = 0;
                    RatioMin68 = 0;
                }
                w.Ratio2 = (float)RatioVal;
                w.Ratio2Max = (float)RatioMax;
                w.Ratio2Min = (float)RatioMin;
                w.Ratio2Max68 = (float)RatioMax68;
                w.Ratio2Min68 = (float)RatioMin68;
                Ratio2 = w.GetRatio2();
            }
            else
            {
                // Ratio2 stays empty under the same conditions as Ratio.
                Ratio2 = "";
            }
            // ratio 2 ends here
        }

        /// <summary>
        /// Builds the channel-0 string for a merged well from the well's own data instead of
        /// SPDTree. The checks run in order: a Blank assay gives "Blank", NotUsed gives "", and a
        /// null Concentration[0] gives "No Call"; after that, the threshold and quality rules
        /// decide.
        /// </summary>
        public void SetFAMConcStringMerged(Well w, double FAMthreshold, out string Conc)
        {
            if (w.AssayType[0] == Well.Type_Blank)
            {
                Conc = "Blank";
                return;
            }
            else
            {
                if (w.AssayType[0] != Well.Type_NotUsed)
                {
                    if (w.Concentration[0] == null)
                    {
                        Conc = "No Call";
                        return;
                    }
                    // Quality is rounded to 3 significant figures and capped at 99.9, as in
                    // GetThresholdValues, before being compared with 0.85 as a float.
                    float DataQualityRounded = (float)Math.Min(MathHelper.RoundToSignificantFigures(w.DataQuality(0), 3), 99.9);
                    if (w.Concentration[0] != null)
                    {
                        // Without the cluster algorithm or a manual setting, a threshold of
                        // exactly 0 gives "No Call" whatever the quality.
                        if (!w.UseClusterAlgorithm[0] && !w.UseManualSetting[0] && FAMthreshold == 0)
                        {
                            Conc = "No Call";
                            return;
                        }
                        // In automatic mode quality decides: 0.9 gives the formatted concentration
                        // and 0.5 gives "No Call". With a manual setting the concentration is
                        // shown regardless of quality.
                        if (DataQualityRounded >= 0.85f && !w.UseManualSetting[0])
                        {
                            Conc = w.GetConcentration(0);
                        }
                        else if (!w.UseManualSetting[0] && DataQualityRounded < 0.85f)
                        {
                            Conc = "No Call";
                        }
                        else
                        {
                            Conc = w.GetConcentration(0);
                            return;
                        }
                    }
                    else
                    {
                        if (!haveAnalyzedPeakData && !havePeakData)
                        {
                            Conc = "";
                            return;
                        }
                        else if (haveAnalyzedPeakData || havePeakData)
                        {
                            if (w.AssayType[0] != Well.Type_NotUsed)
                            {
                                if (!w.UseClusterAlgorithm[0] && !w.UseManualSetting[0] && FAMthreshold == 0)
                                {
                                    Conc = "No Call";
                                    return;
                                }
                                else if (!w.UseManualSetting[0] && DataQualityRounded < 0.85f)
                                {
                                    Conc = "No Call";
                                }
                                else if (w.UseManualSetting[0] && w.Concentration[0] == null)
                                {
                                    Conc = "No Call";
                                }
                                else
                                {
                                    Conc = "";
                                }
                            }
                            else
                            {
                                Conc = "";
                                return;
                            }
                        }
                        else
                        {
                            Conc = "";
                            return;
                        }
                    }
                }
                else
                {
                    Conc = "";
                    return;
                }
            }
        }

        /// <summary>
        /// Single wells read the preformatted string from the SPDTree entry indexed by the well's
        /// FixedLabel; FAMthreshold is used only on the merged path.
        /// </summary>
        public void SetFAMConcString(Well w, double FAMthreshold, out string Conc, bool IsMergedWell = false)
        {
            if(!IsMergedWell)
            {
                int well = Well.ConvertToInt(w.FixedLabel);
                Conc = SPDTree[well].ConcentrationString(0);
            }
            else
            {
                SetFAMConcStringMerged(w,FAMthreshold,out Conc);
            }
        }

        /// <summary>
        /// Channel-1 counterpart of SetFAMConcStringMerged. It applies the same order of checks to
        /// AssayType[1], Concentration[1], UseClusterAlgorithm[1] and UseManualSetting[1], using
        /// VICthreshold.
        /// </summary>
        public void SetVICConcStringMerged(Well w, double VICthreshold, out string Conc)
        {
            if (w.AssayType[1] == Well.Type_Blank)
            {
                Conc = "Blank";
                return;
            }
            else
            {
                if (w.AssayType[1] != Well.Type_NotUsed)
                {
                    if (w.Concentration[1] == null)
                    {
                        Conc = "No Call";
                        return;
                    }
                    // This uses the same rounding, 99.9 cap and 0.85 cutoff as the FAM path, so
                    // the two channels are judged alike only while these values match.
                    float DataQualityRounded = (float)Math.Min(MathHelper.RoundToSignificantFigures(w.DataQuality(1), 3), 99.9);
                    if (w.Concentration[1] != null)
                    {
                        if (!w.UseClusterAlgorithm[1] && !w.UseManualSetting[1] && VICthreshold == 0)
                        {
                            Conc = "No Call";
                            return;
                        }
                        if (DataQualityRounded >= 0.85f && !w.UseManualSetting[1])
                        {
                            Conc = w.GetConcentration(1);
                        }
                        else if (!w.UseManualSetting[1] && DataQualityRounded < 0.85f)
                        {
                            Conc = "No Call";
                        }
                        else
                        {
                            Conc = w.GetConcentration(1);
                            return;
                        }
                    }
                    else
                    {
                        if (!haveAnalyzedPeakData && !havePeakData)
                        {
                            Conc = "";
                            return;
                        }
                        else if (haveAnalyzedPeakData || havePeakData)
                        {
                            if (w.AssayType[1] != Well.Type_NotUsed)
                            {
                                if (!w.UseClusterAlgorithm[1] && !w.UseManualSetting[1] && VICthreshold == 0)
                                {
                                    Conc = "No Call";
                                    return;
                                }
                                else if (!w.UseManualSetting[1] && DataQualityRounded < 0.85f)
                                {
                                    Conc = "No Call";
                                }
                                else if (w.UseManualSetting[1] && w.Concentration[1] == null)
                                {
                                    Conc = "No Call";
                                }
                                else
                                {
                                    Conc = "";
                                }
                            }
                            else
                            {
                                Conc = "";
                                return;
                            }
                        }
                        else
                        {
                            Conc = "";
                            return;
                        }
                    }
                }
                else
                {
                    Conc = "";
                    return;
                }
            }
        }

        /// <summary>
        /// Mirrors SetFAMConcString for channel 1, reading SPDTree's ConcentrationString(1) for
        /// single wells.
        /// </summary>
        public void SetVICConcString(Well w, double VICthreshold, out string Conc, bool IsMergedWell = false)
        {
            if(!IsMergedWell)
            {
                int well = Well.ConvertToInt(w.FixedLabel);
                Conc = SPDTree[well].ConcentrationString(1);
            }
            else
            {
                SetVICConcStringMerged(w, VICthreshold, out Conc);
            }
        }

        /// <summary>
        /// "No Call" and "Blank" always get regular weight. Any other text is bold, and also italic
        /// when autoPerWellThreshold is false. The size is 11 points times scaleRatioY, for example
        /// 13.2 points at a ratio of 1.2.
        /// </summary>
        public static void SetLabelFont(System.Windows.Forms.Label label, bool autoPerWellThreshold)
        {
            if (autoPerWellThreshold) // default style
            {
                if (label.Text == "No Call" || label.Text == "Blank")
                {
                    label.Font = new Font("Arial Narrow", ((11) * MainForm.scaleRatioY), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                else
                {
                    label.Font = new Font("Arial Narrow", ((11) * MainForm.scaleRatioY), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                }
            }
            else
            {
                if (label.Text == "No Call" || label.Text == "Blank")
                {
                    label.Font = new Font("Arial Narrow", ((11) * MainForm.scaleRatioY), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                else
                {
                    label.Font = new Font("Arial Narrow", ((11) * MainForm.scaleRatioY), FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }

        // Summary: Get the concentration value for this well (based on thresholds).
        public void SetCorrectConcentrationValue(int Channel, QSWellInfoCtrl tempWellCtrl)
        {
            // Both channels' thresholds are fetched so that the switch below can pass whichever
            // one the channel needs.
            double FAMthreshold = 0;
            double VICthreshold = 0;
            bool IsAutoThreshold = true;
            double FAMDataQuality = 0;
            double VICDataQuality = 0;

            GetThresholdValues(0, out FAMthreshold, out IsAutoThreshold, out FAMDataQuality, tempWellCtrl.w);
            GetThresholdValues(1, out VICthreshold, out IsAutoThreshold, out VICDataQuality, tempWellCtrl.w);
            string temp = "";
            int well = Well.ConvertToInt(tempWellCtrl.w.FixedLabel);
            // style is true for an automatic channel, which SetLabelFont renders bold only; a
            // manual channel gets bold italic.
            bool style = !tempWellCtrl.w.UseManualSetting[Channel];
            // Channels other than 0 and 1 return without changing the control.
            switch (Channel)
            {
                default:
                    return;
                case 0:
                    // IsMergedWell is left false, so the value comes from SPDTree and the
                    // threshold passed here does not change it.
                    SetFAMConcString(tempWellCtrl.w, FAMthreshold, out temp);
                    tempWellCtrl.FAMConcentrationValue = temp;
                    SetLabelFont(tempWellCtrl.LabelFAMConcentration, style);
                    return;
                case 1:
                    SetVICConcString(tempWellCtrl.w, VICthreshold, out temp);
                    tempWellCtrl.VICConcentrationValue = temp;
                    SetLabelFont(tempWellCtrl.LabelVICConcentration, style);
                    return;
            }
        }

        /// <summary>
        /// Switches the form into Setup mode. PreviousMode is captured before QSMode changes,
        /// because both the Analyze cleanup and the final resync test it.
        /// </summary>
        public void InitSetup()
        {
            Cursor.Current = Cursors.WaitCursor;
            PreviousMode = QSMode;
            if (PreviousMode == MainForm.AppMode.ANALYZE)
            {
                // When the Update Charts button is visible, the Analyze selection is reverted
                // through UndoSelection before leaving.
                if (QSAnalyzeTableCtrl1.borderlessButtonUpdateCharts.Visible)
                {
                    QSAnalyzeTableCtrl1.UndoSelection();
                }

                if (ManualClusteringCtrlPanel.Visible)
                {
                    ManualClusteringCtrlPanel.Visible = false;
                }

                SetPlateSaveGUI();

            }
            QSMode = AppMode.SETUP;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            IsRunning = false;

            // The uncharted-wells message form is hidden only when the charts form exists and has
            // that message enabled.
            if (QSAnalyzeChartsForm1 != null && QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                QSUnchartedWellsMessageForm1.Hide();

            }

            // The Bitmap(Type, string) constructor loads each image as an embedded resource scoped
            // to the form type's namespace; the Setup button gets its clicked image and the others
            // their unclicked ones.
            var assembly = this.GetType();


            this.AnalyzeButton.Image = new Bitmap(assembly, "Images.AnalyzeUnclicked.png");
            this.SetupButton.Image = new Bitmap(assembly, "Images.SetupClicked.png");
            this.RunButton.Image = new Bitmap(assembly, "Images.RunUnclicked.png");
            this.buttonExit.Image = new Bitmap(assembly, "Images.QSExit.png");

            roundButtonRunStatus.Visible = false;
            richTextBoxClogs.Visible = false;
            SetupButton.Enabled = true;
            // Run is enabled only when an instrument is present, while the other mode and
            // maintenance buttons are enabled unconditionally.
            if (IsInstrumentPresent)
            {
                RunButton.Enabled = true;
            }
            else
            {
                RunButton.Enabled = false;
            }
            AnalyzeButton.Enabled = true;
            borderlessButtonFlush.Enabled = true;
            borderlessButtonMoveToWaste.Enabled = true;
            borderlessButtonPrime.Enabled = true;
            borderlessButtonCalibrate.Enabled = true;
            borderlessButtonCustom.Enabled = true;
            // View Log is enabled only when the project filename's extension equals
            // QLPDefaultExtension, ignoring case; a null or empty filename disables it.
            this.ViewLogButton.Enabled = !string.IsNullOrEmpty(this.PlateProjectFilename) && Path.GetExtension(this.PlateProjectFilename).Equals(QLPDefaultExtension, StringComparison.CurrentCultureIgnoreCase);
            qsPlateCtrl1.tableLayoutPanelPlateLayoutData.Enabled = true;
            panelTopSetup.Enabled = true;

            // Only the Setup panels stay visible; the chart, run and analyze panels are hidden,
            // and Update makes the Setup panel repaint at once.
            panelBottomRightChart.Visible = false;
            qsPlateCtrl1.Visible = qsPlateCtrl1.panelTable.Visible = true;

            panelTopRunChart.Visible = false;
            panelTopRunTable.Visible = false;
            panelTopAnalyzeTable.Visible = false;
            panelTopAnalyzeTreeListView.Visible = false;
            panelTopAnalyzeTable.Visible = false;
            panelTopSetup.Visible = true;
            panelTopSetup.Update();
            // Returning from Analyze resets chart state to FAM/VIC concentration with no previous
            // chart, marks the chart button selection invalid and sets the Analyze mode to
            // ADVANCED.
            if (PreviousMode == MainForm.AppMode.ANALYZE)
            {
                QSAnalyzeChartType = ChartType.FAM_VIC_CONCENTRATION;
                PreviousChartType = ChartType.NONE;
                bool invalidSelection = true;
                QSAnalyzeChartsForm1.UpdateChartButtonsSelection(invalidSelection);
                QSAnalyzeMode = AnalyzeMode.ADVANCED;

                // Setup concentration values are refreshed both before and after
                // MatchSetupSelectionToAnalyzeSelection, which copies Analyze well data into the
                // Setup wells, so the final values reflect the copied data.
                SetCorrectConcentrationValuesInSetupPlate();
                MatchSetupSelectionToAnalyzeSelection();
                SetCorrectConcentrationValuesInSetupPlate();
                QSAnalyzeChartsForm1.SharedInitialize(false, true);
            }
        }
        #endregion
    }
}
