/*
 * Keeps the 8-by-12 plate layout grid and its mini-plate copies in step with the well models and
 * the experiment list, and fits names into well labels. Each well cell is a QSWellInfoCtrl at grid
 * row 1–8 and column 1–12, holding its model in w; row 0 and column 0 hold BorderlessButtonDC
 * header buttons. The reset methods clear the cells, and ResetTableDisplay also swaps in fresh
 * Well models, copies them to the run-table mini plate and deselects the analyze-table mini plate.
 * The experiment update methods push experiment settings into matching wells, setting dirty and
 * calling PeakDataProcessor.Process when a well moves into or out of Rare Event Detection.
 * PlateChanged and SetPlateDirtyFlag read and reset the dirty flags on both the main grid and the
 * analyze mini plate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using ZenraBex;
using static ZenraBex.MainForm;

namespace ZenraBex
{
    public partial class QSPlateCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Clears every well cell and its existing w model in place, without creating new Well
        /// objects, and resets the icons to image 0 of each image list. It leaves selection, dirty
        /// flags, the mini plates and SaveRawData untouched.
        /// </summary>
        public void ResetTableSetupDisplay()
        {
            QSWellInfoCtrl thisWell = null;
            int row, column;

            // Rows 1–8 and columns 1–12 are the well cells; row 0 and column 0 are header buttons,
            // so starting at 1 keeps the cast to QSWellInfoCtrl valid.
            for (row = 1; row <= 8; row++)
            {
                {
                    for (column = 1; column <= 12; column++)
                    {
                        thisWell = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                        // Stores the cell's own grid coordinates so later code can map the control
                        // back to its row and column.
                        thisWell.position = new Point(column, row);
                        // Clears both the model's name and the displayed name, so the two stay
                        // equal after the reset.
                        thisWell.w.SampleName = thisWell.SampleName = "";
                        thisWell.FAMPictureBox.Image = QSMainForm.FAMTargetImageList.Images[0];
                        thisWell.VICPictureBox.Image = QSMainForm.VICTargetImageList.Images[0];
                        thisWell.PictureBoxExperimentType.Image = QSMainForm.ExperimentImageList.Images[0];
                        // Index 0 of AssayTarget and AssayType is the FAM channel and index 1 the
                        // VIC channel, matching the FAM and VIC sample names cleared beside them.
                        thisWell.w.AssayTarget[0] = thisWell.FAMSampleName = "";
                        thisWell.w.AssayTarget[1] = thisWell.VICSampleName = "";
                        thisWell.w.AssayType[0] = Well.Type_NotUsed;
                        thisWell.w.AssayType[1] = Well.Type_NotUsed;
                        thisWell.ExperimentName = thisWell.w.ExperimentName = "";
                        // The type is reset to Absolute Quantification rather than left empty, the
                        // same default as a new Well in ResetTableDisplay.
                        thisWell.w.ExperimentType = "Absolute Quantification";
                        thisWell.w.ExperimentForegroundColor = Color.Empty;
                        thisWell.w.ExperimentBackgroundColor = Color.Empty;
                        thisWell.w.ExperimentComments = "";
                        // Default copy numbers are 2 for the reference and 1 for the target; an
                        // experiment update later overwrites them for wells that belong to it.
                        thisWell.w.ReferenceCopyNumber = 2f;
                        thisWell.w.TargetCopyNumber = 1f;
                        thisWell.ForeColor = System.Drawing.Color.Black;
                        thisWell.BackColor = System.Drawing.Color.White;
                        thisWell.BorderStyle = BorderStyle.None;
                        thisWell.setLabelForegroundColors(System.Drawing.Color.Black);
                        thisWell.setLabelBackgroundColors(System.Drawing.Color.White);
                        thisWell.LabelFAMConcentration.Text = "";
                        thisWell.LabelVICConcentration.Text = "";
                        thisWell.LabelFAMConcentration.BackColor = System.Drawing.Color.White;
                        thisWell.LabelVICConcentration.BackColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Fully resets the plate: each cell's model is replaced by a new Well, the run-table mini
        /// plate copies those models, and all cells and headers of the main grid and the
        /// analyze-table mini plate are deselected. The loops must run in this order, because the
        /// mini-plate pass copies from the models built in the first pass.
        /// </summary>
        public void ResetTableDisplay()
        {
            QSWellInfoCtrl thisWell = null;
            QSMiniWellInfoCtrl thisMiniWell = null;
            int row, column;
            for (row = 1; row <= 8; row++)

            {

                for (column = 1; column <= 12; column++)

                {

                    thisWell = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);

                    thisWell.position = new Point(column, row);

                    // Image 0 of each image list is the blank icon used for an unassigned well.
                    thisWell.FAMPictureBox.Image = QSMainForm.FAMTargetImageList.Images[0];

                    thisWell.VICPictureBox.Image = QSMainForm.VICTargetImageList.Images[0];

                    thisWell.PictureBoxExperimentType.Image = QSMainForm.ExperimentImageList.Images[0];



                    thisWell.FAMConcentrationValue = "";

                    thisWell.VICConcentrationValue = "";

                    thisWell.ExperimentName = "";

                    thisWell.ForeColor = System.Drawing.Color.Black;

                    thisWell.BackColor = System.Drawing.Color.White;

                    thisWell.BorderStyle = BorderStyle.None;

                    thisWell.setLabelForegroundColors(System.Drawing.Color.Black);

                    thisWell.setLabelBackgroundColors(System.Drawing.Color.White);

                    thisWell.LabelFAMConcentration.Text = "";

                    thisWell.LabelVICConcentration.Text = "";

                    thisWell.LabelFAMConcentration.BackColor = System.Drawing.Color.White;

                    thisWell.LabelVICConcentration.BackColor = System.Drawing.Color.White;

                    // New cells default to saving raw data; SetPlateTypeDisplay later sets this
                    // flag from the plate type.
                    thisWell.SaveRawData = true;

                    thisWell.SampleName = "";

                    thisWell.FAMSampleName = "";

                    thisWell.VICSampleName = "";

                    // A new Well replaces the old model instead of clearing its fields, so
                    // anything still holding the old w keeps the old data. The label comes from
                    // ConvertToString(row, column), and the type starts as "Absolute
                    // Quantification".
                    Well well = new Well(ConvertToString(row, column), null, null, "", null, "", "Absolute Quantification", "", "", true, false, 0, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, 0, 0, 0, 0, 0, true, true, true, true, false, false, false, false, true, false, 2, 1, 1, 1, 20, 1, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, 0, false, false, false, false, 2, "", "", 0.85f, 0, 2147483663, 0);
                    thisWell.w = well;

                }
            }
            thisMiniWell = null;
            for (row = 1; row <= 8; row++)
            {
                for (column = 1; column <= 12; column++)
                {
                    thisWell = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    // This pass uses the mini plate of QSRunTableCtrl1, while the deselect pass
                    // below uses the mini plate of QSAnalyzeTableCtrl1; the two plates are reset
                    // in different ways.
                    thisMiniWell = (QSMiniWellInfoCtrl)QSMainForm.QSRunTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row);
                    thisMiniWell.position = new Point(column, row);
                    // Copies the fresh model built in the first pass into the mini well's own w,
                    // then clears its display fields separately.
                    thisMiniWell.w.Copy(thisWell.w);
                    thisMiniWell.w.SampleName = thisMiniWell.SampleName = "";
                    thisMiniWell.FAMPictureBox.Image = QSMainForm.FAMTargetImageList.Images[0];
                    thisMiniWell.VICPictureBox.Image = QSMainForm.VICTargetImageList.Images[0];
                    thisMiniWell.ExperimentPictureBox.Image = QSMainForm.ExperimentImageList.Images[0];
                    // The experiment icon is hidden on the mini well after the reset.
                    thisMiniWell.ExperimentPictureBox.Visible = false;
                    thisMiniWell.FAMSampleName = "";
                    thisMiniWell.VICSampleName = "";
                    thisMiniWell.FAMConcentrationValue = "";
                    thisMiniWell.VICConcentrationValue = "";
                    thisMiniWell.ExperimentName = "";
                    thisMiniWell.w.ExperimentType = "Absolute Quantification";
                    thisMiniWell.w.ExperimentForegroundColor = Color.Empty;
                    thisMiniWell.w.ExperimentBackgroundColor = Color.Empty;
                    thisMiniWell.w.ExperimentComments = "";
                    thisMiniWell.ForeColor = System.Drawing.Color.Black;
                    thisMiniWell.BackColor = System.Drawing.Color.White;
                    thisMiniWell.BorderStyle = BorderStyle.None;
                    thisMiniWell.setLabelForegroundColors(System.Drawing.Color.Black);
                    thisMiniWell.setLabelBackgroundColors(System.Drawing.Color.White);
                    // Sets SaveRawData on both the mini well and the main cell's new model, which
                    // the Well constructor left as given.
                    thisMiniWell.SaveRawData = thisWell.w.SaveRawData = true;

                }
            }

            // Starting at 0 takes in the header row and column, whose BorderlessButtonDC buttons
            // must also lose their selected state; the well cells also have their dirty flags
            // cleared in the analyze mini plate.
            for (row = 0; row <= 8; row++)

            {

                for (column = 0; column <= 12; column++)

                {

                    // Any cell with row or column 0 is a header button; every other cell is a
                    // well, so the cast is chosen by position.
                    if ((row == 0) || (column == 0))

                    {

                        ((BorderlessButtonDC)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row)).deselect();

                        ((BorderlessButtonDC)QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row)).deselect();

                    }

                    else

                    {

                        ((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row)).deselect();

                        ((QSMiniWellInfoCtrl)QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row)).deselect();

                        ((QSMiniWellInfoCtrl)QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row)).dirty = false;

                        ((QSMiniWellInfoCtrl)QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row)).dirtySelection = false;

                    }

                }

            }

            // Both selection lists are emptied so they match the grids, where every cell was just
            // deselected.
            selectedPlateWellList.Clear();

            QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Clear();

            // Forces an immediate repaint of the layout panel so the cleared cells show before
            // control returns.
            tableLayoutPanelPlateLayoutData.Update();

        }

        /// <summary>
        /// Pushes each experiment's name casing, comments, copy numbers, colors, type and icon into
        /// every well whose model names that experiment, ignoring case. With UpdateAll false only
        /// the experiment named ExperimentName is used; a changed field sets the well's dirty flag.
        /// When ReprocessData is true and a well's type change involves Rare Event Detection, its
        /// peak data is run through PeakDataProcessor.Process again.
        /// </summary>
        public void UpdateWellCtrlWithCorrespondingExperimentInfo(string ExperimentName, bool UpdateAll = true, bool SavingPlateData = false, bool ReprocessData = true)
        {
            QSWellInfoCtrl thisWell = null;
            int row, column, ExperimentNumber, start, end;
            bool reprocessFlag;

            start = 0;
            // By default the range covers every experiment in ExperimentList.
            end = QSMainForm.ExperimentList.Count;

            if (UpdateAll == false)
            {
                // The lookup is exact and case-sensitive, and it stops at the first match. If no
                // name matches, start and end keep their defaults and every experiment is
                // processed.
                for (int index = 0; index < QSMainForm.ExperimentList.Count; index++)
                {
                    if (QSMainForm.ExperimentList[index].Name == ExperimentName)
                    {
                        start = index;
                        end = index + 1;
                        break;
                    }
                }
            }

            for (ExperimentNumber = start; ExperimentNumber < end; ExperimentNumber++)
            {
                // The flag is reset once per experiment, not per well, so once one well sets it,
                // every later matching well in the same experiment is reprocessed too.
                reprocessFlag = false;

                for (row = 1; row <= 8; row++)
                {
                    for (column = 1; column <= 12; column++)
                    {
                        thisWell = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                        // Matching ignores case, so a well saved as "exp1" still belongs to
                        // experiment "Exp1".
                        if (string.Equals(thisWell.w.ExperimentName, QSMainForm.ExperimentList[ExperimentNumber].Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // When the names differ only in case, the well takes the list's
                            // spelling, and its label is fitted again with IncrementMode.NONE,
                            // which adds no suffix.
                            if (thisWell.w.ExperimentName != QSMainForm.ExperimentList[ExperimentNumber].Name)
                            {
                                thisWell.w.ExperimentName = QSMainForm.ExperimentList[ExperimentNumber].Name;
                                thisWell.ExperimentName = adjustExperimentNameForDisplay(thisWell.LabelExperimentName, thisWell.w.ExperimentName, thisWell.w.FixedLabel, MainForm.IncrementMode.NONE);
                                thisWell.dirty = true;
                            }
                            if (thisWell.w.ExperimentComments != QSMainForm.ExperimentList[ExperimentNumber].Comments)
                            {
                                thisWell.w.ExperimentComments = QSMainForm.ExperimentList[ExperimentNumber].Comments;
                                thisWell.dirty = true;
                            }
                            if (thisWell.w.ReferenceCopyNumber != QSMainForm.ExperimentList[ExperimentNumber].ReferenceCopyNumber)
                            {
                                thisWell.w.ReferenceCopyNumber = QSMainForm.ExperimentList[ExperimentNumber].ReferenceCopyNumber;
                                thisWell.dirty = true;
                            }

                            if (thisWell.w.TargetCopyNumber != QSMainForm.ExperimentList[ExperimentNumber].TargetCopyNumber)
                            {
                                thisWell.w.TargetCopyNumber = QSMainForm.ExperimentList[ExperimentNumber].TargetCopyNumber;
                                thisWell.dirty = true;
                            }
                            if (thisWell.w.ExperimentForegroundColor != QSMainForm.ExperimentList[ExperimentNumber].ForegroundColor)
                            {
                                thisWell.w.ExperimentForegroundColor = QSMainForm.ExperimentList[ExperimentNumber].ForegroundColor;
                                thisWell.dirty = true;
                            }
                            if (thisWell.w.ExperimentBackgroundColor != QSMainForm.ExperimentList[ExperimentNumber].BackgroundColor)
                            {
                                thisWell.w.ExperimentBackgroundColor = QSMainForm.ExperimentList[ExperimentNumber].BackgroundColor;
                                thisWell.dirty = true;
                            }
                            // The experiment enum maps to the well's type strings:
                            // AbsoluteQuantitation to "Absolute Quantification",
                            // CopyNumberVariation to "Copy Number Variation", Ratio to
                            // "Percentage", RareEventDetection to "Rare Event Detection".
                            if ((QSMainForm.ExperimentList[ExperimentNumber].Type == Experiment.ExperimentType.AbsoluteQuantitation) && (thisWell.w.ExperimentType != "Absolute Quantification"))
                            {
                                // Leaving Rare Event Detection needs reprocessing just as entering
                                // it does; changes between the other three types keep the existing
                                // results.
                                if (thisWell.w.ExperimentType == "Rare Event Detection")
                                {
                                    reprocessFlag = true;
                                }
                                thisWell.w.ExperimentType = "Absolute Quantification";
                                thisWell.dirty = true;
                            }
                            if ((QSMainForm.ExperimentList[ExperimentNumber].Type == Experiment.ExperimentType.CopyNumberVariation) && (thisWell.w.ExperimentType != "Copy Number Variation"))
                            {
                                if (thisWell.w.ExperimentType == "Rare Event Detection")
                                {
                                    reprocessFlag = true;
                                }
                                thisWell.w.ExperimentType = "Copy Number Variation";
                                thisWell.dirty = true;
                            }
                            if ((QSMainForm.ExperimentList[ExperimentNumber].Type == Experiment.ExperimentType.Ratio) && (thisWell.w.ExperimentType != "Percentage"))
                            {
                                if (thisWell.w.ExperimentType == "Rare Event Detection")
                                {
                                    reprocessFlag = true;
                                }
                                thisWell.w.ExperimentType = "Percentage";
                                thisWell.dirty = true;
                            }
                            if ((QSMainForm.ExperimentList[ExperimentNumber].Type == Experiment.ExperimentType.RareEventDetection) && (thisWell.w.ExperimentType != "Rare Event Detection"))
                            {
                                reprocessFlag = true;
                                thisWell.w.ExperimentType = "Rare Event Detection";
                                thisWell.dirty = true;
                            }
                            // The icon is always assigned but does not mark the well dirty, so an
                            // icon change alone does not count as a plate change.
                            thisWell.PictureBoxExperimentType.Image = QSMainForm.ExperimentList[ExperimentNumber].Image;

                            if (ReprocessData == true)
                            {
                                if (reprocessFlag == true)
                                {
                                    // The well's fixed label gives the index shared by
                                    // PeakDataSet, EventGatingFlagsSet and EventClusterCallsSet.
                                    int wellNumber = Well.ConvertToInt(thisWell.w.FixedLabel);
                                    // Wells with no peak data are skipped, so a type change on an
                                    // empty well only updates the model.
                                    if ((QSMainForm.PeakDataSet[wellNumber] != null) && ((QSMainForm.PeakDataSet[wellNumber].Length) >= 0))
                                    {
                                        // The gating flags and cluster calls are passed by ref, so
                                        // Process can write new arrays back into the shared
                                        // per-well sets. The compensation matrix, gating mask,
                                        // excluded mask and droplet volume are all looked up for
                                        // this well's model.
                                        PeakDataProcessor.Process(
                                            QSMainForm.PeakDataSet[wellNumber],
                                            ref QSMainForm.EventGatingFlagsSet[wellNumber],
                                            ref QSMainForm.EventClusterCallsSet[wellNumber],
                                            thisWell.w,
                                            QSMainForm.SetupList,
                                            QSMainForm.CompensationMatrix(thisWell.w),
                                            MainForm.SPDTree,
                                            (GatingMask)QSMainForm.GatingMask(thisWell.w),
                                            QSMainForm.DisplayExcludedMask(thisWell.w),
                                            QSMainForm.labSettings,
                                            QSMainForm.DropletVolume(thisWell.w),
                                            true,
                                            true
                                        );
                                    }
                                }
                            }

                            // Repaints the cell so the new icon and label appear at once.
                            thisWell.Update();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Applies the settings entered in QSAddExperimentForm1 to the experiment whose name
        /// matches its name box, then pushes them into every well whose experiment name matches
        /// exactly. It also refreshes the well editor's experiment combo box unless SavingPlateData
        /// is true, and reprocesses peak data as in UpdateWellCtrlWithCorrespondingExperimentInfo.
        /// </summary>
        public void UpdateWellCtrlWithExperimentInfo(bool SavingPlateData = false, bool ReprocessData = true)
        {
            // If no radio button is checked, the type stays Absolute Quantification.
            Experiment.ExperimentType ExperimentType = Experiment.ExperimentType.AbsoluteQuantitation;

            if (QSMainForm.QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked)
            {
                ExperimentType = Experiment.ExperimentType.AbsoluteQuantitation;
            }
            else if (QSMainForm.QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked)
            {
                ExperimentType = Experiment.ExperimentType.CopyNumberVariation;
            }
            else if (QSMainForm.QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked)
            {
                ExperimentType = Experiment.ExperimentType.RareEventDetection;
            }
            else if (QSMainForm.QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked)
            {
                ExperimentType = Experiment.ExperimentType.Ratio;
            }
            QSWellInfoCtrl thisWell = null;
            for (int experimentNumber = 0; experimentNumber < QSMainForm.ExperimentList.Count; experimentNumber++)
            {
                // The name is looked up in ExperimentNameList but the index is used in
                // ExperimentList, so the two lists must share their order.
                if (string.Equals(QSMainForm.QSAddExperimentForm1.experimentNameControlRichTextBox().Text, QSMainForm.ExperimentNameList[experimentNumber], StringComparison.CurrentCultureIgnoreCase))
                {
                    // Experiment 0 is never edited here; a match on it returns with no changes
                    // made.
                    if (experimentNumber == 0) return;
                    QSMainForm.ExperimentList[experimentNumber].Type = ExperimentType;
                    QSMainForm.ExperimentList[experimentNumber].Image = QSMainForm.QSAddExperimentForm1.PictureBoxExperimentType.Image;

                    if (experimentNumber >= 1)
                    {
                        // For experiments from index 1 up, the image list slot is one ahead of the
                        // experiment index, so experiment 1 writes image slot 2.
                        QSMainForm.ExperimentImageList.Images[experimentNumber + 1] = QSMainForm.QSAddExperimentForm1.PictureBoxExperimentType.Image;
                    }
                    else
                    {
                        QSMainForm.ExperimentImageList.Images[experimentNumber] = QSMainForm.QSAddExperimentForm1.PictureBoxExperimentType.Image;
                    }

                    QSMainForm.ExperimentList[experimentNumber].Image = QSMainForm.QSAddExperimentForm1.PictureBoxExperimentType.Image;
                    QSMainForm.ExperimentList[experimentNumber].Comments = QSMainForm.QSAddExperimentForm1.RichTextBoxComments().Text;
                    string ReferenceCopyNumberText = QSMainForm.QSAddExperimentForm1.richTextBoxReferenceCopyNumber.Text;
                    string TargetCopyNumberText = QSMainForm.QSAddExperimentForm1.richTextBoxTargetCopyNumber.Text;
                    uint ReferenceCopyNumberUint;

                    // Copy numbers are read as unsigned integers. An empty box or text that does
                    // not parse, such as "-1" or "2.5", keeps the old value, while "3" becomes 3f.
                    if (ReferenceCopyNumberText != "")
                    {
                        if (uint.TryParse(ReferenceCopyNumberText, out ReferenceCopyNumberUint))
                        {
                            QSMainForm.ExperimentList[experimentNumber].ReferenceCopyNumber = (float)ReferenceCopyNumberUint;
                        }
                    }
                    uint TargetCopyNumberUint;
                    if (TargetCopyNumberText != "")
                    {
                        if (uint.TryParse(TargetCopyNumberText, out TargetCopyNumberUint))
                        {
                            QSMainForm.ExperimentList[experimentNumber].TargetCopyNumber = (float)TargetCopyNumberUint;
                        }
                    }
                    QSMainForm.ExperimentList[experimentNumber].ForegroundColor = QSMainForm.QSAddExperimentForm1.ButtonExperiment.ForeColor;
                    QSMainForm.ExperimentList[experimentNumber].BackgroundColor = QSMainForm.QSAddExperimentForm1.ButtonExperiment.BackColor;
                    // While plate data is being saved the combo box is left alone; otherwise its
                    // entry is edited in place and selected.
                    if (SavingPlateData == false)
                    {
                        int index = QSMainForm.EditImageComboItem(QSMainForm.QSWellEditorForm1.ComboBoxExperiments(), QSMainForm.QSWellEditorForm1.ComboBoxExperiments().imageList, QSMainForm.ExperimentList[experimentNumber].Image, QSMainForm.QSAddExperimentForm1.experimentNameControlRichTextBox().Text);
                        QSMainForm.QSWellEditorForm1.ComboBoxExperiments().SelectedIndex = index;
                        QSMainForm.QSWellEditorForm1.ComboBoxExperiments().Invalidate();
                        QSMainForm.QSWellEditorForm1.ComboBoxExperiments().Update();
                    }
                    // The editor's preview icon is updated only for an experiment with a non-empty
                    // name, but the preview is repainted either way.
                    if (QSMainForm.ExperimentList[experimentNumber].Name != "")
                    {
                        QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.PictureBoxExperimentType.Image = QSMainForm.ExperimentList[experimentNumber].Image;
                    }
                    QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.Update();

                    // Declared once per matched experiment, so the same carry-over across wells
                    // applies here.
                    bool reprocessFlag = false;
                    for (int row = 1; row <= 8; row++)
                    {
                        for (int column = 1; column <= 12; column++)
                        {
                            thisWell = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                            // Unlike UpdateWellCtrlWithCorrespondingExperimentInfo, this match is
                            // case-sensitive, so a well whose name differs only in case is not
                            // updated.
                            if (thisWell.w.ExperimentName == QSMainForm.ExperimentList[experimentNumber].Name)
                            {
                                if (thisWell.w.ExperimentComments != QSMainForm.ExperimentList[experimentNumber].Comments)
                                {
                                    thisWell.w.ExperimentComments = QSMainForm.ExperimentList[experimentNumber].Comments;
                                    thisWell.dirty = true;
                                }
                                if (thisWell.w.ReferenceCopyNumber != QSMainForm.ExperimentList[experimentNumber].ReferenceCopyNumber)
                                {
                                    thisWell.w.ReferenceCopyNumber = QSMainForm.ExperimentList[experimentNumber].ReferenceCopyNumber;
                                    thisWell.dirty = true;
                                }

                                if (thisWell.w.TargetCopyNumber != QSMainForm.ExperimentList[experimentNumber].TargetCopyNumber)
                                {
                                    thisWell.w.TargetCopyNumber = QSMainForm.ExperimentList[experimentNumber].TargetCopyNumber;
                                    thisWell.dirty = true;
                                }
                                if (thisWell.w.ExperimentForegroundColor != QSMainForm.ExperimentList[experimentNumber].ForegroundColor)
                                {
                                    thisWell.w.ExperimentForegroundColor = QSMainForm.ExperimentList[experimentNumber].ForegroundColor;
                                    thisWell.dirty = true;
                                }
                                if (thisWell.w.ExperimentBackgroundColor != QSMainForm.ExperimentList[experimentNumber].BackgroundColor)
                                {
                                    thisWell.w.ExperimentBackgroundColor = QSMainForm.ExperimentList[experimentNumber].BackgroundColor;
                                    thisWell.dirty = true;
                                }
                                if ((QSMainForm.ExperimentList[experimentNumber].Type == Experiment.ExperimentType.AbsoluteQuantitation) && (thisWell.w.ExperimentType != "Absolute Quantification"))
                                {
                                    if (thisWell.w.ExperimentType == "Rare Event Detection")
                                    {
                                        reprocessFlag = true;
                                    }
                                    thisWell.w.ExperimentType = "Absolute Quantification";
                                    thisWell.dirty = true;
                                }
                                if ((QSMainForm.ExperimentList[experimentNumber].Type == Experiment.ExperimentType.CopyNumberVariation) && (thisWell.w.ExperimentType != "Copy Number Variation"))
                                {
                                    if (thisWell.w.ExperimentType == "Rare Event Detection")
                                    {
                                        reprocessFlag = true;
                                    }
                                    thisWell.w.ExperimentType = "Copy Number Variation";
                                    thisWell.dirty = true;
                                }
                                if ((QSMainForm.ExperimentList[experimentNumber].Type == Experiment.ExperimentType.RareEventDetection) && (thisWell.w.ExperimentType != "Rare Event Detection"))
                                {
                                    reprocessFlag = true;
                                    thisWell.w.ExperimentType = "Rare Event Detection";
                                    thisWell.dirty = true;
                                }
                                if ((QSMainForm.ExperimentList[experimentNumber].Type == Experiment.ExperimentType.Ratio) && (thisWell.w.ExperimentType != "Percentage"))
                                {
                                    if (thisWell.w.ExperimentType == "Rare Event Detection")
                                    {
                                        reprocessFlag = true;
                                    }
                                    thisWell.w.ExperimentType = "Percentage";
                                    thisWell.dirty = true;
                                }
                                thisWell.PictureBoxExperimentType.Image = QSMainForm.ExperimentList[experimentNumber].Image;

                                if (ReprocessData == true)
                                {
                                    if (reprocessFlag == true)
                                    {
                                        int wellNumber = Well.ConvertToInt(thisWell.w.FixedLabel);
                                        if ((QSMainForm.PeakDataSet[wellNumber] != null) && ((QSMainForm.PeakDataSet[wellNumber].Length) >= 0))
                                        {
                                            PeakDataProcessor.Process(
                                                QSMainForm.PeakDataSet[wellNumber],
                                                ref QSMainForm.EventGatingFlagsSet[wellNumber],
                                                ref QSMainForm.EventClusterCallsSet[wellNumber],
                                                thisWell.w,
                                                QSMainForm.SetupList,
                                                QSMainForm.CompensationMatrix(thisWell.w),
                                                MainForm.SPDTree,
                                                (GatingMask)QSMainForm.GatingMask(thisWell.w),
                                                QSMainForm.DisplayExcludedMask(thisWell.w),
                                                QSMainForm.labSettings,
                                                QSMainForm.DropletVolume(thisWell.w),
                                                true,
                                                true
                                            );
                                        }
                                    }
                                }

                                // Repaints the cell after its model and icon change.
                                thisWell.Update();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the label text name+incrementString, cut to fit the label's parent width less
        /// ParentWidthOffset, by putting "..." before the increment part. OriginalOffset is the
        /// number of characters that "..." plus the increment take up, so the cut keeps the suffix
        /// whole. It also sets the label height to the measured text height.
        /// </summary>
        public static void GetNameReturnString(Label ctrl, string name, string incrementString, MainForm.IncrementMode mode, int OriginalOffset, out string TextString, int ParentWidthOffset)
        {
            string CheckString;
            string TextPreString = name + incrementString;
            TextString = name + incrementString;
            int offset = OriginalOffset;
            Size textSize = new Size(ctrl.Width, int.MaxValue);
            textSize = TextRenderer.MeasureText(TextString, ctrl.Font);
            ctrl.Height = textSize.Height;
            // ParentWidthOffset pixels of the parent's width are held back, so the text has less
            // room than the full parent.
            int ParentWidth = ctrl.Parent.Width - ParentWidthOffset;
            // Drops one trailing character at a time until the text fits, which gives the number
            // of characters the width can hold.
            while ((textSize.Width > ParentWidth) && (TextString.Length >= 1))
            {
                TextString = TextString.Substring(0, TextString.Length - 1);
                textSize = TextRenderer.MeasureText(TextString, ctrl.Font);
            }
            // Only text that had to be cut gets an ellipsis; text that fits is returned unchanged.
            if (TextString.Length < TextPreString.Length)
            {
                if (TextString.Length >= OriginalOffset)
                {
                    // Example: name "SampleAlpha" with "A01" and offset 6. If 10 characters fit,
                    // "SampleAlph" becomes "Samp" + "..." + "A01" = "Samp...A01", the same length
                    // as the fitted text.
                    TextString = TextPreString.Substring(0, TextString.Length - OriginalOffset) + "..." + incrementString;
                }
                else
                {
                    // When fewer characters fit than the ellipsis and suffix need, the name part
                    // is dropped and only "..." and the suffix remain.
                    TextString = "..." + incrementString;
                }
                offset = OriginalOffset;
                CheckString = TextPreString.Substring(0, TextString.Length - offset) + "..." + incrementString;
                textSize = TextRenderer.MeasureText(CheckString, ctrl.Font);
                // Since "..." may be narrower than the characters it replaces, the loop lowers the
                // offset to bring back one name character at a time while the text still fits. It
                // stops once the whole original text would be used.
                while ((textSize.Width < ParentWidth) && (TextString.Length - offset < TextPreString.Length))
                {
                    offset--;
                    CheckString = TextPreString.Substring(0, TextString.Length - offset) + "..." + incrementString;
                    textSize = TextRenderer.MeasureText(CheckString, ctrl.Font);
                    // After an overflow the last step is undone, and setting the width to
                    // ParentWidth ends the loop with the last string that fit.
                    if (textSize.Width > ParentWidth)
                    {
                        offset++;
                        CheckString = TextPreString.Substring(0, TextString.Length - offset) + "..." + incrementString;
                        textSize.Width = ParentWidth;
                    }
                }
                TextString = CheckString;
            }
        }

        /// <summary>
        /// Measures the label against its parent and returns the text to show, chosen by mode. WELL
        /// appends the well label with offset 6, COUNTER appends a two-digit counter with offset 5,
        /// and any other mode appends nothing with offset 3.
        /// </summary>
        public static string adjustTextForDisplay(Label ctrl, string name, string well, MainForm.IncrementMode mode, int ParentWidthOffset)
        {
            string TextString = name;
            Font textFont = ctrl.Font;
            // AutoSize is turned off before reading the parent width, then back on, and the label
            // width is set to its preferred width for the current text.
            ctrl.AutoSize = false;
            int totalWidth = ctrl.Parent.Width;
            ctrl.AutoSize = true;
            ctrl.Width = ctrl.PreferredWidth;
            // The Graphics object serves only as a check that the label can draw; if it is null,
            // the name is returned as given.
            Graphics g = ctrl.CreateGraphics();
            if (g != null)
            {
                if (mode == MainForm.IncrementMode.WELL)
                {
                    // A name that already ends with its three-character well label has that label
                    // stripped, so it is not added twice: "DNA-A01" with "A01" becomes "DNA-" and
                    // is shown again as "DNA-A01" or cut to fit.
                    if ((name.Length >= well.Length) && (name.Substring(name.Length - 3, 3) == well))
                    {
                        name = name.Substring(0, name.Length - 3);
                    }
                    GetNameReturnString(ctrl, name, well, mode, 6, out TextString, ParentWidthOffset);
                }
                else if (mode == MainForm.IncrementMode.COUNTER)
                {
                    // The well label is turned into its number with two digits, so a result of 7
                    // from ConvertToInt gives "07". A matching trailing pair is stripped from the
                    // name as in WELL mode.
                    well = MainForm.ConvertToInt(well).ToString("D2");
                    if ((name.Length >= well.Length) && (name.Substring(name.Length - 2, 2) == well))
                    {
                        name = name.Substring(0, name.Length - 2);
                    }
                    GetNameReturnString(ctrl, name, well, mode, 5, out TextString, ParentWidthOffset);
                }
                else
                {
                    GetNameReturnString(ctrl, name, "", mode, 3, out TextString, ParentWidthOffset);
                }
            }
            // The Graphics object is disposed after the null check, so no device context stays
            // open.
            g?.Dispose();
            return TextString;
        }

        /// <summary>
        /// Strips a trailing well label from a sample name: "Std1B02" with "B02" gives "Std1". A
        /// name shorter than the label, or one that does not end with it, is returned as given.
        /// </summary>
        public static string CheckSampleName(string SampleName, string WellName)
        {
            if (SampleName.Length >= WellName.Length)
            {
                if (SampleName.Substring(SampleName.Length - WellName.Length, WellName.Length) == WellName)
                {
                    return SampleName.Substring(0, SampleName.Length - WellName.Length);
                }
                else
                {
                    return SampleName;
                }
            }
            else
            {
                return SampleName;
            }
        }

        /// <summary>
        /// Sample names use the parent's full width, with no pixels held back.
        /// </summary>
        public static string adjustSampleNameForDisplay(Label ctrl, string name, string well, MainForm.IncrementMode mode)
        {
            return (adjustTextForDisplay(ctrl, name, well, mode, 0));
        }

        /// <summary>
        /// Experiment names hold back 15 pixels of the parent width, the same as assay names.
        /// </summary>
        public static string adjustExperimentNameForDisplay(Label ctrl, string name, string well, MainForm.IncrementMode mode)
        {
            return (adjustTextForDisplay(ctrl, name, well, mode, 15));
        }

        public static string adjustAssayNameForDisplay(Label ctrl, string name, string well, MainForm.IncrementMode mode)
        {
            return (adjustTextForDisplay(ctrl, name, well, mode, 15));
        }

        /// <summary>
        /// Reports whether any well on the main grid or the analyze mini plate has unsaved changes,
        /// and in plateSelectionChanged whether any selection changed. It returns true at the first
        /// dirty well, so plateSelectionChanged covers only the wells checked before that point.
        /// </summary>
        public bool PlateChanged(out bool plateSelectionChanged)
        {
            plateSelectionChanged = false;
            QSWellInfoCtrl thisWell = null;
            QSMiniWellInfoCtrl thisMiniWell = null;
            for (int row = 1; row <= 8; row++)
            {
                for (int column = 1; column <= 12; column++)
                {

                    thisWell = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    if (thisWell.dirtySelection == true)
                    {
                        plateSelectionChanged = true;
                    }
                    if (thisWell.dirty == true)
                    {
                        // The scan stops here, so a selection change in a later well is not
                        // reported when a dirty well comes first.
                        return (true);
                    }
                    thisMiniWell = (QSMiniWellInfoCtrl)QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row);
                    if (thisMiniWell.dirtySelection == true)
                    {
                        plateSelectionChanged = true;
                    }
                    if (thisMiniWell.dirty == true)
                    {
                        return (true);
                    }
                }
            }
            return (false);
        }

        /// <summary>
        /// Sets each well cell's SaveRawData from the plate type: PROCESSED turns it off and RAW
        /// turns it on. Any other plate type leaves the flags as they are, and the mini plates are
        /// not touched.
        /// </summary>
        public void SetPlateTypeDisplay()
        {
            QSWellInfoCtrl thisWell = null;
            for (int row = 1; row <= 8; row++)
            {
                for (int column = 1; column <= 12; column++)
                {
                    thisWell = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    if (QSMainForm.QSPlateType == PlateType.PROCESSED)
                    {
                        thisWell.SaveRawData = false;
                    }
                    else if (QSMainForm.QSPlateType == PlateType.RAW)
                    {
                        thisWell.SaveRawData = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets dirty and dirtySelection to the same value on every well of the main grid and the
        /// analyze mini plate. Called without an argument it clears them, which makes PlateChanged
        /// return false with no selection change.
        /// </summary>
        public void SetPlateDirtyFlag(bool dirty = false)
        {
            QSWellInfoCtrl thisWell = null;
            QSMiniWellInfoCtrl thisMiniWell = null;
            for (int row = 1; row <= 8; row++)
            {
                for (int column = 1; column <= 12; column++)
                {

                    thisWell = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    thisWell.dirty = dirty;
                    thisWell.dirtySelection = dirty;
                    thisMiniWell = (QSMiniWellInfoCtrl)QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row);
                    thisMiniWell.dirty = dirty;
                    thisMiniWell.dirtySelection = dirty;
                };
            };
        }
    }
}
