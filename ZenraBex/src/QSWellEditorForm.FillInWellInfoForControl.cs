/*
 * Builds a live preview of the well editor's pending edits. fillInWellInfoForControl copies a
 * source well into the editor's own QSWellInfoCtrl, then overwrites each field group whose
 * checkbox is ticked with the form's inputs: sample name, Ch1 and Ch2 targets, target types,
 * experiment and super mix. Names may keep or gain the well's FixedLabel, or its number as a
 * two-digit suffix, depending on the increment checkbox and the IncrementMode for that field.
 * FillInTargetType is the only place here that writes AssayType, and it can add audit entries. The
 * preview is then reformatted for display and repainted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZenraBex
{
    public partial class QSWellEditorForm : Form
    {
#region METHODS
        /// <summary>
        /// Refreshes the preview control qswic from the plate selection and the form's inputs. The
        /// copy steps near the top always run. Every field update after them runs only when
        /// this.QSMainForm is non-null, and each group is gated by its own checkbox, so an unticked
        /// group keeps the values copied from the source well.
        /// </summary>
        private void fillInWellInfoForControl()
        {
            // The source is the first entry of the plate's selection list. When that list is null
            // or empty, the control in column 1, row 1 of the plate layout table is used instead.
            QSWellInfoCtrl first = null;
            if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList != null)
            {
                if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count > 0)
                {
                    // Only index 0 is read, so with several wells selected the preview starts from
                    // the first one's data.
                    first = (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList)[0];
                }
                else
                {
                    // GetControlFromPosition returns whatever control sits in that cell. The
                    // explicit cast throws InvalidCastException if it is not a QSWellInfoCtrl.
                    first = (QSWellInfoCtrl)(MainForm.QSMainForm.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(1, 1));
                }
            }
            else
            {
                first = (QSWellInfoCtrl)(MainForm.QSMainForm.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(1, 1));
            }
            // qswic is the form's own preview control. Later field writes go to qswic and qswic.w,
            // and each real change normally sets qswic.dirty.
            QSWellInfoCtrl qswic = this.qsWellInfoCtrl1;
            // exp and expidx receive FindExperiment's out results when the experiment name
            // changes; expidx is not read afterwards.
            Experiment exp = null;
            int expidx=-1;

            // The experiment-type picture box visibility is saved before CopyWellInfo and restored
            // right after, so the copy cannot leave that visibility changed.
            bool show_status = qswic.PictureBoxExperimentType.Visible;
            MainForm.QSMainForm.qsPlateCtrl1.CopyWellInfo(first, qswic);
            // After this copy, comparisons such as qswic.w.SampleName, AssayTarget or
            // ExperimentName against the form's text are made against the source well's values, so
            // dirty is set only where the form's input differs.
            qswic.w.Copy(first.w);
            qswic.PictureBoxExperimentType.Visible = show_status;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QSWellEditorForm));
            // Without the main form reference the method ends here, leaving only the copied data
            // and no Update call.
            if (this.QSMainForm != null)
            {
                // Sample name has three paths: increment on with a mode other than NONE, increment
                // off with text of three or more characters, and increment off with shorter text.
                // With increment on and mode NONE, nothing in this group changes.
                if (this.checkBoxSampleName.Checked)
                {
                    if (this.checkBoxSampleNameInc.Checked)
                    {
                        if (this.QSSampleIncMode != MainForm.IncrementMode.NONE)
                        {
                            int length = 0;
                            // WELL mode reserves the last three characters of the name as the slot
                            // for the well label.
                            if (this.QSSampleIncMode == MainForm.IncrementMode.WELL)
                            {
                                length = 3;
                                string s;
                                // The placeholder text counts as an empty name. An empty s is
                                // shorter than three characters, so the stored name becomes just
                                // FixedLabel.
                                if (this.TextBoxSampleName.Text == "enter sample name")
                                {
                                    s = "";
                                }
                                else
                                {
                                    s = this.TextBoxSampleName.Text;
                                }
                                // Worked case: if FixedLabel were "B04" and the text "TestB04",
                                // the suffix matches, so the name is rebuilt as "Test" + "B04".
                                // With "Test123" the suffix differs, and the text is kept as typed
                                // with no label added.
                                if (s.Length >= length)
                                {
                                    string str_non_wlabel_portion = s.Substring(0, s.Length - length);
                                    string w = s.Substring(s.Length - length, length);
                                    if (w != qswic.w.FixedLabel)
                                    {
                                        qswic.SampleName = s;
                                        qswic.w.SampleName = s;
                                    }
									else
									{
										qswic.SampleName = str_non_wlabel_portion + qswic.w.FixedLabel;
										qswic.w.SampleName = qswic.SampleName;
									}
                                }
                                else
                                {
                                    // Text under three characters cannot hold a label, so the
                                    // label is appended. In the example above, "ab" becomes
                                    // "abB04".
                                    qswic.SampleName = s + qswic.w.FixedLabel;
                                    qswic.w.SampleName = qswic.SampleName;
                                }
                            }
                            else
                            {
                                // Non-WELL modes use the well's number as a two-digit suffix. This
                                // step decides how many trailing characters (0, 1 or 2) already
                                // form a numeric slot that will be replaced.
                                string sampleText = this.TextBoxSampleName.Text;
                                // For well numbers below 10, a last pair accepted by
                                // IsSampleWell1Or2DigitNumber, but not by
                                // IsSampleWell2DigitNumberOnly, gives a one-character slot. Text
                                // under two characters always gets length 0.
                                if (MainForm.ConvertToInt(qswic.w.FixedLabel) < 10)
                                {
                                    if (sampleText.Length >= 2)
                                    {
                                        string lastTwo = sampleText.Substring(sampleText.Length - 2);
                                        RegularExpression regEx = new RegularExpression();
                                        if (regEx.IsSampleWell2DigitNumberOnly(lastTwo))
                                        {
                                            length = 2;
                                        }
                                        else if (regEx.IsSampleWell1Or2DigitNumber(lastTwo))
                                        {
                                            length = 1;
                                        }
                                        else
                                        {
                                            length = 0;
                                        }
                                    }
                                    else
                                    {
                                        length = 0;
                                    }
                                }
                                else if (sampleText.Length >= 2)
                                {
                                    // For well numbers of 10 or more, only a last pair accepted by
                                    // IsSampleWell2DigitNumberOnly counts as a slot. Any other
                                    // ending gets length 0, so the number is appended.
                                    string lastTwo = sampleText.Substring(sampleText.Length - 2);
                                    RegularExpression regEx = new RegularExpression();
                                    if (regEx.IsSampleWell2DigitNumberOnly(lastTwo))
                                    {
                                        length = 2;
                                    }
                                    else
                                    {
                                        length = 0;
                                    }
                                }
                                else
                                {
                                    length = 0;
                                }
                                // Rebuild step. A slot that passes the two-digit check, or any
                                // one-character slot, is replaced by the number formatted with D2.
                                // Otherwise the formatted number is appended after the whole text.
                                sampleText = this.TextBoxSampleName.Text;
                                if (sampleText.Length >= length)
                                {
                                    string str_non_wlabel_portion = sampleText.Substring(0, sampleText.Length - length);
                                    string w = sampleText.Substring(sampleText.Length - length, length);
                                    RegularExpression regEx = new RegularExpression();
                                    // length == 1 is accepted on its own. Example: with number 7
                                    // and text "Tube5", if "e5" passes only the one-or-two-digit
                                    // check, length is 1, the "5" is cut, and the result is
                                    // "Tube07".
                                    if (regEx.IsSampleWell2DigitNumberOnly(w) || length == 1)
                                    {
                                        // Example: if ConvertToInt gives 7 and "Tube05" ends in an
                                        // accepted two-digit slot, the result is "Tube" + "07" =
                                        // "Tube07". With length 0 the prefix is the whole text, so
                                        // either branch yields the text plus "07".
                                        sampleText = str_non_wlabel_portion + MainForm.ConvertToInt(qswic.w.FixedLabel).ToString("D2");
                                        qswic.SampleName = sampleText;
                                        qswic.w.SampleName = sampleText;
                                    }
                                    else
                                    {
                                        // No numeric slot was found, so the unchanged text gets
                                        // the D2 number added, e.g. "Tube" with number 12 becomes
                                        // "Tube12".
                                        qswic.SampleName = sampleText + MainForm.ConvertToInt(qswic.w.FixedLabel).ToString("D2");
                                        qswic.w.SampleName = qswic.SampleName;
                                    }
                                }
                                else
                                {
                                    qswic.SampleName = this.TextBoxSampleName.Text;
                                    qswic.w.SampleName = qswic.SampleName;
                                }
                            }
                        }
                    }
                    else if (this.TextBoxSampleName.Text.Length >= 3)
                    {
                        // Increment off with at least three characters. If the text ends in the
                        // well label, it is treated as a labelled name: the increment box is
                        // ticked and the label is stripped before storing.
                        string lastThree = this.TextBoxSampleName.Text.Substring(this.TextBoxSampleName.Text.Length - 3, 3);
                        if (lastThree == qswic.w.FixedLabel)
                        {
                            if (!this.checkBoxSampleNameInc.Checked)
                            {
                                // SkipUpdate is true only while the checkbox is changed in code,
                                // and it is reset straight after the assignment.
                                this.SkipUpdate = true;
                                this.checkBoxSampleNameInc.Checked = true;
                                this.SkipUpdate = false;
                            }
                            // Example: "TestB04" with FixedLabel "B04" stores "Test" on both qswic
                            // and qswic.w.
                            qswic.SampleName = this.TextBoxSampleName.Text.Substring(0, this.TextBoxSampleName.Text.Length - 3);
                            qswic.w.SampleName = qswic.SampleName;
                            qswic.dirty = true;
                        }
                        else if (qswic.w.SampleName != this.TextBoxSampleName.Text)
                        {
                            // Otherwise the typed text is stored unchanged, but only when it
                            // differs from qswic.w.SampleName, so an untouched name does not mark
                            // the preview dirty.
                            qswic.SampleName = this.TextBoxSampleName.Text;
                            qswic.w.SampleName = this.TextBoxSampleName.Text;
                            qswic.dirty = true;
                        }
                    }
                    else if (qswic.w.SampleName != this.TextBoxSampleName.Text)
                    {
                        // Text under three characters cannot end in a three-character label, so it
                        // is copied across as typed when it differs.
                        qswic.SampleName = this.TextBoxSampleName.Text;
                        qswic.w.SampleName = qswic.SampleName;
                        qswic.dirty = true;
                    }
                }
                // Ch1 target group. It follows the sample-name rules but writes FAMSampleName and
                // AssayTarget[0]. In the non-WELL modes it assigns and sets dirty only when the
                // built name differs from AssayTarget[0].
                if (this.checkBoxFAMTargetName.Checked)
                {
                    if (this.checkBoxIncFAM.Checked)
                    {
                        if (this.QSFAMTargetIncMode != MainForm.IncrementMode.NONE)
                        {
                            int famLength = 0;
                            if (this.QSFAMTargetIncMode == MainForm.IncrementMode.WELL)
                            {
                                famLength = 3;
                                string famText;
                                // The Ch1 placeholder counts as an empty target, which then
                                // becomes just the well label.
                                if (this.TextBoxFAM.Text == ch1TargetTextBoxDefaultText)  // "enter Ch1 target"
                                {
                                    famText = "";
                                }
                                else
                                {
                                    famText = this.TextBoxFAM.Text;
                                }
                                // Same three-character label rule as the sample name. A matching
                                // suffix is rebuilt around FixedLabel, a different suffix is kept
                                // as typed, and text under three characters gets the label
                                // appended.
                                if (famText.Length >= famLength)
                                {
                                    string str_non_wlabel_portion = famText.Substring(0, famText.Length - famLength);
                                    string w = famText.Substring(famText.Length - famLength, famLength);
                                    if (w != qswic.w.FixedLabel)
                                    {
                                        qswic.FAMSampleName = famText;
                                        qswic.w.AssayTarget[0] = famText;
                                    }
                                    else
                                    {
                                        qswic.FAMSampleName = str_non_wlabel_portion + qswic.w.FixedLabel;
                                        qswic.w.AssayTarget[0] = qswic.FAMSampleName;
                                    }
                                }
                                else
                                {
                                    qswic.FAMSampleName = famText + qswic.w.FixedLabel;
                                    qswic.w.AssayTarget[0] = qswic.FAMSampleName;
                                }
                            }
                            else
                            {
                                // Slot length follows the sample-name rules: up to two trailing
                                // characters for well numbers under 10, only a two-digit match for
                                // 10 and up, and 0 otherwise.
                                string famText = this.TextBoxFAM.Text;
                                if (MainForm.ConvertToInt(qswic.w.FixedLabel) < 10)
                                {
                                    if (famText.Length >= 2)
                                    {
                                        string lastTwo = famText.Substring(famText.Length - 2);
                                        RegularExpression regEx = new RegularExpression();
                                        if (regEx.IsSampleWell2DigitNumberOnly(lastTwo))
                                        {
                                            famLength = 2;
                                        }
                                        else if (regEx.IsSampleWell1Or2DigitNumber(lastTwo))
                                        {
                                            famLength = 1;
                                        }
                                        else
                                        {
                                            famLength = 0;
                                        }
                                    }
                                    else
                                    {
                                        famLength = 0;
                                    }
                                }
                                else if (famText.Length >= 2)
                                {
                                    string lastTwo = famText.Substring(famText.Length - 2);
                                    RegularExpression regEx = new RegularExpression();
                                    if (regEx.IsSampleWell2DigitNumberOnly(lastTwo))
                                    {
                                        famLength = 2;
                                    }
                                    else
                                    {
                                        famLength = 0;
                                    }
                                }
                                else
                                {
                                    famLength = 0;
                                }
                                // The candidate name is built first and compared with
                                // AssayTarget[0], so the preview is flagged dirty only on a real
                                // change.
                                famText = this.TextBoxFAM.Text;
                                if (famText.Length >= famLength)
                                {
                                    string str_non_wlabel_portion = famText.Substring(0, famText.Length - famLength);
                                    string w = famText.Substring(famText.Length - famLength, famLength);
                                    RegularExpression regEx = new RegularExpression();
                                    if (regEx.IsSampleWell2DigitNumberOnly(w) || famLength == 1)
                                    {
                                        // Example: with number 3 and "Gene07" accepted as a
                                        // two-digit slot, famText becomes "Gene03".
                                        famText = str_non_wlabel_portion + MainForm.ConvertToInt(qswic.w.FixedLabel).ToString("D2");
                                        if (qswic.w.AssayTarget[0] != famText)
                                        {
                                            qswic.FAMSampleName = famText;
                                            qswic.w.AssayTarget[0] = famText;
                                            qswic.dirty = true;
                                        }
                                    }
                                    else if (qswic.w.AssayTarget[0] != (famText + MainForm.ConvertToInt(qswic.w.FixedLabel).ToString("D2")))
                                    {
                                        // Appending branch: "Tgt" with well number 12 gives
                                        // "Tgt12".
                                        qswic.FAMSampleName = famText + MainForm.ConvertToInt(qswic.w.FixedLabel).ToString("D2");
                                        qswic.w.AssayTarget[0] = qswic.FAMSampleName;
                                        qswic.dirty = true;
                                    }
                                }
                                else if (qswic.w.AssayTarget[0] != this.TextBoxFAM.Text)
                                {
                                    qswic.FAMSampleName = this.TextBoxFAM.Text;
                                    qswic.w.AssayTarget[0] = qswic.FAMSampleName;
                                    qswic.dirty = true;
                                }
                            }
                        }
                    }
                    else if (this.TextBoxFAM.Text.Length >= 3)
                    {
                        // Increment off with three or more characters. A trailing label match
                        // ticks checkBoxIncFAM, with SkipUpdate raised around it, and stores the
                        // text without the label.
                        string lastThree = this.TextBoxFAM.Text.Substring(this.TextBoxFAM.Text.Length - 3, 3);
                        if (lastThree == qswic.w.FixedLabel)
                        {
                            if (!this.checkBoxIncFAM.Checked)
                            {
                                this.SkipUpdate = true;
                                this.checkBoxIncFAM.Checked = true;
                                this.SkipUpdate = false;
                            }
                            qswic.FAMSampleName = this.TextBoxFAM.Text.Substring(0, this.TextBoxFAM.Text.Length - 3);
                            qswic.w.AssayTarget[0] = qswic.FAMSampleName;
                            qswic.dirty = true;
                        }
                        else if (qswic.w.AssayTarget[0] != this.TextBoxFAM.Text)
                        {
                            // No label suffix: the Ch1 text is stored as typed when it differs
                            // from AssayTarget[0].
                            qswic.FAMSampleName = this.TextBoxFAM.Text;
                            qswic.w.AssayTarget[0] = qswic.FAMSampleName;
                            qswic.dirty = true;
                        }
                    }
                    else if (qswic.w.AssayTarget[0] != this.TextBoxFAM.Text)
                    {
                        // Short Ch1 text is stored directly when it differs from AssayTarget[0].
                        qswic.FAMSampleName = this.TextBoxFAM.Text;
                        qswic.w.AssayTarget[0] = qswic.FAMSampleName;
                        qswic.dirty = true;
                    }
                }
                // Ch1 target type. The combo index selects both the icon, at the same index in
                // FAMTargetImageList, and the type: 0 NotUsed, 1 Unknown, 2 Reference, 3
                // PositiveControl, 4 NegativeControl, 5 Blank, 6 NTC.
                if (this.checkBoxExperimentWellFAMType.Checked)
                {
                    // With no selection (-1), the icon at index 1 is shown. No FillInTargetType
                    // branch matches -1, so AssayType[0] keeps the copied value.
                    if (this.ExperimentWellFAMComboBox.SelectedIndex == -1)
                    {
                        qswic.FAMPictureBox.Image = this.FAMTargetImageList.Images[1];
                    }
                    else
                    {
                        qswic.FAMPictureBox.Image = this.FAMTargetImageList.Images[this.ExperimentWellFAMComboBox.SelectedIndex];
                    }
                    if (this.ExperimentWellFAMComboBox.SelectedIndex == 0)
                    {
                        // Every FillInTargetType call in this method passes false for log21CFR11,
                        // so this preview path writes no audit entries.
                        FillInTargetType(qswic, Well.Type_NotUsed, 0, false);
                    }
                    else if (this.ExperimentWellFAMComboBox.SelectedIndex == 1)
                    {
                        FillInTargetType(qswic, Well.Type_Unknown, 0, false);
                    }
                    else if (this.ExperimentWellFAMComboBox.SelectedIndex == 2)
                    {
                        FillInTargetType(qswic, Well.Type_Reference, 0, false);
                    }
                    else if (this.ExperimentWellFAMComboBox.SelectedIndex == 3)
                    {
                        FillInTargetType(qswic, Well.Type_PositiveControl, 0, false);
                    }
                    else if (this.ExperimentWellFAMComboBox.SelectedIndex == 4)
                    {
                        FillInTargetType(qswic, Well.Type_NegativeControl, 0, false);
                    }
                    else if (this.ExperimentWellFAMComboBox.SelectedIndex == 5)
                    {
                        FillInTargetType(qswic, Well.Type_Blank, 0, false);
                    }
                    else if (this.ExperimentWellFAMComboBox.SelectedIndex == 6)
                    {
                        FillInTargetType(qswic, Well.Type_NTC, 0, false);
                    }
                    // Unknown, Reference, PositiveControl, NegativeControl or NTC on either
                    // channel sets PlateRunNeeded, while NotUsed and Blank alone do not. The test
                    // runs only when the Ch1 type box is ticked, and it reads AssayType[1] before
                    // the Ch2 type group below is applied.
                    if (((((qswic.w.AssayType[0] == Well.Type_NegativeControl) || (qswic.w.AssayType[0] == Well.Type_PositiveControl)) || 
                        (qswic.w.AssayType[0] == Well.Type_Reference)) || 
                        ((qswic.w.AssayType[0] == Well.Type_Unknown) || 
                         (qswic.w.AssayType[0] == Well.Type_NTC))) || 
						(qswic.w.AssayType[1] == Well.Type_NegativeControl) ||
                        (qswic.w.AssayType[1] == Well.Type_PositiveControl) ||
                        (qswic.w.AssayType[1] == Well.Type_Reference) ||
                        (qswic.w.AssayType[1] == Well.Type_Unknown) ||
                         (qswic.w.AssayType[1] == Well.Type_NTC))
                    {
                        MainForm.QSMainForm.PlateRunNeeded = true;
                    }
                }
                // Ch2 target group, with the same logic as Ch1 but using TextBoxVIC,
                // QSVICTargetIncMode, checkBoxIncVIC, VICSampleName and AssayTarget[1].
                if (this.checkBoxVICTargetName.Checked)
                {
                    if (this.checkBoxIncVIC.Checked)
                    {
                        if (this.QSVICTargetIncMode != MainForm.IncrementMode.NONE)
                        {
                            int vicLength = 0;
                            if (this.QSVICTargetIncMode == MainForm.IncrementMode.WELL)
                            {
                                vicLength = 3;
                                string vicText;
                                // The Ch2 placeholder counts as an empty target, so the result is
                                // just FixedLabel.
                                if (this.TextBoxVIC.Text == ch2TargetTextBoxDefaultText)  // "enter Ch2 target"
                                {
                                    vicText = "";
                                }
                                else
                                {
                                    vicText = this.TextBoxVIC.Text;
                                }
                                // WELL mode: a matching three-character label suffix is rebuilt, a
                                // differing one is kept, and shorter text gets the label appended.
                                if (vicText.Length >= vicLength)
                                {
                                    string str_non_wlabel_portion = vicText.Substring(0, vicText.Length - vicLength);
                                    string w = vicText.Substring(vicText.Length - vicLength, vicLength);
                                    if (w != qswic.w.FixedLabel)
                                    {
                                        qswic.VICSampleName = vicText;
                                        qswic.w.AssayTarget[1] = vicText;
                                    }
                                    else
                                    {
                                        qswic.VICSampleName = str_non_wlabel_portion + qswic.w.FixedLabel;
                                        qswic.w.AssayTarget[1] = qswic.VICSampleName;
                                    }
                                }
                                else
                                {
                                    qswic.VICSampleName = vicText + qswic.w.FixedLabel;
                                    qswic.w.AssayTarget[1] = qswic.VICSampleName;
                                }
                            }
                            else
                            {
                                string vicText = this.TextBoxVIC.Text;
                                // Slot length for Ch2 uses the same under-10 and 10-and-up rules
                                // as the sample name and Ch1.
                                if (MainForm.ConvertToInt(qswic.w.FixedLabel) < 10)
                                {
                                    if (vicText.Length >= 2)
                                    {
                                        string lastTwo = vicText.Substring(vicText.Length - 2);
                                        RegularExpression regEx = new RegularExpression();
                                        if (regEx.IsSampleWell2DigitNumberOnly(lastTwo))
                                        {
                                            vicLength = 2;
                                        }
                                        else if (regEx.IsSampleWell1Or2DigitNumber(lastTwo))
                                        {
                                            vicLength = 1;
                                        }
                                        else
                                        {
                                            vicLength = 0;
                                        }
                                    }
                                    else
                                    {
                                        vicLength = 0;
                                    }
                                }
                                else if (vicText.Length >= 2)
                                {
                                    string lastTwo = vicText.Substring(vicText.Length - 2);
                                    RegularExpression regEx = new RegularExpression();
                                    if (regEx.IsSampleWell2DigitNumberOnly(lastTwo))
                                    {
                                        vicLength = 2;
                                    }
                                    else
                                    {
                                        vicLength = 0;
                                    }
                                }
                                else
                                {
                                    vicLength = 0;
                                }
                                // As with Ch1, the candidate name is compared with AssayTarget[1]
                                // before anything is written or dirty is set.
                                vicText = this.TextBoxVIC.Text;
                                if (vicText.Length >= vicLength)
                                {
                                    string str_non_wlabel_portion = vicText.Substring(0, vicText.Length - vicLength);
                                    string w = vicText.Substring(vicText.Length - vicLength, vicLength);
                                    RegularExpression regEx = new RegularExpression();
                                    if (regEx.IsSampleWell2DigitNumberOnly(w) || vicLength == 1)
                                    {
                                        // Example: number 9 and "Ref01" with an accepted two-digit
                                        // slot gives "Ref09".
                                        vicText = str_non_wlabel_portion + MainForm.ConvertToInt(qswic.w.FixedLabel).ToString("D2");
                                        if (qswic.w.AssayTarget[1] != vicText)
                                        {
                                            qswic.VICSampleName = vicText;
                                            qswic.w.AssayTarget[1] = vicText;
                                            qswic.dirty = true;
                                        }
                                    }
                                    else if (qswic.w.AssayTarget[1] != (vicText + MainForm.ConvertToInt(qswic.w.FixedLabel).ToString("D2")))
                                    {
                                        qswic.VICSampleName = vicText + MainForm.ConvertToInt(qswic.w.FixedLabel).ToString("D2");
                                        qswic.w.AssayTarget[1] = qswic.VICSampleName;
                                        qswic.dirty = true;
                                    }
                                }
                                else if (qswic.w.AssayTarget[1] != this.TextBoxVIC.Text)
                                {
                                    qswic.VICSampleName = this.TextBoxVIC.Text;
                                    qswic.w.AssayTarget[1] = qswic.VICSampleName;
                                    qswic.dirty = true;
                                }
                            }
                        }
                    }
                    else if (this.TextBoxVIC.Text.Length >= 3)
                    {
                        // Increment off: a trailing well label ticks checkBoxIncVIC and stores the
                        // text with the label removed.
                        string lastThree = this.TextBoxVIC.Text.Substring(this.TextBoxVIC.Text.Length - 3, 3);
                        if (lastThree == qswic.w.FixedLabel)
                        {
                            if (!this.checkBoxIncVIC.Checked)
                            {
                                this.SkipUpdate = true;
                                this.checkBoxIncVIC.Checked = true;
                                this.SkipUpdate = false;
                            }
                            qswic.VICSampleName = this.TextBoxVIC.Text.Substring(0, this.TextBoxVIC.Text.Length - 3);
                            qswic.w.AssayTarget[1] = qswic.VICSampleName;
                            qswic.dirty = true;
                        }
                        else if (qswic.w.AssayTarget[1] != this.TextBoxVIC.Text)
                        {
                            qswic.VICSampleName = this.TextBoxVIC.Text;
                            qswic.w.AssayTarget[1] = qswic.VICSampleName;
                            qswic.dirty = true;
                        }
                    }
                    else if (qswic.w.AssayTarget[1] != this.TextBoxVIC.Text)
                    {
                        // Short Ch2 text is stored directly when it differs from AssayTarget[1].
                        qswic.VICSampleName = this.TextBoxVIC.Text;
                        qswic.w.AssayTarget[1] = qswic.VICSampleName;
                        qswic.dirty = true;
                    }
                }
                // Ch2 type uses the same index-to-type mapping as Ch1, writing channel 1 with
                // icons from VICTargetImageList. This group does not touch PlateRunNeeded.
                if (this.checkBoxExperimentWellVICType.Checked)
                {
                    // No selection shows the icon at index 1 and leaves AssayType[1] as copied.
                    if (this.ExperimentWellVICComboBox.SelectedIndex == -1)
                    {
                        qswic.VICPictureBox.Image = this.VICTargetImageList.Images[1];
                    }
                    else
                    {
                        qswic.VICPictureBox.Image = this.VICTargetImageList.Images[this.ExperimentWellVICComboBox.SelectedIndex];
                    }
                    if (this.ExperimentWellVICComboBox.SelectedIndex == 0)
                    {
                        FillInTargetType(qswic, Well.Type_NotUsed, 1, false);
                    }
                    else if (this.ExperimentWellVICComboBox.SelectedIndex == 1)
                    {
                        FillInTargetType(qswic, Well.Type_Unknown, 1, false);
                    }
                    else if (this.ExperimentWellVICComboBox.SelectedIndex == 2)
                    {
                        FillInTargetType(qswic, Well.Type_Reference, 1, false);
                    }
                    else if (this.ExperimentWellVICComboBox.SelectedIndex == 3)
                    {
                        FillInTargetType(qswic, Well.Type_PositiveControl, 1, false);
                    }
                    else if (this.ExperimentWellVICComboBox.SelectedIndex == 4)
                    {
                        FillInTargetType(qswic, Well.Type_NegativeControl, 1, false);
                    }
                    else if (this.ExperimentWellVICComboBox.SelectedIndex == 5)
                    {
                        FillInTargetType(qswic, Well.Type_Blank, 1, false);
                    }
                    else if (this.ExperimentWellVICComboBox.SelectedIndex == 6)
                    {
                        FillInTargetType(qswic, Well.Type_NTC, 1, false);
                    }
                }
                // Experiment group. SetComboBoxBasedOnExperimentName runs with the current combo
                // text, and the combo text is read again afterwards, so any change it makes is
                // what gets applied. The literal "add experiment ..." is never stored as a name.
                if (this.checkBoxExperiment.Checked)
                {
                    string text = this.comboBoxExperiments.Text;
                    this.SetComboBoxBasedOnExperimentName(text);
                    if (this.comboBoxExperiments.Text != "add experiment ...")
                    {
                        if ((qswic.ExperimentName != this.comboBoxExperiments.Text) && (this.comboBoxExperiments.Text != "add experiment ..."))
                        {
                            qswic.ExperimentName = this.comboBoxExperiments.Text;
                            qswic.w.ExperimentName = this.comboBoxExperiments.Text;
                            qswic.dirty = true;
                            // exp from FindExperiment supplies the foreground and background
                            // colours, the image and the type string copied onto the preview.
                            MainForm.QSMainForm.FindExperiment(MainForm.QSMainForm.ExperimentList, qswic.ExperimentName, out exp, out expidx);
                            qswic.w.ExperimentForegroundColor = exp.ForegroundColor;
                            qswic.w.ExperimentBackgroundColor = exp.BackgroundColor;
                            // Type strings: AbsoluteQuantitation gives "Absolute Quantification",
                            // RareEventDetection "Rare Event Detection", CopyNumberVariation "Copy
                            // Number Variation", Ratio "Percentage" and Ratio2 "Ratio". Any other
                            // type leaves ExperimentType unchanged.
                            if (exp.Type == Experiment.ExperimentType.AbsoluteQuantitation)
                            {
                                qswic.w.ExperimentType = "Absolute Quantification";
                            }
                            else if (exp.Type == Experiment.ExperimentType.RareEventDetection)
                            {
                                qswic.w.ExperimentType = "Rare Event Detection";
                            }
                            else if (exp.Type == Experiment.ExperimentType.CopyNumberVariation)
                            {
                                qswic.w.ExperimentType = "Copy Number Variation";
                            }
                            else if (exp.Type == Experiment.ExperimentType.Ratio)
                            {
                                qswic.w.ExperimentType = "Percentage";
                            }
                            else if (exp.Type == Experiment.ExperimentType.Ratio2)
                            {
                                qswic.w.ExperimentType = "Ratio";
                            }
                            qswic.PictureBoxExperimentType.Image = exp.Image;
                        }
                        // The main form's experiment list box index is clamped to the last
                        // experiment, so index 5 with 4 experiments becomes 3. With an empty list
                        // the clamp sets -1, which leads to the else branch.
                        if (MainForm.QSMainForm.ListBoxExperiments().SelectedIndex >= MainForm.QSMainForm.ExperimentList.Count)
                        {
                            MainForm.QSMainForm.ListBoxExperiments().SelectedIndex = MainForm.QSMainForm.ExperimentList.Count - 1;
                        }
                        if (MainForm.QSMainForm.ListBoxExperiments().SelectedIndex >= 0)
                        {
                            // When the selected experiment's Wells is non-null, its type overrides
                            // ExperimentType using the same string mapping, setting dirty only on
                            // a real change.
                            Experiment selectedExperiment = MainForm.QSMainForm.ExperimentList[this.QSMainForm.ListBoxExperiments().SelectedIndex];
                            if (selectedExperiment.Wells != null)
                            {
                                if (selectedExperiment.Type == Experiment.ExperimentType.AbsoluteQuantitation)
                                {
                                    if (qswic.w.ExperimentType != "Absolute Quantification")
                                    {
                                        qswic.w.ExperimentType = "Absolute Quantification";
                                        qswic.dirty = true;
                                    }
                                }
                                else if (selectedExperiment.Type == Experiment.ExperimentType.CopyNumberVariation)
                                {
                                    if (qswic.w.ExperimentType != "Copy Number Variation")
                                    {
                                        qswic.w.ExperimentType = "Copy Number Variation";
                                        qswic.dirty = true;
                                    }
                                }
                                else if (selectedExperiment.Type == Experiment.ExperimentType.RareEventDetection)
                                {
                                    if (qswic.w.ExperimentType != "Rare Event Detection")
                                    {
                                        qswic.w.ExperimentType = "Rare Event Detection";
                                        qswic.dirty = true;
                                    }
                                }
                                else if (selectedExperiment.Type == Experiment.ExperimentType.Ratio)
                                {
                                    if (qswic.w.ExperimentType != "Percentage")
                                    {
                                        qswic.w.ExperimentType = "Percentage";
                                        qswic.dirty = true;
                                    }
                                }
                                else if (selectedExperiment.Type == Experiment.ExperimentType.Ratio2)
                                {
                                    if (qswic.w.ExperimentType != "Ratio")
                                    {
                                        qswic.w.ExperimentType = "Ratio";
                                        qswic.dirty = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No experiment selected: the preview's experiment name and comments
                            // are cleared, and the type falls back to "Absolute Quantification".
                            if (qswic.w.ExperimentName != "")
                            {
                                qswic.w.ExperimentName = "";
                                qswic.dirty = true;
                            }
                            if (qswic.w.ExperimentType != "Absolute Quantification")
                            {
                                qswic.w.ExperimentType = "Absolute Quantification";
                                qswic.dirty = true;
                            }
                            if (qswic.w.ExperimentComments != "")
                            {
                                qswic.w.ExperimentComments = "";
                                qswic.dirty = true;
                            }
                        }
                    }
                }
                if (this.checkBoxSuperMix.Checked)
                {
                    // A null or non-string SelectedItem becomes "", so an empty combo clears the
                    // stored super mix.
                    string superMix = this.comboBoxWellSuperMix.SelectedItem as string;
                    if (superMix == null)
                    {
                        superMix = "";
                    }
                    if (qswic.SuperMixName != superMix)
                    {
                        qswic.SuperMixName = superMix;
                        qswic.w.SuperMix = superMix;
                        qswic.dirty = true;
                    }
                }
                // SaveRawData is forced on for every pass, and dirty is set only when it actually
                // flips.
                if (!qswic.SaveRawData)
                {
                    qswic.SaveRawData = true;
                    qswic.dirty = true;
                }
                // After the experiment group, the combo text is applied to both names again
                // whenever the box is ticked, the text differs from qswic.ExperimentName and it is
                // not "add experiment ...".
                if (this.checkBoxExperiment.Checked && (qswic.ExperimentName != this.comboBoxExperiments.Text) &&
                    (this.comboBoxExperiments.Text != "add experiment ..."))
                {
                    qswic.ExperimentName = this.comboBoxExperiments.Text;
                    qswic.w.ExperimentName = this.comboBoxExperiments.Text;
                    qswic.dirty = true;
                }
                // For a NotUsed channel, the concentration label is hidden when the value is null
                // or exactly 0. Trace: null gives GetValueOrDefault 0.0, so the inner test is
                // false and the negation hides the label. A value of 2.5 keeps it. Labels are
                // never made visible here.
                if (qswic.w.AssayType[0] == Well.Type_NotUsed)
                {
                    float? famConcentration = qswic.w.Concentration[0];
                    if (!(((double)(famConcentration.GetValueOrDefault())) != 0.0 && famConcentration.HasValue))
                    {
                        qswic.LabelFAMConcentration.Visible = false;
                    }
                }
                if (qswic.w.AssayType[1] == Well.Type_NotUsed)
                {
                    float? vicConcentration = qswic.w.Concentration[1];
                    if (!(((double) (vicConcentration.GetValueOrDefault())) != 0.0 && vicConcentration.HasValue))
                    {
                        qswic.LabelVICConcentration.Visible = false;
                    }
                }
                // Placeholder texts that reached the preview are replaced by empty strings on both
                // qswic and qswic.w.
                if (qswic.SampleName == "enter sample name")
                {
                    qswic.SampleName = "";
                    qswic.w.SampleName = "";
                }
                if (qswic.FAMSampleName == ch1TargetTextBoxDefaultText)
                {
                    qswic.FAMSampleName = "";
                    qswic.w.AssayTarget[0] = "";
                }
                if (qswic.VICSampleName == ch2TargetTextBoxDefaultText)
                {
                    qswic.VICSampleName = "";
                    qswic.w.AssayTarget[1] = "";
                }
                // Final display pass. Each name is regenerated from qswic.w's stored value, its
                // label control, FixedLabel and that field's increment mode. The experiment name
                // always uses IncrementMode.NONE.
                if (qswic.SampleName != "enter sample name")
                {
                    qswic.SampleName = QSPlateCtrl.adjustSampleNameForDisplay(qswic.LabelSampleName, qswic.w.SampleName, qswic.w.FixedLabel, this.QSSampleIncMode);
                }
                if (qswic.FAMSampleName != ch1TargetTextBoxDefaultText) // "enter Ch1 target"
                {
                    qswic.FAMSampleName = QSPlateCtrl.adjustAssayNameForDisplay(qswic.LabelFAM, qswic.w.AssayTarget[0], qswic.w.FixedLabel, this.QSFAMTargetIncMode);
                }
                if (qswic.VICSampleName != ch2TargetTextBoxDefaultText) // "enter Ch2 target"
                {
                    qswic.VICSampleName = QSPlateCtrl.adjustAssayNameForDisplay(qswic.LabelVIC, qswic.w.AssayTarget[1], qswic.w.FixedLabel, this.QSVICTargetIncMode);
                }
                // The experiment name is reformatted only when the label does not show "add
                // experiment ...".
                if (qswic.LabelExperimentName.Text != "add experiment ...")
                {
                    qswic.ExperimentName = QSPlateCtrl.adjustExperimentNameForDisplay(qswic.LabelExperimentName, qswic.w.ExperimentName, qswic.w.FixedLabel, MainForm.IncrementMode.NONE);
                }
                // Control.Update forces an immediate repaint of any invalidated area of the
                // preview control.
                qswic.Update();
            }
        }

        // Audit entry per channel: {0} old type, {1} new type, {2} well label.
        private static readonly string[] QS21CFR11TargetTypeChangedLogString =
            { "Ch1 target type changed from '{0}' to '{1}' for well {2}.", "Ch2 target type changed from '{0}' to '{1}' for well {2}." };
        
        /// <summary>
        /// CFR21-1, CHANGE TARGET TYPE.
        /// If the 21CFR11 version of the software is active and a change in the assay/target type is about to be made,
        /// logs an associated audit trail entry first, then actually makes the change.
        /// </summary>
        /// <param name="qsWellInfoCtrl">Well whose target type is changing.</param>
        /// <param name="assayTypeString">String representing the new assay/target type.</param>
        /// <param name="channelIndex">Channel index, 0 for ch1, 1 for ch2.</param>
        /// <param name="log21CFR11">Provided as a way to disable logging in this function if you don't want to use it
        /// for a particular case.  Logging still also requires the 21CFR11 version of the software to be active.</param>
        private static void FillInTargetType(QSWellInfoCtrl qsWellInfoCtrl, string assayTypeString, int channelIndex, bool log21CFR11)
        {
            // An unchanged type does nothing at all, so repeated calls with the same value neither
            // log nor set dirty.
            if (qsWellInfoCtrl.w.AssayType[channelIndex] != assayTypeString)
            {
                // Logging needs both the caller's log21CFR11 flag and the global
                // Is21CFR11FunctionalityEnabled switch. channelIndex also indexes the two-entry
                // message array, so only 0 and 1 are valid.
                if (log21CFR11 && QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    // When the well's setup data is blank, an extra "Adding setup info" entry is
                    // written ahead of the type-change entry.
                    if (qsWellInfoCtrl.w.IsSetupDataBlank())
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", qsWellInfoCtrl.w.FixedLabel));
                    }
                    // Logged before the assignment so the old type is still available as the first
                    // format argument, followed by the new type and the well label.
                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format(QS21CFR11TargetTypeChangedLogString[channelIndex],
                        qsWellInfoCtrl.w.AssayType[channelIndex],
                        assayTypeString,
                        qsWellInfoCtrl.w.FixedLabel));
                }
                // The type is written only after any logging, and dirty marks the control as
                // changed for whatever later reads that flag.
                qsWellInfoCtrl.w.AssayType[channelIndex] = assayTypeString;
                qsWellInfoCtrl.dirty = true;
            }
        }
#endregion METHODS
    }
}
