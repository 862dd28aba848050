/*
 * Rebuilds the plate-layout grid from the shared setup list, keeps the experiment library in step
 * with it, and clears or resets single wells. LoadPlateLayout walks MainForm.QSMainForm.SetupList
 * by index and copies each well into the matching QSWellInfoCtrl. It then sets the channel icons,
 * names, concentration labels and selection, and mirrors the selection into the mini plate. It
 * also reconciles the well's experiment with ExperimentNameList, ExperimentList,
 * listBoxExperiments and the well editor combo, initialises the SPDTree entry, and copies the
 * control into WorkingPlateWellList, after which the working list is copied to BackupPlateWellList
 * and the plate is marked clean. RemoveExperimentFromTable strips one experiment from every
 * matching grid cell and reprocesses Rare Event Detection wells, while the two ResetWellInfoCtrl
 * overloads blank a full or mini well control and reset its well data.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
    {
        /// <summary>
        /// UpdateExperimentLibrary decides whether a library entry whose name matches a well's
        /// experiment (ignoring case) but whose properties differ is rebuilt from the well.
        /// IsTemplate blanks both concentration label texts, which also leaves them transparent.
        /// Every index in SetupList must map to a position holding a control in both the main grid
        /// and the mini grid, because both casts are dereferenced without a null check. The same
        /// index is also used on SPDTree, PeakDataSet, EventGatingFlagsSet, EventClusterCallsSet
        /// and WorkingPlateWellList.
        /// </summary>
        public void LoadPlateLayout(bool UpdateExperimentLibrary = true, bool IsTemplate = false)
        {
            // Layout is suspended so that the many child-control changes made per well do not each
            // trigger a relayout; it is resumed once after the loop ends.
            tableLayoutPanelPlateLayoutData.SuspendLayout();

            QSWellInfoCtrl tmpCtrl = MainForm.QSMainForm.currentWellCtrl;
            QSMiniWellInfoCtrl tmpMiniCtrl = MainForm.QSMainForm.currentMiniWellCtrl;
            tmpCtrl = null;
            tmpMiniCtrl = null;

            int index = 0;
            // The well count is read once, so the loop covers exactly the wells present in
            // SetupList when the method starts.
            int setuplistcount = MainForm.QSMainForm.SetupList.Count;
            Well wellinfo;
            Point point;
            string tmpNameStr;

            // Clears the experiment list box selection before the loop below renames, removes and
            // reinserts its items.
            MainForm.QSMainForm.listBoxExperiments.SelectedIndex = -1;

            Color FGColor;
            Color BGColor;
            // The three increment modes are reassigned for every well before use, so no value
            // carries over from the previous well.
            MainForm.IncrementMode FAMincrementMode = MainForm.IncrementMode.NONE;
            MainForm.IncrementMode VICincrementMode = MainForm.IncrementMode.NONE;
            MainForm.IncrementMode expincrementMode = MainForm.IncrementMode.NONE;
            Experiment.ExperimentType experimentType = Experiment.ExperimentType.AbsoluteQuantitation;

            for (index = 0; index < setuplistcount; index++)
            {
               
                // ConvertToRowColumn returns the row in point.X and the column in point.Y.
                // GetControlFromPosition takes column first, so both grid lookups pass point.Y
                // before point.X.
                point = MainForm.ConvertToRowColumn(index);
                tmpNameStr = MainForm.ConvertToString(index);
                wellinfo = (Well)MainForm.QSMainForm.SetupList[index];
                tmpCtrl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(point.Y, point.X);
                tmpMiniCtrl = (QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(point.Y, point.X);
                // The setup well is copied into the control's own Well first, because the colour
                // defaults and display-name adjustments below read tmpCtrl.w rather than wellinfo.
                tmpCtrl.w.Copy(wellinfo);


                // AssayType[0] is the FAM channel; each recognised type selects a fixed index in
                // FAMTargetImageList, for example Type_NotUsed selects 0 and Type_NTC selects 6. A
                // type string matching none of the seven constants leaves whatever image the
                // control already showed.
                if (wellinfo.AssayType[0] == Well.Type_Reference)
                {
                    tmpCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[2];
                }
                else if (wellinfo.AssayType[0] == Well.Type_Blank)
                {
                    tmpCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[5];
                }
                else if (wellinfo.AssayType[0] == Well.Type_Unknown)
                {
                    tmpCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[1];
                }
                else if (wellinfo.AssayType[0] == Well.Type_PositiveControl)
                {
                    tmpCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[3];
                }
                else if (wellinfo.AssayType[0] == Well.Type_NegativeControl)
                {
                    tmpCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[4];
                }
                else if (wellinfo.AssayType[0] == Well.Type_NotUsed)
                {
                    tmpCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[0];
                }
                else if (wellinfo.AssayType[0] == Well.Type_NTC)
                {
                    tmpCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[6];
                }

                // Same mapping for the VIC channel, AssayType[1], using the same index per type
                // but taken from VICTargetImageList.
                if (wellinfo.AssayType[1] == Well.Type_Reference)
                {
                    tmpCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[2];
                }
                else if (wellinfo.AssayType[1] == Well.Type_Blank)
                {
                    tmpCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[5];
                }
                else if (wellinfo.AssayType[1] == Well.Type_Unknown)
                {
                    tmpCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[1];
                }
                else if (wellinfo.AssayType[1] == Well.Type_PositiveControl)
                {
                    tmpCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[3];
                }
                else if (wellinfo.AssayType[1] == Well.Type_NegativeControl)
                {
                    tmpCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[4];
                }
                else if (wellinfo.AssayType[1] == Well.Type_NotUsed)
                {
                    tmpCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[0];
                }
                else if (wellinfo.AssayType[1] == Well.Type_NTC)
                {
                    tmpCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[6];
                }

                // The raw sample name is stored here and then replaced by its display form further
                // down; the well type label is always cleared.
                tmpCtrl.SampleName = wellinfo.SampleName;
                tmpCtrl.WellType = "";

                tmpCtrl.ExperimentName = wellinfo.ExperimentName;


                // Only wells with a non-empty experiment name get a rebuilt experiment bitmap. A
                // colour counts as unset only when its Win32 value equals that of Color.Empty and
                // its alpha is zero. Color.Black also converts to Win32 value 0 but has alpha 255,
                // so an explicitly black colour is kept. An unset colour is replaced by the first
                // contrasting colour.
                if (tmpCtrl.ExperimentName != "")
                {
                    if (ColorTranslator.ToWin32(tmpCtrl.w.ExperimentForegroundColor) == ColorTranslator.ToWin32(Color.Empty)
                        && tmpCtrl.w.ExperimentForegroundColor.A == 0)
                    {
                        tmpCtrl.w.ExperimentForegroundColor = Experiment.ContrastingForegroundColors[0];
                    }

                    if (ColorTranslator.ToWin32(tmpCtrl.w.ExperimentBackgroundColor) == ColorTranslator.ToWin32(Color.Empty)
                        && tmpCtrl.w.ExperimentBackgroundColor.A == 0)
                    {
                        tmpCtrl.w.ExperimentBackgroundColor = Experiment.ContrastingBackgroundColors[0];
                    }

                    // The bitmap is built from the experiment type string and the two colours just
                    // settled, drawn at full alpha 255.
                    tmpCtrl.PictureBoxExperimentType.Image = Experiment.CreateExperimentBitmap(
                        tmpCtrl.w.ExperimentType, tmpCtrl.w.ExperimentForegroundColor, tmpCtrl.w.ExperimentBackgroundColor, 255);
                }

                // The plate is flagged as needing a run when either channel is a negative or
                // positive control, reference or unknown; Blank, NTC and NotUsed do not count.
                // This method only ever sets the flag to true, so one qualifying well is enough
                // for the whole plate.
                if (wellinfo.AssayType[0] == Well.Type_NegativeControl || wellinfo.AssayType[0] == Well.Type_PositiveControl ||
                    wellinfo.AssayType[0] == Well.Type_Reference || wellinfo.AssayType[0] == Well.Type_Unknown ||
                    wellinfo.AssayType[1] == Well.Type_NegativeControl || wellinfo.AssayType[1] == Well.Type_PositiveControl ||
                    wellinfo.AssayType[1] == Well.Type_Reference || wellinfo.AssayType[1] == Well.Type_Unknown)
                {
                    MainForm.QSMainForm.PlateRunNeeded = true;
                }

                tmpCtrl.FAMSampleName = wellinfo.AssayTarget[0];
                tmpCtrl.VICSampleName = wellinfo.AssayTarget[1];
                // Only the selected flag is copied here; the select or deselect call and the
                // mirroring into the mini control happen further down.
                tmpCtrl.selected = wellinfo.Selected;

                experimentType = Experiment.ExperimentType.AbsoluteQuantitation;
                tmpCtrl.SaveRawData = wellinfo.SaveRawData;

                // Both concentration labels are made visible for every well; whether their text
                // can actually be seen is decided later by their fore and back colours.
                tmpCtrl.LabelFAMConcentration.Visible = true;
                tmpCtrl.LabelVICConcentration.Visible = true;

                // check if sample name has already been updated from a "running experiment"
                if (tmpCtrl.SampleName.Length >= 3 && tmpCtrl.SampleName.Substring(tmpCtrl.SampleName.Length - 3, 3) == tmpCtrl.w.FixedLabel)
                {
                    // Each test asks whether the name ends with the well's FixedLabel. For
                    // example, if FixedLabel were "B07", a name "Sample_B07" gives WELL and
                    // "Sample" gives NONE. The Length guard comes first, so names shorter than
                    // three characters give NONE instead of reaching Substring. The sample-name
                    // test feeds FAMincrementMode and the FAM target-name test feeds
                    // expincrementMode, and the calls below use them in that pairing.
                    FAMincrementMode = MainForm.IncrementMode.WELL;
                }
                else
                {
                    FAMincrementMode = MainForm.IncrementMode.NONE;
                }

                if (tmpCtrl.FAMSampleName.Length >= 3 && tmpCtrl.FAMSampleName.Substring(tmpCtrl.FAMSampleName.Length - 3, 3) == tmpCtrl.w.FixedLabel)
                {
                    expincrementMode = MainForm.IncrementMode.WELL;
                }
                else
                {
                    expincrementMode = MainForm.IncrementMode.NONE;
                }

                if (tmpCtrl.VICSampleName.Length >= 3 && tmpCtrl.VICSampleName.Substring(tmpCtrl.VICSampleName.Length - 3, 3) == tmpCtrl.w.FixedLabel)
                {
                    VICincrementMode = MainForm.IncrementMode.WELL;
                }
                else
                {
                    VICincrementMode = MainForm.IncrementMode.NONE;
                }

                // The adjust helpers are given the label to write into and the raw names from
                // tmpCtrl.w, not the control properties set above. The experiment name is always
                // adjusted with IncrementMode.NONE.
                tmpCtrl.SampleName = adjustSampleNameForDisplay(tmpCtrl.LabelSampleName, tmpCtrl.w.SampleName, tmpCtrl.w.FixedLabel, FAMincrementMode);
                tmpCtrl.FAMSampleName = adjustAssayNameForDisplay(tmpCtrl.LabelFAM, tmpCtrl.w.AssayTarget[0], tmpCtrl.w.FixedLabel, expincrementMode);
                tmpCtrl.VICSampleName = adjustAssayNameForDisplay(tmpCtrl.LabelVIC, tmpCtrl.w.AssayTarget[1], tmpCtrl.w.FixedLabel, VICincrementMode);
                tmpCtrl.ExperimentName = adjustExperimentNameForDisplay(tmpCtrl.LabelExperimentName, tmpCtrl.w.ExperimentName, tmpCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);



                // Refreshes tmpCtrl.w from the setup-list entry after the display adjustments,
                // before the concentration and library steps read it.
                tmpCtrl.w.Copy(wellinfo);

                // set concentration
                MainForm.QSMainForm.SetCorrectConcentrationValue(0, tmpCtrl);
                // For a template, the text SetCorrectConcentrationValue just wrote is erased,
                // which sends the colour logic below into its transparent branch.
                if (IsTemplate)
                {
                    tmpCtrl.LabelFAMConcentration.Text = "";
                }

                // see if its the blind purge plate
                if (!IsTemplate && tmpCtrl.LabelFAMConcentration.Text != "")
                {
                    // && binds tighter than ||, so the label is highlighted when the concentration
                    // is present on a used channel, or when the text is "No Call" or "Blank". In
                    // every other case the label stays visible but gets transparent colours, which
                    // hides the text.
                    if (wellinfo.Concentration[0] != null &&
                        wellinfo.AssayType[0] != Well.Type_NotUsed
                        || tmpCtrl.LabelFAMConcentration.Text == "No Call"
                        || tmpCtrl.LabelFAMConcentration.Text == "Blank")
                    {
                        tmpCtrl.LabelFAMConcentration.ForeColor = System.Drawing.Color.Black;
                        tmpCtrl.LabelFAMConcentration.BackColor = System.Drawing.Color.LightSkyBlue;
                    }
                    else
                    {
                        tmpCtrl.LabelFAMConcentration.ForeColor = System.Drawing.Color.Transparent;
                        tmpCtrl.LabelFAMConcentration.BackColor = System.Drawing.Color.Transparent;
                    }
                }
                else
                {
                    // Reached for templates or when the label text is empty.
                    tmpCtrl.LabelFAMConcentration.ForeColor = System.Drawing.Color.Transparent;
                    tmpCtrl.LabelFAMConcentration.BackColor = System.Drawing.Color.Transparent;
                }

                // set concentration
                MainForm.QSMainForm.SetCorrectConcentrationValue(1, tmpCtrl);
                // VIC repeats the FAM steps for index 1, highlighting in LightGreen instead of
                // LightSkyBlue.
                if (IsTemplate)
                {
                    tmpCtrl.LabelVICConcentration.Text = "";
                }

                // see if its the blind purge plate
                if (!IsTemplate && tmpCtrl.LabelVICConcentration.Text != "")
                {
                    // Same precedence as the FAM test: (present and used) or "No Call" or "Blank".
                    if (wellinfo.Concentration[1] != null &&
                        wellinfo.AssayType[1] != Well.Type_NotUsed
                        || tmpCtrl.LabelVICConcentration.Text == "No Call"
                        || tmpCtrl.LabelVICConcentration.Text == "Blank")
                    {
                        tmpCtrl.LabelVICConcentration.ForeColor = System.Drawing.Color.Black;
                        tmpCtrl.LabelVICConcentration.BackColor = System.Drawing.Color.LightGreen;
                    }
                    else
                    {
                        tmpCtrl.LabelVICConcentration.ForeColor = System.Drawing.Color.Transparent;
                        tmpCtrl.LabelVICConcentration.BackColor = System.Drawing.Color.Transparent;
                    }
                }
                else
                {
                    tmpCtrl.LabelVICConcentration.ForeColor = System.Drawing.Color.Transparent;
                    tmpCtrl.LabelVICConcentration.BackColor = System.Drawing.Color.Transparent;
                }

                
                // Unrecognised type strings keep AbsoluteQuantitation, because the type is reset
                // for every well before this mapping.
                if (tmpCtrl.w.ExperimentType == "Absolute Quantification")
                    experimentType = Experiment.ExperimentType.AbsoluteQuantitation;
                else if (tmpCtrl.w.ExperimentType == "Copy Number Variation")
                    experimentType = Experiment.ExperimentType.CopyNumberVariation;
                else if (tmpCtrl.w.ExperimentType == "Rare Event Detection")
                    experimentType = Experiment.ExperimentType.RareEventDetection;
                else if (tmpCtrl.w.ExperimentType == "Percentage")
                    experimentType = Experiment.ExperimentType.Ratio;
                else if (tmpCtrl.w.ExperimentType == "Ratio")
                    experimentType = Experiment.ExperimentType.Ratio2;

                // Both are reset per well. expindex stays -1 unless the name scan below matches a
                // library entry, and the rename step further down relies on that.
                Experiment tmpExp = null;
                int expindex = -1;

                // update experiment list to include 
                if (MainForm.QSMainForm.ExperimentNameList.Count == 0)
                {
                    // With an empty library, the first well's experiment name is added even when
                    // it is an empty string. Its Experiment goes into ExperimentList and a combo
                    // item is added to the well editor; listBoxExperiments is not touched on this
                    // path.
                    MainForm.QSMainForm.ExperimentNameList.Add(tmpCtrl.w.ExperimentName);
                    // The nested ifs apply the same unset test as above: only Win32 value 0 with
                    // alpha 0 takes the first contrasting colour.
                    if (ColorTranslator.ToWin32(tmpCtrl.w.ExperimentForegroundColor) == ColorTranslator.ToWin32(Color.Empty))
                        if (tmpCtrl.w.ExperimentForegroundColor.A == 0)
                            FGColor = Experiment.ContrastingForegroundColors[0];
                        else
                            FGColor = tmpCtrl.w.ExperimentForegroundColor;
                    else
                        FGColor = tmpCtrl.w.ExperimentForegroundColor;

                    if (ColorTranslator.ToWin32(tmpCtrl.w.ExperimentBackgroundColor) == ColorTranslator.ToWin32(Color.Empty))
                        if (tmpCtrl.w.ExperimentBackgroundColor.A == 0)
                            BGColor = Experiment.ContrastingBackgroundColors[0];
                        else
                            BGColor = tmpCtrl.w.ExperimentBackgroundColor;
                    else
                        BGColor = tmpCtrl.w.ExperimentBackgroundColor;


                    // The new entry is appended, and its index (Count - 1) is used to fetch the
                    // Experiment's image for the editor combo item.
                    tmpExp = new Experiment(tmpCtrl.w.ExperimentName, experimentType, tmpCtrl.w.ExperimentComments,
                        FGColor, BGColor,
                        tmpCtrl.w.ReferenceCopyNumber, tmpCtrl.w.TargetCopyNumber, tmpCtrl.w.ReferenceAssayNumber, tmpCtrl.w.TargetAssayNumber,
                        tmpCtrl.w.ReactionVolume, tmpCtrl.w.DilutionFactor);
                    MainForm.QSMainForm.ExperimentList.Add(tmpExp);
                    expindex = MainForm.QSMainForm.ExperimentList.Count - 1;
                    MainForm.QSMainForm.AddImageComboItem(MainForm.QSMainForm.QSWellEditorForm1.ComboBoxExperiments(),
                        MainForm.QSMainForm.QSWellEditorForm1.ComboBoxExperiments().imageList,
                        MainForm.QSMainForm.ExperimentList[expindex].Image, tmpCtrl.w.ExperimentName);
                }
                else
                {
                    // The scan uses the position in ExperimentNameList to index ExperimentList and
                    // listBoxExperiments as well, so the three must stay aligned by position. A
                    // well with an empty experiment name hits the else branch on the first pass (i
                    // = 0). It then takes entry 0's colours and image and is treated as already
                    // listed, so an empty name never adds a library entry here.
                    bool inlist = false;
                    expindex = -1;
                    // first check if it is just a name change
                    for (int i = 0; i < MainForm.QSMainForm.ExperimentNameList.Count; i++)
                    {
                        if (tmpCtrl.w.ExperimentName != "")
                        {
                            string expNameItem1 = tmpCtrl.w.ExperimentName;
                            string expNameItem2 = MainForm.QSMainForm.ExperimentNameList[i];
                            // Names are compared ignoring case under the current culture, so a
                            // well name "Exp1" matches a stored "EXP1". The case-sensitive test on
                            // the next line then treats that pair as a change.
                            if (string.Equals(expNameItem1, expNameItem2, System.StringComparison.CurrentCultureIgnoreCase))
                            {
                                expindex = i;
                                // Only name, comments, type, both colours and the two copy numbers
                                // are compared. A well that differs only in assay numbers,
                                // reaction volume or dilution factor leaves the entry as it is.
                                if (tmpCtrl.w.ExperimentName != MainForm.QSMainForm.ExperimentList[i].Name ||
                                    tmpCtrl.w.ExperimentComments != MainForm.QSMainForm.ExperimentList[i].Comments ||
                                    experimentType != MainForm.QSMainForm.ExperimentList[i].Type ||
                                    tmpCtrl.w.ExperimentForegroundColor != MainForm.QSMainForm.ExperimentList[i].ForegroundColor ||
                                    tmpCtrl.w.ExperimentBackgroundColor != MainForm.QSMainForm.ExperimentList[i].BackgroundColor ||
                                    tmpCtrl.w.ReferenceCopyNumber != MainForm.QSMainForm.ExperimentList[i].ReferenceCopyNumber ||
                                    tmpCtrl.w.TargetCopyNumber != MainForm.QSMainForm.ExperimentList[i].TargetCopyNumber)
                                {
                                    // When UpdateExperimentLibrary is false, differences are
                                    // ignored and the well simply adopts the existing entry's
                                    // colours and image below.
                                    if (UpdateExperimentLibrary)
                                    {
                                        // On this path an unset colour falls back to the existing
                                        // entry's colour rather than to the contrasting palette.
                                        if (ColorTranslator.ToWin32(tmpCtrl.w.ExperimentForegroundColor) == ColorTranslator.ToWin32(Color.Empty))
                                            if (tmpCtrl.w.ExperimentForegroundColor.A == 0)
                                                FGColor = MainForm.QSMainForm.ExperimentList[i].ForegroundColor;
                                            else
                                                FGColor = tmpCtrl.w.ExperimentForegroundColor;
                                        else
                                            FGColor = tmpCtrl.w.ExperimentForegroundColor;

                                        if (ColorTranslator.ToWin32(tmpCtrl.w.ExperimentBackgroundColor) == ColorTranslator.ToWin32(Color.Empty))
                                            if (tmpCtrl.w.ExperimentBackgroundColor.A == 0)
                                                BGColor = MainForm.QSMainForm.ExperimentList[i].BackgroundColor;
                                            else
                                                BGColor = tmpCtrl.w.ExperimentBackgroundColor;
                                        else
                                            BGColor = tmpCtrl.w.ExperimentBackgroundColor;


                                        tmpExp = new Experiment(tmpCtrl.w.ExperimentName, experimentType, tmpCtrl.w.ExperimentComments,
                                            FGColor, BGColor,
                                            tmpCtrl.w.ReferenceCopyNumber, tmpCtrl.w.TargetCopyNumber, tmpCtrl.w.ReferenceAssayNumber, tmpCtrl.w.TargetAssayNumber,
                                            tmpCtrl.w.ReactionVolume, tmpCtrl.w.DilutionFactor);
                                        // The entry at i is replaced outright. The chained
                                        // assignment then writes the well's name into the new
                                        // entry and also overwrites the text of the add-experiment
                                        // form's name box. The list box item at i ends up holding
                                        // that name at the same position, which keeps it aligned
                                        // with ExperimentNameList.
                                        MainForm.QSMainForm.ExperimentList[i] = tmpExp;
                                        // now change the name
                                        MainForm.QSMainForm.ExperimentList[i].Name = MainForm.QSMainForm.QSAddExperimentForm1.experimentNameControlRichTextBox().Text = tmpCtrl.w.ExperimentName;
                                        MainForm.QSMainForm.ExperimentNameList[i] = tmpCtrl.w.ExperimentName;
                                        MainForm.QSMainForm.listBoxExperiments.Items[i] = MainForm.QSMainForm.QSAddExperimentForm1.experimentNameControlRichTextBox().Text;
                                        MainForm.QSMainForm.listBoxExperiments.Items.RemoveAt(i);
                                        MainForm.QSMainForm.listBoxExperiments.Items.Insert(i, MainForm.QSMainForm.QSAddExperimentForm1.experimentNameControlRichTextBox().Text);
                                    }
                                }

                                //and assign the existing colors
                                tmpCtrl.w.ExperimentForegroundColor = MainForm.QSMainForm.ExperimentList[i].ForegroundColor;
                                // Whether or not the entry was rebuilt, the well takes its colours
                                // and image from the library entry, so all wells sharing an
                                // experiment look the same. break stops at the first match.
                                tmpCtrl.w.ExperimentBackgroundColor = MainForm.QSMainForm.ExperimentList[i].BackgroundColor;
                                tmpCtrl.PictureBoxExperimentType.Image = MainForm.QSMainForm.ExperimentList[i].Image;
                                inlist = true;
                                break;
                            }
                        }
                        else
                        {
                            //and assign the existing colors
                            tmpCtrl.w.ExperimentForegroundColor = MainForm.QSMainForm.ExperimentList[i].ForegroundColor;
                            // Reached only for an empty experiment name, on the first pass of the
                            // loop.
                            tmpCtrl.w.ExperimentBackgroundColor = MainForm.QSMainForm.ExperimentList[i].BackgroundColor;
                            tmpCtrl.PictureBoxExperimentType.Image = MainForm.QSMainForm.ExperimentList[i].Image;
                            inlist = true;
                            break;
                        }
                    }

                    // if not in the list, add this experiment to the library
                    if (!inlist)
                    {
                        // After addExperiment(false) returns, the colour indices are derived from
                        // the current name count. For example, with 9 background and 3 foreground
                        // colours the divisor is 8, so a count of 10 gives background index 10 % 8
                        // = 2 and foreground index Math.Min(10 / 8, 2) = 1. The formula never
                        // picks the last background colour. ContrastingBackgroundColors must hold
                        // at least two colours, or the modulo divides by zero.
                        MainForm.QSMainForm.addExperiment(false);
                        int experimentCount = MainForm.QSMainForm.ExperimentNameList.Count;
                        int bgColorIndex = experimentCount % (Experiment.ContrastingBackgroundColors.Count - 1);
                        int fgColorIndex = Math.Min(experimentCount / (Experiment.ContrastingBackgroundColors.Count - 1),
                            Experiment.ContrastingForegroundColors.Count - 1);
                        // The name is appended first, and the Experiment and list box item follow,
                        // so ExperimentNameList, ExperimentList and listBoxExperiments grow
                        // together at the same position.
                        MainForm.QSMainForm.ExperimentNameList.Add(tmpCtrl.w.ExperimentName);

                        if (ColorTranslator.ToWin32(tmpCtrl.w.ExperimentForegroundColor) == ColorTranslator.ToWin32(Color.Empty)
                            && tmpCtrl.w.ExperimentForegroundColor.A == 0)
                        {
                            FGColor = Experiment.ContrastingForegroundColors[fgColorIndex];
                        }
                        else
                        {
                            FGColor = tmpCtrl.w.ExperimentForegroundColor;
                        }


                        if (ColorTranslator.ToWin32(tmpCtrl.w.ExperimentBackgroundColor) == ColorTranslator.ToWin32(Color.Empty)
                            && tmpCtrl.w.ExperimentBackgroundColor.A == 0)
                        {
                            BGColor = Experiment.ContrastingBackgroundColors[bgColorIndex];
                        }
                        else
                        {
                            BGColor = tmpCtrl.w.ExperimentBackgroundColor;
                        }

                        tmpExp = new Experiment(tmpCtrl.w.ExperimentName, experimentType, tmpCtrl.w.ExperimentComments,
                            FGColor, BGColor,
                            tmpCtrl.w.ReferenceCopyNumber, tmpCtrl.w.TargetCopyNumber, tmpCtrl.w.ReferenceAssayNumber, tmpCtrl.w.TargetAssayNumber,
                            tmpCtrl.w.ReactionVolume, tmpCtrl.w.DilutionFactor);
                        MainForm.QSMainForm.ExperimentList.Add(tmpExp);
                        MainForm.QSMainForm.listBoxExperiments.Items.Add(tmpCtrl.w.ExperimentName);
                    }

                    // handle the case where the name was update in a single well
                    if (expindex >= 0)
                    {
                        // expindex is set only by a name match in the scan above. If the stored
                        // name is non-empty and differs in case or spelling from the well's, for
                        // example "exp1" against "Exp1", the entry, the name list and the list box
                        // item all take the well's spelling. After a rebuild at i, the names
                        // already agree and nothing changes.
                        if (MainForm.QSMainForm.ExperimentList[expindex].Name != "" && MainForm.QSMainForm.ExperimentList[expindex].Name != tmpCtrl.w.ExperimentName)
                        {
                            MainForm.QSMainForm.ExperimentList[expindex].Name = tmpCtrl.w.ExperimentName;
                            MainForm.QSMainForm.ExperimentNameList[expindex] = tmpCtrl.w.ExperimentName;
                            MainForm.QSMainForm.listBoxExperiments.Items[expindex] = tmpCtrl.w.ExperimentName;
                            MainForm.QSMainForm.listBoxExperiments.Items.RemoveAt(expindex);
                            MainForm.QSMainForm.listBoxExperiments.Items.Insert(expindex, tmpCtrl.w.ExperimentName);
                        }
                    }

                    // finally handle if the experiment name is blank or not in the list, first well with correct color
                    if (tmpCtrl.w.ExperimentName != "")
                    {
                        // Final fallback for a non-empty name still absent from
                        // ExperimentNameList. The entry is built from the well's colours exactly
                        // as stored, with no contrasting default, and it is also added to
                        // listBoxExperiments and the editor combo.
                        if (!MainForm.QSMainForm.ExperimentNameList.Contains(tmpCtrl.w.ExperimentName))
                        {
                            tmpExp = new Experiment(tmpCtrl.w.ExperimentName, experimentType, tmpCtrl.w.ExperimentComments,
                                tmpCtrl.w.ExperimentForegroundColor, tmpCtrl.w.ExperimentBackgroundColor,
                                tmpCtrl.w.ReferenceCopyNumber, tmpCtrl.w.TargetCopyNumber, tmpCtrl.w.ReferenceAssayNumber, tmpCtrl.w.TargetAssayNumber,
                                tmpCtrl.w.ReactionVolume, tmpCtrl.w.DilutionFactor);
                            MainForm.QSMainForm.ExperimentList.Add(tmpExp);
                            MainForm.QSMainForm.listBoxExperiments.Items.Add(tmpCtrl.w.ExperimentName);
                            expindex = MainForm.QSMainForm.ExperimentList.Count - 1;
                            MainForm.QSMainForm.AddImageComboItem(MainForm.QSMainForm.QSWellEditorForm1.ComboBoxExperiments(),
                                MainForm.QSMainForm.QSWellEditorForm1.ComboBoxExperiments().imageList,
                                MainForm.QSMainForm.ExperimentList[expindex].Image, tmpCtrl.w.ExperimentName);
                        }
                    }
                }

                // A selected well is selected in the grid and the flag is mirrored into the mini
                // control and its Well. The Contains check keeps a control from being listed twice
                // in selectedPlateWellList.
                if (tmpCtrl.w.Selected)
                {
                    tmpCtrl.select();
                    tmpMiniCtrl.selected = tmpCtrl.selected;
                    tmpMiniCtrl.w.Selected = tmpCtrl.w.Selected;


                    if (!selectedPlateWellList.Contains((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(point.Y, point.X)))
                    {

                        // SelectedPos above 1 is treated as a list slot offset by 100. For
                        // example, 103 gives slot 3, the list is padded with nulls up to length 4
                        // and the control goes into slot 3. Any other value appends the control to
                        // the end.
                        if (tmpCtrl.w.SelectedPos > 1)
                        {
                            int ctrlIndex = tmpCtrl.w.SelectedPos - 100;
                            while (selectedPlateWellList.Count <= ctrlIndex)
                            {
                                selectedPlateWellList.Add(null);
                            }
                            selectedPlateWellList[ctrlIndex] =
                                (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(point.Y, point.X);
                        }
                        else
                        {
                            selectedPlateWellList.Add(
                                (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(point.Y, point.X));
                        }
                    }
                }
                else
                {
                    // make sure these aren't marked selected       
                    tmpCtrl.deselect();
                    // The mini control and its Well are set from the deselected control. An
                    // earlier entry in selectedPlateWellList is not removed here.
                    tmpMiniCtrl.selected = tmpCtrl.selected;
                    tmpMiniCtrl.w.Selected = tmpCtrl.w.Selected;
                }

                // finally, initialize the device data to make sure nothing displays incorrectly in the analysis tree nodes
                MainForm.SPDTree[index].Init(SPMode.SETUP,
                               tmpCtrl.w,
                               MainForm.QSMainForm.SetupList,
                               2,
                               MainForm.QSMainForm.PeakDataSet[index],
                               MainForm.QSMainForm.EventGatingFlagsSet[index],
                               MainForm.QSMainForm.EventClusterCallsSet[index]);

                //set concentration
                MainForm.QSMainForm.SetCorrectConcentrationValue(0, tmpCtrl);
                // Concentration labels are set a second time after the SPDTree entry has been
                // initialised in SETUP mode with this well and its per-well data; this pass
                // decides their final state. It repeats the earlier logic but reads concentration
                // and assay type from tmpCtrl.w instead of wellinfo.
                if (IsTemplate)
                {
                    tmpCtrl.LabelFAMConcentration.Text = "";
                }
                // see if its the blind purge plate
                if (!IsTemplate && tmpCtrl.LabelFAMConcentration.Text != "")
                {
                    // Same precedence: (present and used) or "No Call" or "Blank" highlights the
                    // label; anything else leaves it transparent.
                    if (tmpCtrl.w.Concentration[0] != null &&
                        tmpCtrl.w.AssayType[0] != Well.Type_NotUsed
                        || tmpCtrl.LabelFAMConcentration.Text == "No Call"
                        || tmpCtrl.LabelFAMConcentration.Text == "Blank")
                    {
                        tmpCtrl.LabelFAMConcentration.ForeColor = System.Drawing.Color.Black;
                        tmpCtrl.LabelFAMConcentration.BackColor = System.Drawing.Color.LightSkyBlue;
                    }
                    else
                    {
                        tmpCtrl.LabelFAMConcentration.ForeColor = System.Drawing.Color.Transparent;
                        tmpCtrl.LabelFAMConcentration.BackColor = System.Drawing.Color.Transparent;
                    }
                }
                else
                {
                    tmpCtrl.LabelFAMConcentration.ForeColor = System.Drawing.Color.Transparent;
                    tmpCtrl.LabelFAMConcentration.BackColor = System.Drawing.Color.Transparent;
                }

                // set concentration
                MainForm.QSMainForm.SetCorrectConcentrationValue(1, tmpCtrl);
                // VIC second pass, identical to the FAM one but for index 1 and LightGreen.
                if (IsTemplate)
                {
                    tmpCtrl.LabelVICConcentration.Text = "";
                }

                // see if its the blind purge plate
                if (!IsTemplate && tmpCtrl.LabelVICConcentration.Text != "")
                {
                    if (tmpCtrl.w.Concentration[1] != null &&
                        tmpCtrl.w.AssayType[1] != Well.Type_NotUsed
                        || tmpCtrl.LabelVICConcentration.Text == "No Call"
                        || tmpCtrl.LabelVICConcentration.Text == "Blank")
                    {
                        tmpCtrl.LabelVICConcentration.ForeColor = System.Drawing.Color.Black;
                        tmpCtrl.LabelVICConcentration.BackColor = System.Drawing.Color.LightGreen;
                    }
                    else
                    {
                        tmpCtrl.LabelVICConcentration.ForeColor = System.Drawing.Color.Transparent;
                        tmpCtrl.LabelVICConcentration.BackColor = System.Drawing.Color.Transparent;
                    }
                }
                else
                {
                    tmpCtrl.LabelVICConcentration.ForeColor = System.Drawing.Color.Transparent;
                    tmpCtrl.LabelVICConcentration.BackColor = System.Drawing.Color.Transparent;
                }

                // The experiment picture is shown only for a non-null, non-empty experiment name.
                if (tmpCtrl.w.ExperimentName == null || tmpCtrl.w.ExperimentName == "")
                    tmpCtrl.PictureBoxExperimentType.Visible = false;
                else
                    tmpCtrl.PictureBoxExperimentType.Visible = true;

                // Runs after all labels and images are set, so the size-based layout sees the
                // final content.
                tmpCtrl.AdjustDisplayBasedOnSize();
                
                // Files have been loaded up to this point, so once the PlateView info controls are updated, they are updated
                // in the WorkingPlateWellList
                MainForm.QSMainForm.WorkingPlateWellList[index].Copy(tmpCtrl);
            }

            // After every well has been copied into WorkingPlateWellList, that list is copied into
            // BackupPlateWellList, so the backup matches the freshly loaded plate.
            CopyWellCtrlInfoList(MainForm.QSMainForm.WorkingPlateWellList, MainForm.QSMainForm.BackupPlateWellList);

            tmpCtrl = null;
            tmpMiniCtrl = null;

            // A single relayout now applies all the changes made while layout was suspended.
            tableLayoutPanelPlateLayoutData.ResumeLayout();

            //  I put in Update() here to force the layout to draw before continuing, because this app seems to pile up eventually when
            //  some times drawing is happening in separate threads.
            tableLayoutPanelPlateLayoutData.Update();

            // The dirty flag is cleared last, after all edits, so loading counts as leaving the
            // plate unmodified.
            SetPlateDirtyFlag(false);
        }


        /// <summary>
        /// remove the experiment name string supplied from all table positions 
        /// </summary>
        /// <param name="ExperimentName"></param>
        public void RemoveExperimentFromTable(string ExperimentName)
        {
            int Row = 0;
            int Col = 0;
            bool RareEventExps = false;
            QSWellInfoCtrl tmpCtrl1 = null;

            // Scans grid positions rows 1 to 8 and columns 1 to 12, which is 96 cells; row 0 and
            // column 0 are never visited. Every visited cell must hold a QSWellInfoCtrl, because
            // the cast result is dereferenced without a check.
            for (Row = 1; Row <= 8; Row++)
            {
                for (Col = 1; Col <= 12; Col++)
                {
                    // Column is passed first, matching GetControlFromPosition(column, row).
                    tmpCtrl1 = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(Col, Row);
                    // remove definition from well info struct
                    if (string.Equals(tmpCtrl1.ExperimentName, ExperimentName, System.StringComparison.CurrentCultureIgnoreCase) ||
                        string.Equals(tmpCtrl1.w.ExperimentName, ExperimentName, System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        // A cell matches when either its displayed name or its Well's name equals
                        // the target, ignoring case under the current culture. Whether the well
                        // was Rare Event Detection is recorded before the type is reset two lines
                        // down, which would otherwise erase it.
                        RareEventExps = false;
                        if (tmpCtrl1.w.ExperimentType == "Rare Event Detection")
                            RareEventExps = true;

                        // The experiment is cleared from both the control and its Well. The type
                        // reverts to "Absolute Quantification", the string LoadPlateLayout maps to
                        // AbsoluteQuantitation. The picture is reset to image 0 and hidden, and
                        // the control is marked dirty.
                        tmpCtrl1.ExperimentName = "";
                        tmpCtrl1.LabelExperimentName.Text = "";
                        tmpCtrl1.w.ExperimentName = "";
                        tmpCtrl1.w.ExperimentType = "Absolute Quantification";
                        tmpCtrl1.w.ExperimentComments = "";
                        tmpCtrl1.PictureBoxExperimentType.Image = MainForm.QSMainForm.ExperimentImageList.Images[0];
                        tmpCtrl1.PictureBoxExperimentType.Visible = false;

                        tmpCtrl1.dirty = true;

                        if (RareEventExps)
                        {
                            // The well index comes from the well's FixedLabel and addresses
                            // PeakDataSet, SPDTree and the gating and cluster arrays together.
                            int wellindex = Well.ConvertToInt(tmpCtrl1.w.FixedLabel);
                            if (MainForm.QSMainForm.PeakDataSet[wellindex] != null)
                            {
                                int ConnectedMax = MainForm.QSMainForm.PeakDataSet[wellindex].Length;

                                // see if data is loaded
                                if ((ConnectedMax) >= 0)
                                {
                                    // fist reprocess the data to get rid of rare event data, label the string as not using pre-rare event info
                                    string FAMconcString = MainForm.SPDTree[wellindex].ConcentrationString(0);  // save off the old value for logging
                                    // Both channel strings are captured before reprocessing so
                                    // that they can be compared with the new values for the log.
                                    string VICconcString = MainForm.SPDTree[wellindex].ConcentrationString(1);  // save off the old value for logging
                                    string output;
                                    // The gating flags and cluster calls are passed by ref, so
                                    // Process can replace the arrays stored at wellindex. It takes
                                    // the well, the setup list, the compensation matrix, the
                                    // masks, the lab settings and the droplet volume for this
                                    // well.
                                    PeakDataProcessor.Process(MainForm.QSMainForm.PeakDataSet[wellindex],
                                                    ref MainForm.QSMainForm.EventGatingFlagsSet[wellindex],
                                                    ref MainForm.QSMainForm.EventClusterCallsSet[wellindex],
                                                    tmpCtrl1.w,
                                                    MainForm.QSMainForm.SetupList,
                                                    MainForm.QSMainForm.CompensationMatrix(tmpCtrl1.w),
                                                    MainForm.SPDTree,
                                                    MainForm.QSMainForm.GatingMask(tmpCtrl1.w),
                                                    MainForm.QSMainForm.DisplayExcludedMask(tmpCtrl1.w),
                                                    MainForm.QSMainForm.labSettings,
                                                    MainForm.QSMainForm.DropletVolume(tmpCtrl1.w),
                                                    true,       // we still want valid counts displayed on the main
                                                    true);     // set flag to calculate pre-rare event experiment results


                                    string FAMconcentration;
                                    string VICconcentration;
                                    // Changes are logged only when 21 CFR 11 functionality is
                                    // enabled, and an entry is written only when a channel's
                                    // concentration string actually changed. FAM is labelled "Ch1"
                                    // and VIC "Ch2".
                                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                                    {
                                        // now get new concentration for logging (if its different)
                                        FAMconcentration = MainForm.SPDTree[wellindex].ConcentrationString(0);
                                        VICconcentration = MainForm.SPDTree[wellindex].ConcentrationString(1);
                                        if (FAMconcString != FAMconcentration)
                                        {
                                            // log the concentration change 
                                            MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch1",
                                                FAMconcString, FAMconcentration, tmpCtrl1.w.FixedLabel));
                                        }
                                        if (VICconcString != VICconcentration)
                                        {
                                            // log the concentration change 
                                            MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch2",
                                                VICconcString, VICconcentration, tmpCtrl1.w.FixedLabel));
                                        }
                                    }

                                    // A value is taken only when a concentration exists and the
                                    // channel is not NotUsed; otherwise it stays null and the
                                    // label is hidden below.
                                    float? FAMConcValue = null;
                                    float? VICConcValue = null;
                                    if (tmpCtrl1.w.Concentration[0] != null && tmpCtrl1.w.AssayType[0] != Well.Type_NotUsed)
                                        FAMConcValue = (float)tmpCtrl1.w.Concentration[0];

                                    if (tmpCtrl1.w.Concentration[1] != null && tmpCtrl1.w.AssayType[1] != Well.Type_NotUsed)
                                        VICConcValue = (float)tmpCtrl1.w.Concentration[1];

                                    // now set the concentration labels
                                    if (FAMConcValue != null && FAMConcValue >= 0 && FAMConcValue != null)
                                    {
                                        // A non-negative value shows the label and fills its text
                                        // from SetFAMConcString; a null or negative value hides
                                        // it.
                                        tmpCtrl1.LabelFAMConcentration.Visible = true;
                                        tmpCtrl1.LabelFAMConcentration.BackColor = System.Drawing.Color.LightSkyBlue;

                                        MainForm.QSMainForm.SetFAMConcString(tmpCtrl1.w, 0, out output, false);
                                        tmpCtrl1.LabelFAMConcentrationValue = output;
                                    }
                                    else
                                    {
                                        tmpCtrl1.LabelFAMConcentration.Visible = false;
                                    }

                                    if (VICConcValue != null && VICConcValue >= 0 && VICConcValue != null)
                                    {
                                        // Same for VIC with LightGreen; text comes from
                                        // SetVICConcString.
                                        tmpCtrl1.LabelVICConcentration.Visible = true;
                                        tmpCtrl1.LabelVICConcentration.BackColor = System.Drawing.Color.LightGreen;
                                        MainForm.QSMainForm.SetVICConcString(tmpCtrl1.w, 0, out output, false);
                                        tmpCtrl1.LabelVICConcentrationValue = output;
                                    }
                                    else
                                    {
                                        tmpCtrl1.LabelVICConcentration.Visible = false;
                                    }
                                }

                            }
                            else
                            {
                                // Without peak data for the well, nothing is reprocessed and both
                                // concentration labels are hidden.
                                tmpCtrl1.LabelFAMConcentration.Visible = false;
                                tmpCtrl1.LabelVICConcentration.Visible = false;
                            }
                        }

                        // lastly, update graphics
                        tmpCtrl1.Update();
                        // Control.Update repaints any invalidated area right away instead of
                        // waiting for the message loop.
                        tmpCtrl1.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for a null control. Otherwise the mini control's names, concentration texts
        /// and colours are cleared to black on white, its three pictures are set to image 0,
        /// SaveRawData is set to true, and then its Well is reset. Selection state is not touched.
        /// </summary>
        public void ResetWellInfoCtrl(QSMiniWellInfoCtrl wellCtrl, bool AllData = true)
        {
            if (wellCtrl == null)
                return;

            wellCtrl.SampleName = "";

            // Image 0 is the same one LoadPlateLayout gives a channel of Type_NotUsed.
            wellCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[0];
            wellCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[0];
            wellCtrl.ExperimentPictureBox.Image = MainForm.QSMainForm.ExperimentImageList.Images[0];
            wellCtrl.FAMSampleName = "";
            wellCtrl.VICSampleName = "";
            wellCtrl.FAMConcentrationValue = "";
            wellCtrl.FAMConcentrationValue = "";
            wellCtrl.ExperimentName = "";
            wellCtrl.setLabelBackgroundColors(Color.White);
            wellCtrl.ForeColor = System.Drawing.Color.Black;
            wellCtrl.BackColor = System.Drawing.Color.White;
            wellCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            wellCtrl.setLabelForegroundColors(System.Drawing.Color.Black);
            wellCtrl.setLabelBackgroundColors(System.Drawing.Color.White);
            wellCtrl.LabelFAMConcentration.Text = "";
            wellCtrl.LabelVICConcentration.Text = "";
            wellCtrl.LabelFAMConcentration.BackColor = System.Drawing.Color.White;
            wellCtrl.LabelVICConcentration.BackColor = System.Drawing.Color.White;
            wellCtrl.SaveRawData = true;

            // AllData, true by default, chooses ResetAllExceptWellName; false chooses
            // ResetSetupExceptWellName.
            if (AllData)
            {
                wellCtrl.w.ResetAllExceptWellName();
            }
            else
            {
                wellCtrl.w.ResetSetupExceptWellName();
            }

        }

        /// <summary>
        /// Same reset for the full grid control, where the experiment picture is
        /// PictureBoxExperimentType. The display is cleared before the Well reset, and a null
        /// control is ignored.
        /// </summary>
        public void ResetWellInfoCtrl(QSWellInfoCtrl wellCtrl, bool AllData = true)
        {
            if (wellCtrl == null)
                return;

            wellCtrl.SampleName = "";

            wellCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[0];
            wellCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[0];
            // All three pictures go back to image 0 of their lists, matching the NotUsed look
            // LoadPlateLayout uses for channels.
            wellCtrl.PictureBoxExperimentType.Image = MainForm.QSMainForm.ExperimentImageList.Images[0];
            wellCtrl.FAMSampleName = "";
            wellCtrl.VICSampleName = "";
            wellCtrl.FAMConcentrationValue = "";
            wellCtrl.FAMConcentrationValue = "";
            wellCtrl.ExperimentName = "";
            wellCtrl.setLabelBackgroundColors(Color.White);
            wellCtrl.ForeColor = System.Drawing.Color.Black;
            wellCtrl.BackColor = System.Drawing.Color.White;
            wellCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            wellCtrl.setLabelForegroundColors(System.Drawing.Color.Black);
            wellCtrl.setLabelBackgroundColors(System.Drawing.Color.White);
            wellCtrl.LabelFAMConcentration.Text = "";
            wellCtrl.LabelVICConcentration.Text = "";
            wellCtrl.LabelFAMConcentration.BackColor = System.Drawing.Color.White;
            wellCtrl.LabelVICConcentration.BackColor = System.Drawing.Color.White;
            // SaveRawData goes back to true, which is the state a blank well starts in.
            wellCtrl.SaveRawData = true;

            // Default true resets all well data; false resets only the setup data.
            if (AllData)
            {
                wellCtrl.w.ResetAllExceptWellName();
            }
            else
            {
                wellCtrl.w.ResetSetupExceptWellName();
            }
        }
  }
}
