/*
 * Builds the About dialog text, opens the support page and the audit log, checks and strips
 * characters that are not allowed in file names, filters the experiment list by search text, and
 * adds or edits experiments from the add-experiment form. Experiments live in three lists that
 * must stay in step by index: ExperimentNameList, ExperimentList and listBoxExperiments.
 * addExperiment reads every input from QSAddExperimentForm1 and either appends one entry to each
 * of the three lists or updates the entry at the index of the matching name. After either change
 * it pushes the result to the well-editor combo box and the plate control. The About handler reads
 * device versions only while holding ControlLock.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Security;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Transactions;
using DravaRel;
using ZenraBex.AmbientContext;
namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {
        private void AboutButton_Click(object sender, EventArgs e)
        {
            String TitleString = "";
            // The compliance title line is added only when 21 CFR 11 functionality is on.
            // Otherwise TitleString stays empty and the header begins directly with the app name.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled) {
                TitleString = QSVersion.GetAppName() + m_p21CFR11FunctionalityMgr.AppTitleString + "\n";
            }

            string ReleaseNotes = "© 2014 Northwind Instruments, Inc.  All rights reserved.\n\n" +
                TitleString + QSVersion.GetAppName() + " Version:        " + QSVersion.GetAppVersion(4) + "\n";
            // When no run is active, InitRunRoutine is called before the device control is tested
            // under the lock below.
            if (!IsRunning)
                InitRunRoutine(false, false, false, null, null);

            string FWVersionString = string.Empty;
            string deviceMakeInformation = string.Empty;
            bool rc = false;

            string mcuVersion, dllVersion, fpgaVersion, fluidicsVersion;
            mcuVersion = dllVersion = fpgaVersion = fluidicsVersion = string.Empty;
            string additionalVersion1, additionalVersion2, additionalVersion3;
            additionalVersion1 = additionalVersion2 = additionalVersion3 = string.Empty;
            string motionVersion = null;
            string systemVersion = null;
            string peakMethod = "";

            peakMethod += "ZenraBex Engine Version: " + DravaRel.Constants.EngineVersion + "\n\n";
            // Each pair of numeric arguments is printed as major.minor. For example, arguments 0
            // and 47 are printed as "0.47", and 1 and 15 as "1.15". The values are fixed in the
            // code, not read from the device.
            peakMethod += string.Format("{0} Versions -\n    Peak Processing (QX100): {1}.{2}\n    Peak Processing (QX200): {3}.{4}\n    Post Analysis:           {5}.{6}",
                                        "ZenraBex Default Peak Detection", 0, 47, 1, 15, 1, 7);

            // The version strings are read only while holding ControlLock and only if
            // gener8BetaBox2Control is non-null. rc records whether the read happened, so the rest
            // of the method can work outside the lock.
            lock (ControlLock)
            {
                if (gener8BetaBox2Control != null)
                {
                    GetAndSetVersionStrings(out mcuVersion, out dllVersion, out fpgaVersion, out fluidicsVersion, out motionVersion, out systemVersion,
                        out additionalVersion1, out additionalVersion2, out additionalVersion3);
                    rc = true;
                }
            }

            // Without a device control, FWVersionString stays empty. The instrument block nested
            // below is then skipped too, even if an instrument is present.
            if (rc) // we have the version
            {

                FWVersionString = "\n\nMCU Version:      " + mcuVersion +
                    "\nDLL Version:      " + dllVersion +
                    "\nFPGA Version:     " + fpgaVersion +
                    "\nFluidics Version: " + fluidicsVersion;

                // motionVersion and systemVersion start as null. Their lines are added only when
                // GetAndSetVersionStrings leaves them non-null, while the four main versions are
                // always printed.
                if (motionVersion != null)
                {
                    FWVersionString += "\nMotion Version:   " + motionVersion;
                }

                if (systemVersion != null)
                {
                    FWVersionString += "\nSystem Version:   " + systemVersion;
                }

                // The instrument details need both a successful version read and
                // IsInstrumentPresent.
                if (IsInstrumentPresent)
                {
                    // A null or whitespace-only make, model or serial prints as an empty value
                    // after its label, so the labels always appear.
                    deviceMakeInformation = "\n\nInstrument Make:     " + (String.IsNullOrWhiteSpace(this.instrumentMake) ? String.Empty : this.instrumentMake) +
                        "\nInstrument Model:    " + (String.IsNullOrWhiteSpace(this.instrumentModel) ? String.Empty : this.instrumentModel) +
                        "\nInstrument Serial #: " + (String.IsNullOrWhiteSpace(this.instrumentSerialNumber) ? String.Empty : this.instrumentSerialNumber);

                    if (instrumentFirstColorCompensationMatrices != null)
                    {
                        // Matrices are listed in DyeSet.Index order, not dictionary order. Each
                        // matrix has four entries printed as two rows of two: entries 0 and 1 on
                        // the first row, 2 and 3 on the second.
                        var ccms = instrumentFirstColorCompensationMatrices.Values.OrderBy(m => m.DyeSet.Index);

                        // An extra line break separates the matrix section only when at least one
                        // matrix exists, so an empty dictionary adds nothing.
                        if (ccms.Count() > 0)
                        {
                            deviceMakeInformation += "\n";                                
                        }

                        foreach (var ccm in ccms)
                        {
                            // For a dye set named X with entries a, b, c, d, this appends a
                            // heading line for X, then "a    b", then "c    d".
                            deviceMakeInformation += string.Format("\nInstrument Color Compensation Matrix ({0}):\n", ccm.DyeSet.Name) +
                                ccm.Matrix[0].ToString() + "    " + ccm.Matrix[1].ToString() + "\n" +
                                ccm.Matrix[2].ToString() + "    " + ccm.Matrix[3].ToString();
                        }
                    }

                    // The scaled matrices are formatted the same way as the first set and are
                    // printed after it.
                    if (instrumentSecondColorCompensationMatrices != null)
                    {
                        var ccms = instrumentSecondColorCompensationMatrices.Values.OrderBy(m => m.DyeSet.Index);

                        if (ccms.Count() > 0)
                        {
                            deviceMakeInformation += "\n";  
                        }

                        foreach (var ccm in ccms)
                        {
                            deviceMakeInformation += string.Format("\nScaled Instrument Color Compensation Matrix ({0}):\n", ccm.DyeSet.Name) +
                                ccm.Matrix[0].ToString() + "    " + ccm.Matrix[1].ToString() + "\n" +
                                ccm.Matrix[2].ToString() + "    " + ccm.Matrix[3].ToString();
                        }
                    }
                }
            }

            string plateInfo = string.Empty;
            // The plate block is independent of rc. It is shown whenever PlateProjectFilename is
            // non-blank, even with no device connected.
            if (!String.IsNullOrWhiteSpace(PlateProjectFilename))
            {
                // RowBasedInstrumentRun chooses the wording "Row" or "Column". Blank plate fields
                // print empty, as the instrument fields do.
                plateInfo = string.Format("\n\nPlate Acquired By {0}.\n", RowBasedInstrumentRun ? "Row" : "Column") +
                    "Plate Make:     " + (String.IsNullOrWhiteSpace(this.equipmentMake) ? String.Empty : this.equipmentMake) +
                    "\nPlate Model:    " + (String.IsNullOrWhiteSpace(this.equipmentModel) ? String.Empty : this.equipmentModel) +
                    "\nPlate Serial #: " + (String.IsNullOrWhiteSpace(this.equipmentSerialNumber) ? String.Empty : this.equipmentSerialNumber);

                if (equipmentFirstColorCompensationMatrices != null)
                {
                    var ccms = equipmentFirstColorCompensationMatrices.Values.OrderBy(m => m.DyeSet.Index);

                    if (ccms.Count() > 0)
                    {
                        plateInfo += "\n";
                    }

                    foreach (var ccm in ccms)
                    {
                        plateInfo += string.Format("\nPlate Color Compensation Matrix ({0}):\n", ccm.DyeSet.Name) +
                            ccm.Matrix[0].ToString() + "    " + ccm.Matrix[1].ToString() + "\n" +
                            ccm.Matrix[2].ToString() + "    " + ccm.Matrix[3].ToString();
                    }
                }

                if (equipmentSecondColorCompensationMatrices != null)
                {
                    var ccms = equipmentSecondColorCompensationMatrices.Values.OrderBy(m => m.DyeSet.Index);

                    if (ccms.Count() > 0)
                    {
                        plateInfo += "\n";
                    }

                    foreach (var ccm in ccms)
                    {
                        plateInfo += string.Format("\nScaled Plate Color Compensation Matrix ({0}):\n", ccm.DyeSet.Name) +
                            ccm.Matrix[0].ToString() + "    " + ccm.Matrix[1].ToString() + "\n" +
                            ccm.Matrix[2].ToString() + "    " + ccm.Matrix[3].ToString();
                    }
                }
            }

            // The parts are joined as versions, then instrument, then plate. A whitespace-only
            // part is skipped.
            if (!String.IsNullOrWhiteSpace(deviceMakeInformation)) {
                FWVersionString += deviceMakeInformation;
            }

            if (!string.IsNullOrWhiteSpace(plateInfo))
            {
                FWVersionString += plateInfo;
            }

            // Setting TopMost on and then off brings this form to the front without leaving it
            // topmost, before the modal About box opens over it.
            TopMost = true;
            TopMost = false;
            // The About box text is replaced completely each time, so text from an earlier opening
            // never remains.
            QSAboutBox1.richTextBoxAbout.Text = ReleaseNotes + peakMethod + FWVersionString;
            QSAboutBox1.ShowDialog(this);
        }

        private void ContactSupportButton_Click(object sender, EventArgs e)
        {
            // Process.Start with an address opens it in the system's default handler. This call
            // does not wait for the handler.
            System.Diagnostics.Process.Start("http://www.northwind-instruments.example/contact");
        }
        private void ViewLogButton_Click(object sender, EventArgs e)
        {
            // The log dialog opens only if the log form exists and a plate project file name is
            // set. Its save prompt is turned off before it is shown modally.
            if ((m_qs21CFR11LogForm != null) && (PlateProjectFilename != "")) {
                m_qs21CFR11LogForm.ShowSaveMessage(false);
                m_qs21CFR11LogForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns false if the input contains any of these nine characters: \ / : * ? " &lt; &gt;
        /// |. Otherwise it returns true, including for an empty string. For example, "run:1" gives
        /// false and "run_1" gives true. A null input throws when IndexOf is called.
        /// </summary>
        public bool CheckForSpecialChars(string input)
        {
            int index = input.IndexOf("\\");
            if (index > -1) {
                return false;
            }
            index = input.IndexOf("/");
            if (index > -1) {
                return false;
            }
            index = input.IndexOf(":");
            if (index > -1) {
                return false;
            }
            index = input.IndexOf("*");
            if (index > -1) {
                return false;
            }
            index = input.IndexOf("?");
            if (index > -1) {
                return false;
            }
            index = input.IndexOf("\"");
            if (index > -1) {
                return false;
            }
            index = input.IndexOf("<");
            if (index > -1) {
                return false;
            }
            index = input.IndexOf(">");
            if (index > -1) {
                return false;
            }
            index = input.IndexOf("|");
            if (index > -1) {
                return false;
            }
            // Reached only when none of the nine characters was found.
            return true;
        }

        /// <summary>
        /// Warns once for each kind of disallowed character found, then returns the input with
        /// every occurrence of those characters removed. For example, "a/b:c/d" shows two message
        /// boxes, one for "/" and one for ":", and returns "abcd". The input is not rejected; the
        /// caller gets the stripped text.
        /// </summary>
        public string RemoveSpecialChars(string input)
        {
            int index = input.IndexOf("\\");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            index = input.IndexOf("/");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            index = input.IndexOf(":");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            index = input.IndexOf("*");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            index = input.IndexOf("?");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            index = input.IndexOf("\"");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            index = input.IndexOf("<");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            index = input.IndexOf(">");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            index = input.IndexOf("|");
            if (index > -1) {
                MessageBox.Show(this, "The string cannot contain any of the following characters: \\ / : * ? \" < > ", "Illegal Characters Entered Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // The replacements pass the text back and forth between temp and temp1. The last step
            // writes into temp, so temp is the fully stripped result.
            String temp = input.Replace("\\", "");
            String temp1 = temp.Replace("/", "");
            temp = temp1.Replace(":", "");
            temp1 = temp.Replace("*", "");
            temp = temp1.Replace("?", "");
            temp1 = temp.Replace("\"", "");
            temp = temp1.Replace("<", "");
            temp1 = temp.Replace(">", "");
            temp = temp1.Replace("|", "");
            return temp;
        }

        /// <summary>
        /// Fills the add-experiment form's list with the experiments whose text matches
        /// searchString as a literal substring. An empty search copies the whole list instead. A
        /// null searchString throws when Length is read.
        /// </summary>
        public void FindAllExperimentMatchesOfMyString(String searchString)
        {
            if (searchString.Length > 0) {
                QSAddExperimentForm1.ListBox1.Items.Clear();

                // The backslash must be escaped first. Otherwise the backslashes inserted for the
                // other characters would themselves be doubled. For example, "a.b" becomes a\.b,
                // which matches "xa.by" but not "axb". The & step assigns tempSearchSt, so the $
                // step builds on the complete result.
                String tempSearchSt = searchString.Replace(@"\", @"\\");
                String tempSearchSt1 = tempSearchSt.Replace("^", @"\^");
                tempSearchSt = tempSearchSt1.Replace("{", @"\{");
                tempSearchSt1 = tempSearchSt.Replace("}", @"\}");
                tempSearchSt = tempSearchSt1.Replace("[", @"\[");
                tempSearchSt1 = tempSearchSt.Replace("]", @"\]");
                tempSearchSt = tempSearchSt1.Replace("(", @"\(");
                tempSearchSt1 = tempSearchSt.Replace(")", @"\)");
                tempSearchSt = tempSearchSt1.Replace(".", @"\.");
                tempSearchSt1 = tempSearchSt.Replace("*", @"\*");
                tempSearchSt = tempSearchSt1.Replace("+", @"\+");
                tempSearchSt1 = tempSearchSt.Replace("?", @"\?");
                tempSearchSt = tempSearchSt1.Replace("|", @"\|");
                tempSearchSt1 = tempSearchSt.Replace("<", @"\<");
                tempSearchSt = tempSearchSt1.Replace(">", @"\>");
                tempSearchSt1 = tempSearchSt.Replace("-", @"\-");
                tempSearchSt = tempSearchSt1.Replace("&", @"\&");
                tempSearchSt = tempSearchSt.Replace("$", @"\$");

                //Lookin in the main file list
                for (int i = 0; i < listBoxExperiments.Items.Count; i++) {
                    // Regex.IsMatch matches anywhere in the item's text and is case-sensitive
                    // here. An escaped search for "Run" therefore does not match "run1".
                    if (Regex.IsMatch(listBoxExperiments.Items[i].ToString(), tempSearchSt)) {
                        QSAddExperimentForm1.ListBox1.Items.Add(listBoxExperiments.Items[i]);
                    }
                }
            }
            else // empty search, return whole list
            {
                // An empty search shows the full list, in the same order as listBoxExperiments.
                QSAddExperimentForm1.ListBox1.Items.Clear();
                for (int i = 0; i < listBoxExperiments.Items.Count; i++) {
                    QSAddExperimentForm1.ListBox1.Items.Add(listBoxExperiments.Items[i]);
                }
            }
        }

        /// <summary>
        /// Validates one copy-number or assay text box against the stored value of a matching
        /// experiment. The check only applies when the given radio button is checked and the box
        /// text differs from the stored float's ToString. If the box is visible, empty text or text
        /// that fails float.TryParse shows an error, focuses the box and returns false. A change
        /// that passes, or any change in a hidden box, sets skipMessage to false so the caller
        /// treats it as an edit.
        /// </summary>
        public bool CheckCopyNumberValue(
            RadioButton radioButton,
            RichTextBox richTextBox,
            string RefOrTargetName,
            float experimentCopyNumber,
            ref Boolean skipMessage)
        {
            if (radioButton.Checked) {
                // The comparison is between strings. A stored 2 is "2", so the text "2" counts as
                // unchanged, while "2.0" counts as changed and goes on to be parsed.
                if (richTextBox.Text != experimentCopyNumber.ToString()) {
                    if (richTextBox.Visible) {
                        String text = richTextBox.Text;
                        if (text != "") {
                            float nCopyNumber;
                            if (!float.TryParse(text, out nCopyNumber)) {
                                MessageBox.Show(this, RefOrTargetName + " Copy Number is not valid - must be a positive integer", ZenraBexError, MessageBoxButtons.OK);
                                richTextBox.Focus();
                                return false;
                            }
                        }
                        else {
                            MessageBox.Show(this, RefOrTargetName + " Copy Number is not valid - must be a positive integer", ZenraBexError, MessageBoxButtons.OK);
                            richTextBox.Focus();
                            return false;
                        }
                    }
                    // Only clearing skipMessage is done here. The caller may already have cleared
                    // it for other fields.
                    skipMessage = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a new experiment from the form, or edits the existing one whose name matches the
        /// form's name ignoring case. Returns false when the name is empty or a copy-number box
        /// fails CheckCopyNumberValue. With showMessage false, a matching name ends the search
        /// without changing anything, and the method returns true.
        /// </summary>
        public bool addExperiment(bool showMessage)
        {           
            // The search list is refilled and the search box cleared first. This happens even when
            // the attempt is then rejected for an empty name.
            QSAddExperimentForm1.ListBox1.Items.Clear();
            int i = 0;

            for (i = 0; i < listBoxExperiments.Items.Count; i++) {
                QSAddExperimentForm1.ListBox1.Items.Add(listBoxExperiments.Items[i]);
            }
            QSAddExperimentForm1.TextBoxSearch.Text = "";
            bool noChange = true;
            bool experimentFound = false;

            // An empty name is rejected before any list is searched.
            if (QSAddExperimentForm1.experimentNameControlRichTextBox().Text == null || QSAddExperimentForm1.experimentNameControlRichTextBox().Text == "") {
                if (showMessage) {
                    MessageBox.Show(this, "Please enter a valid experiment name", "Experiment Name Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                return false;
            }
            // ExperimentNameList is searched with a current-culture, case-insensitive comparison.
            // The index i of a match is reused after the loop to reach the same experiment in
            // ExperimentList and listBoxExperiments.
            for (i = 0; i < ExperimentNameList.Count; i++) {
                if (string.Equals(QSAddExperimentForm1.experimentNameControlRichTextBox().Text, ExperimentNameList[i], StringComparison.CurrentCultureIgnoreCase)) {
                    noChange = false;
                    if (showMessage) {
                        bool skipMessage = true;
                        // This comparison is case-sensitive, unlike the search. Typing "ASSAY1"
                        // for a stored "Assay1" matches the name, counts as a change, and later
                        // sets nameChanged.
                        if (ExperimentList[i].Name != QSAddExperimentForm1.experimentNameControlRichTextBox().Text) {
                            skipMessage = false;
                        }
                        if (QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked && ExperimentList[i].Type != Experiment.ExperimentType.AbsoluteQuantitation) {
                            skipMessage = false;
                        }
                        if (QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked && ExperimentList[i].Type != Experiment.ExperimentType.CopyNumberVariation) {
                            skipMessage = false;
                        }
                        if (QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked && ExperimentList[i].Type != Experiment.ExperimentType.RareEventDetection) {
                            skipMessage = false;
                        }
                        if (QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked && ExperimentList[i].Type != Experiment.ExperimentType.Ratio) {
                            skipMessage = false;
                        }

                        // The copy-number boxes are checked against
                        // ExperimentControlTypeRadioButton2 and the assay boxes against
                        // ExperimentControlTypeRadioButton4. Each call can stop the whole add with
                        // false.
                        if (!CheckCopyNumberValue(QSAddExperimentForm1.ExperimentControlTypeRadioButton2, QSAddExperimentForm1.richTextBoxReferenceCopyNumber, "Reference", ExperimentList[i].ReferenceCopyNumber, ref skipMessage)) {
                            return false;
                        }
                        if (!CheckCopyNumberValue(QSAddExperimentForm1.ExperimentControlTypeRadioButton2, QSAddExperimentForm1.richTextBoxTargetCopyNumber, "Target", ExperimentList[i].TargetCopyNumber, ref skipMessage)) {
                            return false;
                        }
                        if (!CheckCopyNumberValue(QSAddExperimentForm1.ExperimentControlTypeRadioButton4, QSAddExperimentForm1.richTextBoxReferenceAssayNumber, "Reference", ExperimentList[i].ReferenceAssayNumber, ref skipMessage)) {
                            return false;
                        }
                        if (!CheckCopyNumberValue(QSAddExperimentForm1.ExperimentControlTypeRadioButton4, QSAddExperimentForm1.richTextBoxTargetAssayNumber, "Target", ExperimentList[i].TargetAssayNumber, ref skipMessage)) {
                            return false;
                        }

                        // Comments and the button's current colors are compared too. Any
                        // difference marks the experiment as edited.
                        if (ExperimentList[i].Comments != QSAddExperimentForm1.RichTextBoxComments().Text) {
                            skipMessage = false;
                        }
                        if (ExperimentList[i].ForegroundColor != QSAddExperimentForm1.ButtonExperiment.ForeColor) {
                            skipMessage = false;
                        }
                        if (ExperimentList[i].BackgroundColor != QSAddExperimentForm1.ButtonExperiment.BackColor) {
                            skipMessage = false;
                        }
                        // dr is fixed at Yes here, so any difference sets experimentFound and
                        // breaks with i still pointing at the match. The edit is confirmed later
                        // by a real dialog. If nothing differs, the loop goes on to the remaining
                        // names and experimentFound stays false.
                        if (skipMessage == false) {
                            DialogResult dr = DialogResult.Yes;
                            if (dr == DialogResult.Yes) {
                                experimentFound = true;
                                noChange = false;
                                break;
                            }
                            else if (dr == DialogResult.No) {
                                return false;
                            }
                            else if (dr == DialogResult.Cancel) {
                                return false;
                            }
                        }
                    }
                    else {
                        // With showMessage false, the first matching name stops the search.
                        // noChange is already false, so neither add nor edit runs.
                        break;
                    }
                }
            }
            // noChange stays true only when no stored name matched, so this branch appends a new
            // experiment.
            if (noChange == true) {

                // With no type button checked, the type stays AbsoluteQuantitation.
                Experiment.ExperimentType exptType = Experiment.ExperimentType.AbsoluteQuantitation;
                if (QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked) {
                    exptType = Experiment.ExperimentType.AbsoluteQuantitation;
                }
                else if (QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked) {
                    exptType = Experiment.ExperimentType.CopyNumberVariation;
                }
                else if (QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked) {
                    exptType = Experiment.ExperimentType.RareEventDetection;
                }
                else if (QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked) {
                    exptType = Experiment.ExperimentType.Ratio;
                }

                // The name goes into ExperimentNameList before the experiment goes into
                // ExperimentList. Both are appended together with the list box entry below, which
                // keeps the three lists at the same index.
                ExperimentNameList.Add(QSAddExperimentForm1.experimentNameControlRichTextBox().Text);
                uint val = 2;
                uint val1 = 1;

                Experiment experimentItem = null;
                // exptType is always one of the four values set above, and each has a branch here,
                // so experimentItem is non-null when it is used below.
                if ((exptType == Experiment.ExperimentType.AbsoluteQuantitation) || (exptType == Experiment.ExperimentType.RareEventDetection)) {
                    experimentItem = new Experiment(QSAddExperimentForm1.experimentNameControlRichTextBox().Text, exptType,
                        QSAddExperimentForm1.RichTextBoxComments().Text, QSAddExperimentForm1.ButtonExperiment.ForeColor, QSAddExperimentForm1.ButtonExperiment.BackColor, 2, 1, 1, 1, null, 1);
                }
                else if (exptType == Experiment.ExperimentType.Ratio) {
                    val = 1;
                    // UInt32.TryParse sets its out value to 0 on failure. In this branch the
                    // results are not stored directly; the assay numbers are applied by the
                    // visibility checks further down.
                    UInt32.TryParse(QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Text, out val);
                    UInt32.TryParse(QSAddExperimentForm1.richTextBoxTargetAssayNumber.Text, out val1);
                    experimentItem = new Experiment(QSAddExperimentForm1.experimentNameControlRichTextBox().Text, exptType,
                        QSAddExperimentForm1.RichTextBoxComments().Text, QSAddExperimentForm1.ButtonExperiment.ForeColor, QSAddExperimentForm1.ButtonExperiment.BackColor, 2, 1, 1, 1, null, 1 );

                }
                else if(exptType == Experiment.ExperimentType.NoTemplateControl)
                {
                    val = 1;
                    experimentItem = new Experiment(QSAddExperimentForm1.experimentNameControlRichTextBox().Text, exptType,
                        QSAddExperimentForm1.RichTextBoxComments().Text, QSAddExperimentForm1.ButtonExperiment.ForeColor, QSAddExperimentForm1.ButtonExperiment.BackColor, 2, 1, 1, 1, null, 1);
                }
                else if (exptType == Experiment.ExperimentType.CopyNumberVariation) {
                    bool succRef = false;
                    bool succTarget = false;
                    // The copy numbers are parsed as unsigned integers, so "2.5" or "-1" fails,
                    // and the value set by the constructor is kept for that field.
                    succRef = UInt32.TryParse(QSAddExperimentForm1.richTextBoxReferenceCopyNumber.Text, out val);
                    succTarget = UInt32.TryParse(QSAddExperimentForm1.richTextBoxTargetCopyNumber.Text, out val1);
                    experimentItem = new Experiment(QSAddExperimentForm1.experimentNameControlRichTextBox().Text, exptType,
                        QSAddExperimentForm1.RichTextBoxComments().Text, QSAddExperimentForm1.ButtonExperiment.ForeColor, QSAddExperimentForm1.ButtonExperiment.BackColor, 2, 1, 1, 1, null, 1);
                    if (succRef) {
                        experimentItem.ReferenceCopyNumber = (float)val;
                    }
                    if (succTarget) {
                        experimentItem.TargetCopyNumber = (float)val1;
                    }
                }
                // Assay numbers, reaction volume and dilution factor are applied only when their
                // box is visible and the text parses. A hidden box never overrides the
                // constructor's value, whatever the type.
                if (QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Visible) {
                    bool succRefAssay = false;
                    succRefAssay = UInt32.TryParse(QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Text, out val);
                    if (succRefAssay) {
                        experimentItem.ReferenceAssayNumber = (float)val;
                    }
                }
                if (QSAddExperimentForm1.richTextBoxTargetAssayNumber.Visible) {
                    bool succTargetAssay = false;
                    succTargetAssay = UInt32.TryParse(QSAddExperimentForm1.richTextBoxTargetAssayNumber.Text, out val1);
                    if (succTargetAssay) {
                        experimentItem.TargetAssayNumber = (float)val1;
                    }
                }
                // Reaction volume and dilution factor are parsed as floats, so fractional values
                // such as "20.5" are accepted, unlike the integer copy and assay numbers.
                if (QSAddExperimentForm1.richTextBoxReactionVolume.Visible) {
                    bool succReaction;
                    float reactionVolume;
                    succReaction = false;
                    succReaction = float.TryParse(QSAddExperimentForm1.richTextBoxReactionVolume.Text, out reactionVolume);
                    if (succReaction) {
                        experimentItem.ReactionVolume = reactionVolume;
                    }
                }
                if (QSAddExperimentForm1.richTextBoxDilutionFactor.Visible) {
                    float dilutionFactor;
                    bool succDilution;
                    succDilution = false;
                    succDilution = float.TryParse(QSAddExperimentForm1.richTextBoxDilutionFactor.Text, out dilutionFactor);
                    if (succDilution) {
                        experimentItem.DilutionFactor = dilutionFactor;
                    }
                }
                // The new experiment becomes the last entry of ExperimentList. The list box entry
                // added next puts it at the same index as its name.
                ExperimentList.Add(experimentItem);

                listBoxExperiments.Items.Add(QSAddExperimentForm1.experimentNameControlRichTextBox().Text);
                QSAddExperimentForm1.ColorPickerBackground.Value = QSAddExperimentForm1.ButtonExperiment.BackColor;
                QSAddExperimentForm1.ColorPickerForeground.Value = QSAddExperimentForm1.ButtonExperiment.ForeColor;

                // SkipUpdate is raised while the well-editor combo's text is set and the
                // experiment image is updated, and it is lowered afterward.
                QSWellEditorForm1.SkipUpdate = true;
                QSWellEditorForm1.ComboBoxExperiments().Text = QSAddExperimentForm1.experimentNameControlRichTextBox().Text;

                QSAddExperimentForm1.UpdateExperimentImage(exptType);

                QSWellEditorForm1.SkipUpdate = false;
                string experimentName = QSAddExperimentForm1.experimentNameControlRichTextBox().Text;
                // The index Count - 1 refers to the experiment just appended. Its Image supplies
                // the combo entry's picture.
                int expListCount = ExperimentList.Count - 1;
                // AddImageComboItem returns the index of the new combo entry. That index is used
                // to select the entry a few lines later.
                int comboBoxIndex = AddImageComboItem(QSWellEditorForm1.ComboBoxExperiments(), QSWellEditorForm1.ComboBoxExperiments().imageList, ExperimentList[expListCount].Image, experimentName);
                // The search list is refilled so it includes the new name.
                QSAddExperimentForm1.ListBox1.Items.Clear();
                
                for (i = 0; i < listBoxExperiments.Items.Count; i++) {
                    QSAddExperimentForm1.ListBox1.Items.Add(listBoxExperiments.Items[i]);
                }
                QSWellEditorForm1.SkipUpdate = true;
                // The selection is also made while SkipUpdate is raised.
                QSWellEditorForm1.ComboBoxExperiments().SelectedIndex = comboBoxIndex;
                QSWellEditorForm1.SkipUpdate = false;
  
                // The plate layout is enabled, and the wells linked to this experiment name are
                // refreshed through the plate control.
                qsPlateCtrl1.tableLayoutPanelPlateLayoutData.Enabled = true;
                QSAddExperimentForm1.experimentNameControlRichTextBox().SelectAll();
                qsPlateCtrl1.UpdateWellCtrlWithCorrespondingExperimentInfo(experimentName, false, false, true);               
            }
            else {
                // An edit happens only after the user confirms in a Yes/No dialog. When no field
                // differed, experimentFound is false and nothing is shown or changed.
                if (experimentFound == true) {
                    DialogResult dr = MessageBox.Show(this, "Are you sure you want to modify this experiment",
                        "Edit Experiment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes) {
                        // nameChanged uses the same case-sensitive test as the search loop, so a
                        // change in letter case alone still renames the experiment.
                        bool nameChanged = false;
                        if( ExperimentList[i].Name != QSAddExperimentForm1.experimentNameControlRichTextBox().Text )
                        {
                            nameChanged = true;
                        }

                        Experiment.ExperimentType exptType = Experiment.ExperimentType.AbsoluteQuantitation;
                        if (QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked) {
                            exptType = Experiment.ExperimentType.AbsoluteQuantitation;
                        }
                        else if (QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked) {
                            exptType = Experiment.ExperimentType.CopyNumberVariation;
                        }
                        else if (QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked) {
                            exptType = Experiment.ExperimentType.RareEventDetection;
                        }
                        else if (QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked) {
                            exptType = Experiment.ExperimentType.Ratio;
                        }

                        // The stored experiment is overwritten in place at index i. Its colors
                        // come from the form's color pickers.
                        ExperimentList[i].Name = QSAddExperimentForm1.experimentNameControlRichTextBox().Text;
                        ExperimentList[i].Type = exptType;
                        ExperimentList[i].ForegroundColor = QSAddExperimentForm1.ColorPickerForeground.Value;
                        ExperimentList[i].BackgroundColor = QSAddExperimentForm1.ColorPickerBackground.Value;
                        ExperimentList[i].Comments = QSAddExperimentForm1.RichTextBoxComments().Text;

                        float val = 1;
                        float val1 = 1;
                        // Both assay numbers are parsed as floats whatever the type, and each is
                        // stored only when its text parses.
                        if (float.TryParse(QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Text, out val)) {
                            ExperimentList[i].ReferenceAssayNumber = val;
                        }
                        if (float.TryParse(QSAddExperimentForm1.richTextBoxTargetAssayNumber.Text, out val1)) {
                            ExperimentList[i].TargetAssayNumber = val1;
                        }
                        float val2 = 2;
                        float val3 = 1;

                        if (exptType == Experiment.ExperimentType.Ratio) {
                            val2 = 1;
                        }
                        else if( exptType == Experiment.ExperimentType.NoTemplateControl)
                        {
                            val2 = 1;
                        }
                        else if (exptType == Experiment.ExperimentType.CopyNumberVariation) {
                            // Copy numbers are updated only for the CopyNumberVariation type. Here
                            // they are parsed as floats, unlike the unsigned-integer parse used
                            // when adding.
                            if (float.TryParse(QSAddExperimentForm1.richTextBoxReferenceCopyNumber.Text, out val2)) {
                                ExperimentList[i].ReferenceCopyNumber = val2;
                            }
                            if (float.TryParse(QSAddExperimentForm1.richTextBoxTargetCopyNumber.Text, out val3)) {
                                ExperimentList[i].TargetCopyNumber = val3;
                            }
                        }
                        // The bitmap is rebuilt after all fields are set, and the wells are then
                        // refreshed under the possibly new name.
                        ExperimentList[i].UpdateExperimentBitmap();
                        string experimentName = QSAddExperimentForm1.experimentNameControlRichTextBox().Text;
                        qsPlateCtrl1.UpdateWellCtrlWithCorrespondingExperimentInfo(experimentName, false, false, true);
                        // On a rename, the name list and the list box entry at i are replaced. The
                        // three lists stay aligned by index, which later searches rely on.
                        if (nameChanged) {
                            ExperimentNameList[i] = ExperimentList[i].Name;
                            listBoxExperiments.Items[i] = ExperimentList[i].Name;
                            listBoxExperiments.Items.RemoveAt(i);
                            listBoxExperiments.Items.Insert(i, ExperimentList[i].Name);
                        }
                    }
                    else if (dr == DialogResult.No) {
                        // set current values
                        QSAddExperimentForm1.richTextBoxReferenceCopyNumber.Text = (ExperimentList[i].ReferenceCopyNumber).ToString();
                        // Answering No copies every stored value back into the form, including the
                        // colors and the type radio button. The form then shows the experiment
                        // unchanged.
                        QSAddExperimentForm1.richTextBoxTargetCopyNumber.Text = (ExperimentList[i].TargetCopyNumber).ToString();
                        QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Text = (ExperimentList[i].ReferenceAssayNumber).ToString();
                        QSAddExperimentForm1.richTextBoxTargetAssayNumber.Text = (ExperimentList[i].TargetAssayNumber).ToString();
                        QSAddExperimentForm1.RichTextBoxComments().Text = ExperimentList[i].Comments;
                        QSAddExperimentForm1.ButtonExperiment.ForeColor = ExperimentList[i].ForegroundColor;
                        QSAddExperimentForm1.ButtonExperiment.BackColor = ExperimentList[i].BackgroundColor;
                        QSAddExperimentForm1.ColorPickerBackground.Value = ExperimentList[i].BackgroundColor;
                        QSAddExperimentForm1.ColorPickerForeground.Value = ExperimentList[i].ForegroundColor;

                        if (ExperimentList[i].Type == Experiment.ExperimentType.AbsoluteQuantitation) {
                            QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked = true;

                        }
                        else if (ExperimentList[i].Type == Experiment.ExperimentType.CopyNumberVariation) {
                            QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked = true;

                        }
                        else if (ExperimentList[i].Type == Experiment.ExperimentType.RareEventDetection) {
                            QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked = true;

                        }
                        else if (ExperimentList[i].Type == Experiment.ExperimentType.Ratio) {
                            QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked = true;
                        }
                        // Only the bitmap is rebuilt on this path. The stored values are not
                        // modified.
                        ExperimentList[i].UpdateExperimentBitmap();
                    }
                }

            }
            // Reaching this line returns true whether an experiment was added, edited, restored to
            // the form, or left untouched.
            return true;
        
        }

        /// <summary>
        /// Replaces the picture for an existing experiment name in both image lists and returns its
        /// index. An unknown non-empty name is added through AddImageComboItem, and an unknown
        /// empty name returns -1. The index found in ExperimentImageList is also used in imageList,
        /// so the two lists must hold their images in the same order.
        /// </summary>
        public int EditImageComboItem(ImageCombo imageComboBox, ImageList imageList, Image image, string text)
        {
            // The key lookup is done only in ExperimentImageList, by the experiment's name.
            int addIndex = ExperimentImageList.Images.IndexOfKey(text);
            if (addIndex == -1) {
                if (text != "")
                    return AddImageComboItem(imageComboBox, imageList, image, text);
                return -1;
            }
            ImageComboItem item = new ImageComboItem();
            item.ForeColor = Color.Transparent;
            item.ImageIndex = addIndex;
            item.Mark = false;
            item.Tag = null;
            item.Text = text;
            // The image is replaced and the key set again in both lists, so later IndexOfKey
            // lookups by this name find it.
            imageList.Images[addIndex] = image;
            ExperimentImageList.Images[addIndex] = image;
            imageList.Images.SetKeyName(addIndex, text);
            ExperimentImageList.Images.SetKeyName(addIndex, text);
            // The returned index is the image's position in the lists, which has the same value as
            // the key found earlier.
            return addIndex;
        }
    }
}
