/*
 * Writes the editor's settings into the selected plate wells and keeps the editor's checkboxes,
 * combo boxes, text boxes and its own well control, qsWellInfoCtrl1, consistent with each other.
 * OK, Apply and Cancel work on state owned by the main form: lastSelectedControl and the
 * selectedPlateWellList of qsPlateCtrl1. ApplyOrOK adds the last selected well to that list when
 * needed, calls fillInWellInfo, and, when a reprocess flag is set, recomputes and recolors the
 * concentration labels of every listed well. The remaining handlers refresh qsWellInfoCtrl1
 * through fillInWellInfoForControl and SetQSWellInfoCtrl. Two flags control the nested events
 * these handlers raise: SkipUpdate suppresses refreshes while a handler sets a control itself, and
 * changeAllSelections stops the select-all box from pushing its state onto every option box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Editor for the settings of the selected wells: well types, sample name, target names,
    /// experiment and supermix.
    /// </summary>
    public partial class QSWellEditorForm : Form
    {
        #region Methods

        /// <summary>
        /// Sets the target type image.
        /// </summary>
        /// <param name="ctrl">PlateLayout control.</param>
        /// <param name="Dye">Dye.</param>
        public void SetTargetTypeImage(QSWellInfoCtrl ctrl, string Dye)
        {
            // Only the channel names Ch1 and Ch2 do anything; any other value leaves both pictures
            // as they are. Ch1 reads the first assay type and sets the FAM picture.
            if (Dye == "Ch1")
            {
                // Each assay type has a fixed slot in the image list: NotUsed 0, Unknown 1,
                // Reference 2, PositiveControl 3, NegativeControl 4, Blank 5, NTC 6. For example,
                // a PositiveControl well gets Images[3]. A type that matches none of these leaves
                // the current image in place.
                if (ctrl.w.AssayType[0] == Well.Type_Reference)
                {
                    ctrl.FAMPictureBox.Image = this.FAMTargetImageList.Images[2];
                }
                else if (ctrl.w.AssayType[0] == Well.Type_Blank)
                {
                    ctrl.FAMPictureBox.Image = this.FAMTargetImageList.Images[5];
                }
                else if (ctrl.w.AssayType[0] == Well.Type_Unknown)
                {
                    ctrl.FAMPictureBox.Image = this.FAMTargetImageList.Images[1];
                }
                else if (ctrl.w.AssayType[0] == Well.Type_PositiveControl)
                {
                    ctrl.FAMPictureBox.Image = this.FAMTargetImageList.Images[3];
                }
                else if (ctrl.w.AssayType[0] == Well.Type_NegativeControl)
                {
                    ctrl.FAMPictureBox.Image = this.FAMTargetImageList.Images[4];
                }
                else if (ctrl.w.AssayType[0] == Well.Type_NotUsed)
                {
                    ctrl.FAMPictureBox.Image = this.FAMTargetImageList.Images[0];
                }
                else if (ctrl.w.AssayType[0] == Well.Type_NTC)
                {
                    ctrl.FAMPictureBox.Image = this.FAMTargetImageList.Images[6];
                }
            }
            else if (Dye == "Ch2")
            {
                // The same slot mapping applies to the second assay type and the VIC image list,
                // so both image lists are indexed with identical positions.
                if (ctrl.w.AssayType[1] == Well.Type_Reference)
                {
                    ctrl.VICPictureBox.Image = this.VICTargetImageList.Images[2];
                }
                else if (ctrl.w.AssayType[1] == Well.Type_Blank)
                {
                    ctrl.VICPictureBox.Image = this.VICTargetImageList.Images[5];
                }
                else if (ctrl.w.AssayType[1] == Well.Type_Unknown)
                {
                    ctrl.VICPictureBox.Image = this.VICTargetImageList.Images[1];
                }
                else if (ctrl.w.AssayType[1] == Well.Type_PositiveControl)
                {
                    ctrl.VICPictureBox.Image = this.VICTargetImageList.Images[3];
                }
                else if (ctrl.w.AssayType[1] == Well.Type_NegativeControl)
                {
                    ctrl.VICPictureBox.Image = this.VICTargetImageList.Images[4];
                }
                else if (ctrl.w.AssayType[1] == Well.Type_NotUsed)
                {
                    ctrl.VICPictureBox.Image = this.VICTargetImageList.Images[0];
                }
                else if (ctrl.w.AssayType[1] == Well.Type_NTC)
                {
                    ctrl.VICPictureBox.Image = this.VICTargetImageList.Images[6];
                }
            }
        }

        /// <summary>
        /// Sets the combo box target type.
        /// </summary>
        /// <param name="ctrl">PlateLayout control.</param>
        /// <param name="Dye">Dye.</param>
        public void SetComboBoxTargetType(QSWellInfoCtrl ctrl, string Dye)
        {
            // VarIdx holds the position of the well's assay type in Well.TypeNames, which the code
            // uses directly as the combo box index.
            int VarIdx;
            if (Dye == "Ch1")
            {
                // The combo index is set to the type's position in Well.TypeNames, so it selects
                // the matching item only while the combo items follow that list's order.
                VarIdx = Well.TypeNames.IndexOf(ctrl.w.AssayType[0]);
                // A type missing from TypeNames makes IndexOf return -1, and the combo then falls
                // back to the Unknown entry instead of being left without a selection.
                if (VarIdx != -1)
                    this.ExperimentWellFAMComboBox.SelectedIndex = VarIdx;
                else
                    this.ExperimentWellFAMComboBox.SelectedIndex = Well.TypeNames.IndexOf(Well.Type_Unknown);
            }
            else if (Dye == "Ch2")
            {
                // Same lookup for the second assay type, applied to the VIC combo with the same
                // fallback to Unknown.
                VarIdx = Well.TypeNames.IndexOf(ctrl.w.AssayType[1]);
                if (VarIdx != -1)
                    this.ExperimentWellVICComboBox.SelectedIndex = VarIdx;
                else
                    this.ExperimentWellVICComboBox.SelectedIndex = Well.TypeNames.IndexOf(Well.Type_Unknown);
            }
        }

        /// <summary>
        /// OK button Click.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs the same apply path as the Apply button, then hides the form instead of closing
            // it, so the instance and its control states remain for the next time it is shown.
            ApplyOrOK();
            this.Hide();
            // Focus returns to the last selected well only if that well is still marked selected;
            // Cancel, by contrast, focuses it without that check.
            if (MainForm.QSMainForm.lastSelectedControl != null)
            {
                if (MainForm.QSMainForm.lastSelectedControl.selected)
                {
                    MainForm.QSMainForm.lastSelectedControl.Focus();
                }
            }
            // Puts the concentration labels back over the target names across the whole plate once
            // editing ends.
            ShowHideConcentrations(true);
        }

        /// <summary>
        /// Show or Hide Concentrations.
        /// </summary>
        /// <param name="show">If set to <c>true</c> show.</param>
        private void ShowHideConcentrations(bool show)
        {
            // Walks the fixed grid of 8 rows by 12 columns, both counted from 1, so row 0 and
            // column 0 of the table layout are never visited.
            QSWellInfoCtrl currentWell = null;
            for (int row = 1; row <= 8; row++)
            {
                for (int col = 1; col <= 12; col++)
                {
                    // The cast is not followed by a null check, so every cell from row 1 to 8 and
                    // column 1 to 12 must hold a QSWellInfoCtrl, or the next line throws.
                    currentWell = (QSWellInfoCtrl)MainForm.QSMainForm.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row);

                    Point ConLocY = currentWell.LabelFAMConcentration.Location;
                    // The pair is swapped only when the concentration label sits at the same
                    // vertical position as the target name label. With show true, the
                    // concentration becomes visible and the name is hidden; with false, it is the
                    // reverse.
                    if (ConLocY.Y == currentWell.LabelFAM.Location.Y)
                    {
                        currentWell.LabelFAM.Visible = !show;
                        currentWell.LabelFAMConcentration.Visible = show;
                    }
                    // The second channel is tested on its own, so one channel's labels can be
                    // swapped while the other's keep their visibility.
                    Point ConLocYVIC = currentWell.LabelVICConcentration.Location;
                    if (ConLocYVIC.Y == currentWell.LabelVIC.Location.Y)
                    {
                        currentWell.LabelVIC.Visible = !show;
                        currentWell.LabelVICConcentration.Visible = show;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the or OK.
        /// </summary>
        public void ApplyOrOK()
        {
            // Shows the wait cursor while the wells are written and redrawn.
            Cursor.Current = Cursors.WaitCursor;

            // Before any data is written, the last selected well is added to the selection if it
            // is marked selected but not yet listed, so the concentration loop below covers it
            // too.
            if (MainForm.QSMainForm.lastSelectedControl != null)
            {
                // The stored position is a column-and-row pair: X is passed as the column and Y as
                // the row to GetControlFromPosition.
                Point position = MainForm.QSMainForm.lastSelectedControl.position;

                // Membership is tested with the control found at the stored position in the plate
                // layout, not with lastSelectedControl itself; the add below then inserts
                // lastSelectedControl.
                if (MainForm.QSMainForm.lastSelectedControl.selected == true && MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Contains((QSWellInfoCtrl)MainForm.QSMainForm.PlateLayout().GetControlFromPosition(position.X, position.Y)) == false)
                {
                    // Positions with a zero column or row lie outside the 1-based well grid this
                    // form walks, so they are never added to the selection.
                    if (position.X != 0 && position.Y != 0)
                    {

                        MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Add(
                            MainForm.QSMainForm.lastSelectedControl);
                    }
                }
            }

            // Runs before the reprocess block below, which reads each selected well's AssayType
            // and Concentration.
            fillInWellInfo(); // this fills in the Data to the Well(s)  

            // The relabelling pass runs only when a change to the experiment or assay type has set
            // one of the reprocess flags. Both flags are cleared at the end, so the next apply
            // skips the pass unless one of them is set again.
            if (this.ExperimentTypeReprocess || this.AssayTypeReprocess)
            {
                // Update graphs:
                QSWellInfoCtrl ctrl = null;
                // Walks the shared selection list, which at this point may include the well added
                // above.
                for (int i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
                {
                    ctrl = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i];
             
                    // Channel 0 is recomputed first. If the resulting text is empty, the label is
                    // hidden; otherwise it is shown.
                    MainForm.QSMainForm.SetCorrectConcentrationValue(0, ctrl);

                    if (ctrl.LabelFAMConcentration.Text == "")
                    {
                        ctrl.LabelFAMConcentration.Visible = false;
                    }
                    else
                    {
                        ctrl.LabelFAMConcentration.Visible = true;
                    }
                    // Channel 1 gets the same recompute and the same visibility rule, based on its
                    // own label text.
                    MainForm.QSMainForm.SetCorrectConcentrationValue(1, ctrl);
                    if (ctrl.LabelVICConcentration.Text == "")
                    {
                        ctrl.LabelVICConcentration.Visible = false;
                    }
                    else
                    {
                        ctrl.LabelVICConcentration.Visible = true;
                    }
                    // A label with text is drawn black on light sky blue when the well has a
                    // concentration and its first assay type is not NotUsed, or when the text
                    // reads No Call or Blank. Every other case, including empty text, makes both
                    // colors transparent. For example, a NotUsed well that shows a number gets
                    // transparent colors, while a well reading Blank is highlighted.
                    if (ctrl.LabelFAMConcentration.Text != "")
                    {
                        if ((ctrl.w.Concentration[0].HasValue == true && ctrl.w.AssayType[0] != Well.Type_NotUsed) || (ctrl.LabelFAMConcentration.Text == "No Call" || ctrl.LabelFAMConcentration.Text == "Blank"))
                        {

                            ctrl.LabelFAMConcentration.ForeColor = Color.Black;
                            ctrl.LabelFAMConcentration.BackColor = Color.LightSkyBlue;
                        }
                        else
                        {
                            ctrl.LabelFAMConcentration.ForeColor = Color.Transparent;
                            ctrl.LabelFAMConcentration.BackColor = Color.Transparent;
                        }
                    }
                    else
                    {
                        ctrl.LabelFAMConcentration.ForeColor = Color.Transparent;
                        ctrl.LabelFAMConcentration.BackColor = Color.Transparent;
                    }
                    // Same rule for the second channel, using the second concentration and assay
                    // type and a light green highlight.
                    if (ctrl.LabelVICConcentration.Text != "")
                    {
                        if ((ctrl.w.Concentration[1].HasValue == true && ctrl.w.AssayType[1] != Well.Type_NotUsed) || (ctrl.LabelVICConcentration.Text == "No Call" || ctrl.LabelVICConcentration.Text == "Blank"))
                        {
                            ctrl.LabelVICConcentration.ForeColor = Color.Black;
                            ctrl.LabelVICConcentration.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            ctrl.LabelVICConcentration.ForeColor = Color.Transparent;
                            ctrl.LabelVICConcentration.BackColor = Color.Transparent;
                        }
                    }
                    else
                    {
                        ctrl.LabelVICConcentration.ForeColor = Color.Transparent;
                        ctrl.LabelVICConcentration.BackColor = Color.Transparent;
                    }
                    // Update paints the well at once, so its new text and colors appear before the
                    // loop moves to the next well.
                    ctrl.Update();
                }

                this.ExperimentTypeReprocess = false;
                this.AssayTypeReprocess = false;
            }
            // The experiment summary is refreshed on every apply, whether or not the reprocess
            // pass ran.
            MainForm.QSMainForm.UpdateExperimentSummary();
        }

        /// <summary>
        /// Apply button Click.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Apply writes the changes through the shared path but leaves the editor open.
            ApplyOrOK();
        }

        /// <summary>
        /// Cancel button Click.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel repeats the selection fixup from ApplyOrOK without writing any well data, so
            // the last selected well still ends up in selectedPlateWellList.
            if (MainForm.QSMainForm.lastSelectedControl != null)
            {
                Point position = MainForm.QSMainForm.lastSelectedControl.position;
                if (MainForm.QSMainForm.lastSelectedControl.selected == true && MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Contains((QSWellInfoCtrl)MainForm.QSMainForm.PlateLayout().GetControlFromPosition(position.X, position.Y)) == false)
                {
                    if (position.X != 0 && position.Y != 0)
                    {
                        MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Add(
                        MainForm.QSMainForm.lastSelectedControl);
                    }
                }
            }
            // Hides the form, then returns focus to the last selected well whether or not that
            // well is still marked selected.
            this.Hide();
            if (MainForm.QSMainForm.lastSelectedControl != null)
            {
                MainForm.QSMainForm.lastSelectedControl.Focus();
            }
            // Concentration labels are restored across the plate exactly as after OK.
            ShowHideConcentrations(true);
        }

        /// <summary>
        /// Determines whether this instance has control information change the specified qswellinfoctrl.
        /// </summary>
        /// <returns><c>true</c> if this instance has control information change the specified qswellinfoctrl; otherwise, <c>false</c>.</returns>
        public bool HasControlInfoChanged()
        {
            // Reports true when any of the three pictures of qsWellInfoCtrl1 is visible or any of
            // its five name values is non-empty. Only the form's own well control is read, not the
            // wells on the plate.
            bool hasChanges = false;

            if ((qsWellInfoCtrl1.PictureBoxExperimentType.Visible == true || qsWellInfoCtrl1.FAMPictureBox.Visible == true || qsWellInfoCtrl1.VICPictureBox.Visible == true)
                || qsWellInfoCtrl1.SampleName != "" || qsWellInfoCtrl1.ExperimentName != ""
                || qsWellInfoCtrl1.FAMSampleName != "" || qsWellInfoCtrl1.VICSampleName != ""
                || qsWellInfoCtrl1.SuperMixName != "")
            {
                hasChanges = true;
            }

            return hasChanges;
        }

        #endregion

        #region QSWellInfoForm

        /// <summary>
        /// Event function if Checkbox Experiment Well SelectAll is Clicked.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxExperimentWellSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Other handlers set changeAllSelections to false while they clear this box
            // themselves. That way, unchecking a single option does not cascade and uncheck all
            // the others. The super mix box is not part of this group.
            if (changeAllSelections)
            {
                this.checkBoxExperimentWellFAMType.Checked = checkBoxExperimentWellSelectAll.Checked;
                this.checkBoxExperimentWellVICType.Checked = checkBoxExperimentWellSelectAll.Checked;
                this.checkBoxSampleName.Checked = checkBoxExperimentWellSelectAll.Checked;
                this.checkBoxExperiment.Checked = checkBoxExperimentWellSelectAll.Checked;
                this.checkBoxFAMTargetName.Checked = checkBoxExperimentWellSelectAll.Checked;
                this.checkBoxVICTargetName.Checked = checkBoxExperimentWellSelectAll.Checked;
            }
        }

        /// <summary>
        /// Checkbox sample name increment is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxSampleNameInc_CheckedChanged(object sender, EventArgs e)
        {
            // nFlag captures the new state so it can be written back after
            // fillInWellInfoForControl has run. The write-back happens under SkipUpdate, so if it
            // changes the box, the event it raises skips the refresh block.
            bool nFlag = checkBoxSampleNameInc.Checked;
            // Unchecking turns incrementing off and clears select-all without touching the other
            // boxes. Checking also checks the sample name box and selects per-well increment mode.
            if (!this.checkBoxSampleNameInc.Checked)
            {
                QSSampleIncMode = MainForm.IncrementMode.NONE;
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                changeAllSelections = true;
            }
            else
            {
                this.checkBoxSampleName.Checked = true;
                QSSampleIncMode = MainForm.IncrementMode.WELL;
            }
            if (!SkipUpdate)
            {
                fillInWellInfoForControl();
                SkipUpdate = true;
                checkBoxSampleNameInc.Checked = nFlag;
                SkipUpdate = false;
            }
            // The visibilities of the well control are synced from the checkboxes in every case,
            // including when the refresh was skipped.
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Checkbox Include FAM is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxIncFAM_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the sample name increment box, applied to the first channel's target
            // name and QSFAMTargetIncMode.
            bool nFlag = checkBoxIncFAM.Checked;
            if (!this.checkBoxIncFAM.Checked)
            {
                QSFAMTargetIncMode = MainForm.IncrementMode.NONE;
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                changeAllSelections = true;
            }
            else
            {
                // Turning on first-channel incrementing also checks the first channel's target
                // name box, which raises that box's own handler.
                this.checkBoxFAMTargetName.Checked = true;
                QSFAMTargetIncMode = MainForm.IncrementMode.WELL;
            }
            if (!SkipUpdate)
            {
                fillInWellInfoForControl();
                SkipUpdate = true;
                checkBoxIncFAM.Checked = nFlag;
                SkipUpdate = false;
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Checkbox Include VIC is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxIncVIC_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the second channel's target name, driving QSVICTargetIncMode and
            // checking the second target name box when turned on.
            bool nFlag = checkBoxIncVIC.Checked;
            if (!this.checkBoxIncVIC.Checked)
            {
                QSVICTargetIncMode = MainForm.IncrementMode.NONE;
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                changeAllSelections = true;
            }
            else
            {
                this.checkBoxVICTargetName.Checked = true;
                QSVICTargetIncMode = MainForm.IncrementMode.WELL;
                if (!SkipUpdate)
                {
                    fillInWellInfoForControl();
                }
            }
            if (!SkipUpdate)
            {
                fillInWellInfoForControl();
                SkipUpdate = true;
                checkBoxIncVIC.Checked = nFlag;
                SkipUpdate = false;
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Selected index is changed for Combobox FAM Include.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void comboBoxIncFAM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of this increment combo refreshes the well control only while first-channel
            // incrementing is checked and no update is being skipped. The visibilities are synced
            // either way.
            if (this.checkBoxIncFAM.Checked == true && SkipUpdate == false)
            {
                fillInWellInfoForControl();
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Selected index is changed for Combobox VIC Include.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void comboBoxIncVIC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the second channel's increment combo, gated on the second channel's
            // increment box.
            if (this.checkBoxIncVIC.Checked == true && SkipUpdate == false)
            {
                fillInWellInfoForControl();
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Selected index is changed for Combobox SampleName Include Digit.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void comboBoxNameAutoIncDigits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The digits choice refreshes the well control when the sample name increment box is
            // unchecked and no update is being skipped. The visibilities are synced either way.
            if (this.checkBoxSampleNameInc.Checked == false && SkipUpdate == false)
            {
                fillInWellInfoForControl();
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Checkbox SampleName is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxSampleName_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking blanks the sample name of the well control, clears select-all without
            // cascading, and disables the digits combo.
            if (this.checkBoxSampleName.Checked == false)
            {
                qsWellInfoCtrl1.SampleName = "";
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                comboBoxNameAutoIncDigits.Enabled = false;
                changeAllSelections = true;
            }
            else
            {
                if (!SkipUpdate)
                {
                    fillInWellInfoForControl();
                }
                // Any non-empty text counts here, including the hint string, so a box still
                // showing its hint enables the increment controls. An empty box unchecks the
                // increment box instead, which raises that box's handler.
                if (this.TextBoxSampleName.Text != "")
                {
                    checkBoxSampleNameInc.Enabled = true;
                    comboBoxNameAutoIncDigits.Enabled = true;
                }
                else
                {
                    checkBoxSampleNameInc.Checked = false;
                    comboBoxNameAutoIncDigits.Enabled = false;
                }
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Checkbox Target Type is checked changed.
        /// </summary>
        /// <param name="checkBox">Event argument.</param>
        /// <param name="pictureBox">Box to fill in.</param>
        private void checkBoxExperimentWellTargetType_CheckedChanged(CheckBox checkBox, PictureBox pictureBox)
        {
            // Shared by both channel type boxes: the matching picture of the well control follows
            // the checkbox.
            pictureBox.Visible = checkBox.Checked;

            // Unchecking clears select-all without cascading; checking refreshes the well control
            // unless an update is being skipped.
            if (!checkBox.Checked)
            {
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                changeAllSelections = true;
            }
            else
            {
                if (!SkipUpdate)
                {
                    fillInWellInfoForControl();
                }
            }

            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Checkbox Target Type FAM is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxExperimentWellFAMType_CheckedChanged(object sender, EventArgs e)
        {
            // Routes the first channel's type box to the shared handler together with the FAM
            // picture it controls.
            checkBoxExperimentWellTargetType_CheckedChanged(checkBoxExperimentWellFAMType, qsWellInfoCtrl1.FAMPictureBox);
        }

        /// <summary>
        /// Checkbox Target Type VIC is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxExperimentWellVICType_CheckedChanged(object sender, EventArgs e)
        {
            // Routes the second channel's type box to the shared handler together with the VIC
            // picture it controls.
            checkBoxExperimentWellTargetType_CheckedChanged(checkBoxExperimentWellVICType, qsWellInfoCtrl1.VICPictureBox);
        }

        /// <summary>
        /// Checkbox Super Mix is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxSuperMix_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking super mix still clears select-all, even though select-all never sets this
            // box.
            if (this.checkBoxSuperMix.Checked == false)
            {
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                changeAllSelections = true;
            }
            else
            {
                if (!SkipUpdate)
                {
                    fillInWellInfoForControl();
                }
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Event Function if Clear All button is clicked.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void borderlessButtonClearAll_Click(object sender, EventArgs e)
        {
            // SkipUpdate stays true for the whole reset, so the many Checked and Text changes
            // below raise their handlers without refreshing the well control. It is cleared only
            // at the end.
            SkipUpdate = true;
            // 1. Clear Type
            changeAllSelections = false;
            // Both type combos return to their first item before select-all is cleared.
            // changeAllSelections is false at this point, so clearing select-all does not uncheck
            // the other boxes by itself.
            this.ExperimentWellFAMComboBox.SelectedIndex = 0;
            this.ExperimentWellVICComboBox.SelectedIndex = 0;
            this.checkBoxExperimentWellSelectAll.Checked = false;
            // -------------------
            // 4. Clear Sample Name
            TextBoxSampleName.SelectAll();
         
            // Setting a hint string sends the matching TextChanged handler down its empty-or-hint
            // branch. That branch colors the box silver and unchecks its name box, and for the
            // target boxes it also unchecks incrementing.
            if (TextBoxFAM.Text != ch1TargetTextBoxDefaultText)
                TextBoxFAM.Text = ch1TargetTextBoxDefaultText;
            if (TextBoxVIC.Text != ch2TargetTextBoxDefaultText)
                TextBoxVIC.Text = ch2TargetTextBoxDefaultText;
            if (TextBoxSampleName.Text != "enter sample name")
                TextBoxSampleName.Text = "enter sample name";
            // While this flag is set, the experiment combo handler resets the add-experiment
            // fields without opening the dialog when the combo returns to its add experiment
            // entry.
            DoNotShowExperimentDialog = true;
            if (!(this.comboBoxExperiments.SelectedIndex == 0))
                this.comboBoxExperiments.SelectedIndex = 0;
            if (!(comboBoxExperiments.Text == "add experiment ..."))
                comboBoxExperiments.Text = "add experiment ...";
            // SelectedIndex -1 leaves the super mix combo with nothing chosen.
            if (!(comboBoxWellSuperMix.SelectedIndex == -1))
                comboBoxWellSuperMix.SelectedIndex = -1;
            DoNotShowExperimentDialog = false;

            TextBoxSampleName.Focus();
            // These checkboxes are cleared after the texts and combos, so they end unchecked
            // whatever the nested handlers set along the way.
            this.checkBoxExperimentWellFAMType.Checked = false;
            this.checkBoxExperimentWellVICType.Checked = false;
            this.checkBoxSampleName.Checked = false;
            this.checkBoxFAMTargetName.Checked = false;
            this.checkBoxVICTargetName.Checked = false;
            this.checkBoxSampleNameInc.Checked = false;
            this.checkBoxIncFAM.Checked = false;
            this.checkBoxIncVIC.Checked = false;
            this.checkBoxExperiment.Checked = false;
            this.checkBoxSuperMix.Checked = false;
            // Silver marks hint text. The Enter handler and the TextChanged handlers switch a box
            // back to black once real text is present.
            TextBoxSampleName.ForeColor = Color.Silver;
            comboBoxExperiments.ForeColor = Color.Silver;
            TextBoxFAM.ForeColor = Color.Silver;
            TextBoxVIC.ForeColor = Color.Silver;
            SkipUpdate = false;

        }

        /// <summary>
        /// Checkbox FAM is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxFAMTargetName_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking blanks the first channel target name of the well control, clears
            // select-all without cascading, and disables its increment combo.
            if (this.checkBoxFAMTargetName.Checked == false)
            {
                qsWellInfoCtrl1.FAMSampleName = "";
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                comboBoxIncFAM.Enabled = false;
                changeAllSelections = true;
            }
            else
            {
                if (!SkipUpdate)
                {
                    fillInWellInfoForControl();
                }
                // When checked, a non-empty target box enables both increment controls; an empty
                // one unchecks first-channel incrementing, which raises that box's handler.
                if (this.TextBoxFAM.Text != "")
                {
                    checkBoxIncFAM.Enabled = true;
                    comboBoxIncFAM.Enabled = true;
                }
                else
                {
                    checkBoxIncFAM.Checked = false;
                }
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Checkbox VIC is checked changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxVICTargetName_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the first channel, except that unchecking leaves the second channel's
            // increment combo enabled.
            if (this.checkBoxVICTargetName.Checked == false)
            {
                qsWellInfoCtrl1.VICSampleName = "";
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                changeAllSelections = true;
            }
            else
            {
                if (!SkipUpdate)
                {
                    fillInWellInfoForControl();
                }
                if (this.TextBoxVIC.Text != "")
                {
                    checkBoxIncVIC.Enabled = true;
                    comboBoxIncVIC.Enabled = true;
                }
                else
                {
                    checkBoxIncVIC.Checked = false;
                }
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Event function if Addexperiment button is clicked.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void borderlessButtonAddExperiment_Click(object sender, EventArgs e)
        {
            // Adding an experiment is handled entirely by the main form, which holds
            // ExperimentList.
            MainForm.QSMainForm.AddExperiment();
        }

        /// <summary>
        /// Form paint event.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void QSWellEditorForm_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Panel paint event.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sets Qs Wellinfo.
        /// </summary>
        private void SetQSWellInfoCtrl()
        {
            // Makes each part of the well control visible exactly when its checkbox is checked,
            // then repaints the control. Many handlers call this last so the display follows the
            // checkboxes.
            qsWellInfoCtrl1.PictureBoxExperimentType.Visible = this.checkBoxExperiment.Checked;
            qsWellInfoCtrl1.FAMPictureBox.Visible = this.checkBoxExperimentWellFAMType.Checked;
            qsWellInfoCtrl1.VICPictureBox.Visible = this.checkBoxExperimentWellVICType.Checked;
            qsWellInfoCtrl1.LabelSampleName.Visible = this.checkBoxSampleName.Checked;
            qsWellInfoCtrl1.LabelFAM.Visible = this.checkBoxFAMTargetName.Checked;
            qsWellInfoCtrl1.LabelVIC.Visible = this.checkBoxVICTargetName.Checked;
            qsWellInfoCtrl1.EnableSuperMix(this.checkBoxSuperMix.Checked);
            qsWellInfoCtrl1.Update();
        }

        /// <summary>
        /// Checkbox for Experiment Name is checked changed, and does stuff based on whether its checked.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void checkBoxExperiment_CheckedChanged(object sender, EventArgs e)
        {
            // The experiment picture and name label follow this box directly, before
            // SetQSWellInfoCtrl syncs the rest.
            qsWellInfoCtrl1.PictureBoxExperimentType.Visible = this.checkBoxExperiment.Checked;
            qsWellInfoCtrl1.LabelExperimentName.Visible = this.checkBoxExperiment.Checked;
            if (!this.checkBoxExperiment.Checked)
            {
                // Unchecking clears the experiment name on the control's well object, whereas the
                // combo handler sets it through the control's ExperimentName property.
                qsWellInfoCtrl1.w.ExperimentName = "";
                changeAllSelections = false;
                this.checkBoxExperimentWellSelectAll.Checked = false;
                changeAllSelections = true;
            }
            else
            {
                if (!SkipUpdate)
                {
                    fillInWellInfoForControl();
                }
            }
            SetQSWellInfoCtrl();
        }

        /// <summary>
        /// Selected Index is changed for Sample Name textbox change.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void ExperimentWellSampleNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Real text is anything that is neither empty nor the hint string.
            if (TextBoxSampleName.Text != "" && TextBoxSampleName.Text != "enter sample name")
            {
                // The first real text auto-checks the sample name box under SkipUpdate, so the
                // checkbox handler does not refresh. SkipUpdate is false again afterwards, so the
                // refresh below runs once.
                if (!this.checkBoxSampleName.Checked)
                {
                    this.SkipUpdate = true;
                    this.checkBoxSampleName.Checked = true;
                    if (MainForm.QSMainForm.lastSelectedControl != null && MainForm.QSMainForm.lastSelectedControl.w.SampleName != TextBoxSampleName.Text)
                    {
                        this.checkBoxSampleName.Checked = true;
                        this.SkipUpdate = false;
                    }
                    this.SkipUpdate = false;
                }
                else
                {
                    // With the box already checked, a name whose last three characters equal the
                    // selected well's FixedLabel turns on per-well incrementing. For Sample_ABC,
                    // length 10, Substring(7, 3) compares ABC. The increment box is checked under
                    // SkipUpdate, so its handler does not refresh.
                    if (TextBoxSampleName.Text.Length >= 3)
                    {
                        string FixedSampleName = TextBoxSampleName.Text.Substring((TextBoxSampleName.Text.Length - 3), 3);

                        if (MainForm.QSMainForm.lastSelectedControl != null)
                        {
                            if (FixedSampleName == MainForm.QSMainForm.lastSelectedControl.w.FixedLabel)
                            {
                                this.SkipUpdate = true;
                                QSSampleIncMode = MainForm.IncrementMode.WELL;
                                this.checkBoxSampleNameInc.Checked = true;
                                this.SkipUpdate = false;
                            }
                        }
                    }
                }

                if (this.SkipUpdate == false)
                {
                    fillInWellInfoForControl();
                }
                // Real text is shown in black and enables the increment controls.
                TextBoxSampleName.ForeColor = Color.Black;
                checkBoxSampleNameInc.Enabled = true;
                comboBoxNameAutoIncDigits.Enabled = true;
            }
            else
            {
                // An empty box becomes black and checked when no well is selected or the selected
                // well has a non-empty name. In every other case, including the hint text or an
                // empty name on both sides, the box turns silver and the name box is unchecked.
                if ((TextBoxSampleName.Text == "" && MainForm.QSMainForm.lastSelectedControl == null) || (TextBoxSampleName.Text == "" && MainForm.QSMainForm.lastSelectedControl != null && MainForm.QSMainForm.lastSelectedControl.w.SampleName != TextBoxSampleName.Text))
                {
                    TextBoxSampleName.ForeColor = Color.Black;
                    this.checkBoxSampleName.Checked = true;
                    this.SkipUpdate = false;
                }
                else
                {
                    TextBoxSampleName.ForeColor = Color.Silver;
                    this.checkBoxSampleName.Checked = false;
                }
                // Without real text there is nothing to number, so the digits combo is disabled in
                // both branches.
                comboBoxNameAutoIncDigits.Enabled = false;
                if (this.SkipUpdate == false)
                {
                    fillInWellInfoForControl();
                }
            }
        }

        /// <summary>
        /// Selected Index is changed for TextBoxFAM change.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void TextBoxFAM_TextChanged(object sender, EventArgs e)
        {
            // Same flow as the sample name box, using the first channel's default hint and
            // comparing with AssayTarget[0] of the selected well.
            if (TextBoxFAM.Text != "" && TextBoxFAM.Text != ch1TargetTextBoxDefaultText)
            {
                if (!this.checkBoxFAMTargetName.Checked)
                {
                    this.SkipUpdate = true;
                    this.checkBoxFAMTargetName.Checked = true;
                    if (MainForm.QSMainForm.lastSelectedControl != null && MainForm.QSMainForm.lastSelectedControl.w.AssayTarget[0] != TextBoxFAM.Text)
                    {
                        this.checkBoxFAMTargetName.Checked = true;
                        this.SkipUpdate = false;
                    }
                    this.SkipUpdate = false;
                }
                else
                {
                    if (TextBoxFAM.Text.Length >= 3)
                    {
                        string FixedFAM = TextBoxFAM.Text.Substring((TextBoxFAM.Text.Length - 3), 3);
                        if (MainForm.QSMainForm.lastSelectedControl != null)
                        {
                            if (FixedFAM == MainForm.QSMainForm.lastSelectedControl.w.FixedLabel)
                            {
                                // A matching three-character suffix turns on first-channel
                                // incrementing without a refresh from the increment box's handler.
                                SkipUpdate = true;
                                QSFAMTargetIncMode = MainForm.IncrementMode.WELL;
                                this.checkBoxIncFAM.Checked = true;
                                SkipUpdate = false;
                            }
                        }
                    }
                }
                if (this.SkipUpdate == false)
                {
                    fillInWellInfoForControl();
                }
                TextBoxFAM.ForeColor = Color.Black;
                checkBoxIncFAM.Enabled = true;
                comboBoxIncFAM.Enabled = true;
            }
            else
            {
                // Besides the check-or-uncheck rule used for the sample name, an empty or hint
                // target box also unchecks first-channel incrementing.
                if ((TextBoxFAM.Text == "" && MainForm.QSMainForm.lastSelectedControl == null) || (TextBoxFAM.Text == "" && MainForm.QSMainForm.lastSelectedControl != null && MainForm.QSMainForm.lastSelectedControl.w.AssayTarget[0] != TextBoxFAM.Text))
                {
                    TextBoxFAM.ForeColor = Color.Black;
                    this.checkBoxFAMTargetName.Checked = true;
                    this.SkipUpdate = false;
                }
                else
                {
                    TextBoxFAM.ForeColor = Color.Silver;
                    this.checkBoxFAMTargetName.Checked = false;
                }
                this.checkBoxIncFAM.Checked = false;
                if (this.SkipUpdate == false)
                {
                    fillInWellInfoForControl();
                }
            }
        }

        /// <summary>
        /// Selected Index is changed for TextBoxVIC change.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void TextBoxVIC_TextChanged(object sender, EventArgs e)
        {
            // Same flow for the second channel, using its default hint and AssayTarget[1] of the
            // selected well.
            if (TextBoxVIC.Text != "" && TextBoxVIC.Text != ch2TargetTextBoxDefaultText)
            {
                if (!this.checkBoxVICTargetName.Checked)
                {
                    this.SkipUpdate = true;
                    this.checkBoxVICTargetName.Checked = true;
                    if (MainForm.QSMainForm.lastSelectedControl != null && MainForm.QSMainForm.lastSelectedControl.w.AssayTarget[1] != TextBoxVIC.Text)
                    {
                        this.checkBoxVICTargetName.Checked = true;
                        this.SkipUpdate = false;
                    }
                    this.SkipUpdate = false;
                }
                else
                {
                    if (TextBoxVIC.Text.Length >= 3)
                    {
                        string FixedVIC = TextBoxVIC.Text.Substring((TextBoxVIC.Text.Length - 3), 3);
                        if (MainForm.QSMainForm.lastSelectedControl != null)
                        {
                            if (FixedVIC == MainForm.QSMainForm.lastSelectedControl.w.FixedLabel)
                            {
                                SkipUpdate = true;
                                QSVICTargetIncMode = MainForm.IncrementMode.WELL;
                                this.checkBoxIncVIC.Checked = true;
                                SkipUpdate = false;
                            }
                        }
                    }
                }
                if (this.SkipUpdate == false)
                {
                    fillInWellInfoForControl();
                }
                TextBoxVIC.ForeColor = Color.Black;
                checkBoxIncVIC.Enabled = true;
                comboBoxIncVIC.Enabled = true;
            }
            else
            {
                // The same empty-or-hint rule, comparing with the second target name of the
                // selected well, followed by unchecking second-channel incrementing.
                if ((TextBoxVIC.Text == "" && MainForm.QSMainForm.lastSelectedControl == null) || (TextBoxVIC.Text == "" && MainForm.QSMainForm.lastSelectedControl != null && MainForm.QSMainForm.lastSelectedControl.w.AssayTarget[1] != TextBoxVIC.Text))
                {
                    TextBoxVIC.ForeColor = Color.Black;
                    this.checkBoxVICTargetName.Checked = true;
                    this.SkipUpdate = false;
                }
                else
                {
                    TextBoxVIC.ForeColor = Color.Silver;
                    this.checkBoxVICTargetName.Checked = false;
                }
                this.checkBoxIncVIC.Checked = false;
                if (this.SkipUpdate == false)
                {
                    fillInWellInfoForControl();
                }
            }
        }

        /// <summary>
        /// Checkbox is checked changed.
        /// </summary>
        /// <param name="checkBox">Event argument.</param>
        private void ComboBox_SelectedIndexChanged(CheckBox checkBox)
        {
            // Choosing an item in a combo ticks its checkbox, and that tick raises the checkbox
            // handler, which does the refresh. This method therefore refreshes only when the box
            // was already checked. With SkipUpdate set, it does nothing.
            if (checkBox.Checked == false)
            {
                if (this.SkipUpdate == false)
                {
                    checkBox.Checked = true;
                }
            }
            else
            {
                if (this.SkipUpdate == false)
                {
                    fillInWellInfoForControl();
                }
            }
        }

        /// <summary>
        /// Dye1 Selected Index is changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void ExperimentWellFAMComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_SelectedIndexChanged(checkBoxExperimentWellFAMType);
        }

        /// <summary>
        /// Dye2 Selected Index is changed.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void ExperimentWellVICComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second channel's type combo is tied to the second channel's type box.
            ComboBox_SelectedIndexChanged(checkBoxExperimentWellVICType);
        }

        /// <summary>
        /// Selected Index is changed for combo box Well Sup Mix name.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void comboBoxWellSuperMix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The super mix combo is tied to the super mix box, so picking a mix checks it.
            ComboBox_SelectedIndexChanged(checkBoxSuperMix);
        }

        /// <summary>
        /// Selected Index is changed for combo box Experiment Name,Checked "add experiment ...".
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void comboBoxExperiments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The add experiment entry resets the main form's experiment list selection and the
            // add-experiment form's search, name and reference copy number fields, the last to 2,
            // then places that form.
            if (comboBoxExperiments.Text == "add experiment ...")
            {
                MainForm.QSMainForm.ListBoxExperiments().SelectedIndex = -1;
                MainForm.QSMainForm.ListBoxExperiments().ClearSelected();

                MainForm.QSMainForm.QSAddExperimentForm1.TextBoxSearch.Text = "";
                MainForm.QSMainForm.QSAddExperimentForm1.experimentNameControlRichTextBox().Text = "";
                MainForm.QSMainForm.QSAddExperimentForm1.RichTextBoxReferenceCopyNumber().Text = "2";
                MainForm.QSMainForm.SetStartingAddExperimentPosition();

                // Clear All sets DoNotShowExperimentDialog, so returning the combo to this entry
                // there resets the fields without opening the dialog.
                if (!DoNotShowExperimentDialog)
                {
                    MainForm.QSMainForm.ShowExperimentDialog();
                }
            }
            else
            {
                // Any other entry ticks the experiment box, which raises that box's handler if it
                // was unchecked.
                this.checkBoxExperiment.Checked = true;

                // With no selected index, the first image of the combo's list is used. Both
                // branches are overwritten at the end by the experiment's own image.
                if (comboBoxExperiments.SelectedIndex == -1)
                {
                    qsWellInfoCtrl1.PictureBoxExperimentType.Image = comboBoxExperiments.imageList.Images[0];
                    qsWellInfoCtrl1.PictureBoxExperimentType.Visible = true;
                }
                else
                {
                    qsWellInfoCtrl1.PictureBoxExperimentType.Image = comboBoxExperiments.imageList.Images[comboBoxExperiments.SelectedIndex];
                    qsWellInfoCtrl1.PictureBoxExperimentType.Visible = true;
                }
                qsWellInfoCtrl1.ExperimentName = comboBoxExperiments.Text;
                Experiment experiment = null;
                int index = -1;
                // The lookup is by the combo text, and the lines below read experiment without a
                // null check, so the text must name an entry in ExperimentList.
                MainForm.QSMainForm.FindExperiment(MainForm.QSMainForm.ExperimentList, comboBoxExperiments.Text, out experiment, out index);
                qsWellInfoCtrl1.w.ExperimentForegroundColor = experiment.ForegroundColor;
                qsWellInfoCtrl1.w.ExperimentBackgroundColor = experiment.BackgroundColor;
                // The experiment type becomes display text: Ratio turns into Percentage and Ratio2
                // into Ratio. Any other type leaves the well's previous ExperimentType text in
                // place.
                if (experiment.Type == Experiment.ExperimentType.AbsoluteQuantitation)
                {
                    qsWellInfoCtrl1.w.ExperimentType = "Absolute Quantification";

                }
                else if (experiment.Type == Experiment.ExperimentType.RareEventDetection)
                {
                    qsWellInfoCtrl1.w.ExperimentType = "Rare Event Detection";
                }
                else if (experiment.Type == Experiment.ExperimentType.CopyNumberVariation)
                {
                    qsWellInfoCtrl1.w.ExperimentType = "Copy Number Variation";
                }
                else if (experiment.Type == Experiment.ExperimentType.Ratio)
                {
                    qsWellInfoCtrl1.w.ExperimentType = "Percentage";
                }
                else if (experiment.Type == Experiment.ExperimentType.Ratio2)
                {
                    qsWellInfoCtrl1.w.ExperimentType = "Ratio";
                }
                qsWellInfoCtrl1.PictureBoxExperimentType.Image = experiment.Image;
                // The well control is refreshed with the new experiment values unless an update is
                // being skipped.
                if (SkipUpdate == false)
                {
                    fillInWellInfoForControl();
                }
            }
        }

        /// <summary>
        /// Function is called when entering SampleName TextBox.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void ExperimentWellSampleNameTextBox_Enter(object sender, EventArgs e)
        {
            // Entering the box removes the hint text, so typing starts in an empty black box.
            if (TextBoxSampleName.Text == "enter sample name")
            {
                TextBoxSampleName.Text = "";
                TextBoxSampleName.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Function is called when leave SampleName TextBox.
        /// </summary>
        /// <param name="sender">Event argument.</param>
        /// <param name="e">Event argument.</param>
        private void ExperimentWellSampleNameTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box restores the silver hint only when no well is selected or the
            // selected well's name is also empty. An empty box over a named well stays empty and
            // black, which keeps its checked state from TextChanged.
            if ((TextBoxSampleName.Text == "" && MainForm.QSMainForm.lastSelectedControl == null)
                || (TextBoxSampleName.Text == "" && MainForm.QSMainForm.lastSelectedControl != null
                && MainForm.QSMainForm.lastSelectedControl.w.SampleName == TextBoxSampleName.Text))
            {
                TextBoxSampleName.Text = "enter sample name";
                TextBoxSampleName.ForeColor = Color.Silver;
            }
        }

        #endregion
    }
}
