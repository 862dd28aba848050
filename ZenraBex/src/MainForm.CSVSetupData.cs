/*
 * Imports a plate setup CSV into the form's 96-well plate layout and experiment list, and exports
 * the plate back to a CSV in the same column layout. Import works in two passes. The first parses
 * and validates every row into detached QSWellInfoCtrl holders and a temporary experiment list,
 * and any bad field stops the import. The second merges those experiments into ExperimentList and
 * its list and combo displays, then copies each holder's values onto the matching control in
 * qsPlateCtrl1's table. Export walks the same table cell by cell and writes one quoted line per
 * well that is not blank. ReportCSVParsingError is the shared exit for every import failure: it
 * shows a message only when ShowGUI is set, then returns false.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;
using System.Xml.Xsl;
using ZenraBex.AmbientContext;
using WelnoRel;
using Process = System.Diagnostics.Process;
using System.Data;

namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {
        /// <summary>
        /// Returns true and puts the file actually read into PlateSetupImportFileOut once every row
        /// has been parsed and applied to the plate. It returns false through ReportCSVParsingError
        /// on the first invalid field, or on any exception. An empty path first asks the user for a
        /// file.
        /// </summary>
        bool ImportCSVSetupData(string PlateSetupImportFile,out string PlateSetupImportFileOut)
        {
            // Cleared first so that every false return leaves the out path empty.
            PlateSetupImportFileOut = "";
            // If the dialog is cancelled, the path stays empty and is still passed to the CSV
            // reader below.
            if (PlateSetupImportFile == "")
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = "Import ZenraBex Plate Setup File";
                openFileDialog1.DefaultExt = ".csv";
                openFileDialog1.Filter = "QS CSV File|*.csv";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = false;
                openFileDialog1.InitialDirectory = DrariRelTemplateDirectory;
                DialogResult result1 = openFileDialog1.ShowDialog(this);
                if (result1 == DialogResult.OK)
                {
                    PlateSetupImportFile = openFileDialog1.FileName;
                }
            }
            // The read, both passes and all plate updates share one try block, so an exception
            // anywhere in them ends in the generic read-failure message.
            DataTable myData = null;
            try
            {
                myData = CSVReader.ReadCSVFile(PlateSetupImportFile, true, 0);
                QSWellInfoCtrl wellInfoCtrl = null;
                Experiment ExperimentNew = null;
                int WellNumber = -1;

                // These values live outside the row loop. expType, sampleName, Target1 and Target2
                // are not reset per row, so a row from a file without those columns keeps the
                // previous row's values. An unrecognised experiment type also keeps the previous
                // type.
                Experiment.ExperimentType expType = Experiment.ExperimentType.AbsoluteQuantitation;
                string ExperimentFGColorstr = "";
                string ExperimentBGColorstr = "";

                string sampleName = "";
                string Target1 = "";
                string Target2 = "";
                string ExperimentType = "";
                string commentStr = "";
                string wellCommentStr = "";
                string ReferenceCopyNumberStr = "2";
                string TargetCopyNumberStr = "1";
                string ReferenceAssayNumberStr = "1";
                string TargetAssayNumberStr = "1";
                string DilutionFactorStr = "";
                string SupermixStr = "";
                string cartridgeType = "";
                string ReactionVolumeStr = "";
                uint ReferenceCopyNumber = 2;
                uint TargetCopyNumber = 1;
                uint ReferenceAssayNumber = 1;
                uint TargetAssayNumber = 1;
                float? ReactionVolume = null;
                float DilutionFactor = 1.0f;
                bool buildingExperimentList = false;
                int index = -1;
                // The plate display is reset before any row is checked. A validation failure later
                // on therefore leaves a reset plate, and nothing from the temporary lists is
                // applied to it.
                qsPlateCtrl1.ResetTableSetupDisplay();
                // Wells and experiments are gathered here first and only reach the plate and
                // ExperimentList after every row has passed validation.
                List<QSWellInfoCtrl> tempWellInfoCtrlList = new List<QSWellInfoCtrl>(); // temp place before adding all experiments
                List<Experiment> tempExperimentList = new List<Experiment>(); // temp place before adding all experiments
                int row;
                for (row = 0; row < myData.Rows.Count; row++)
                {
                    wellInfoCtrl = null;
                    var wellLabel = "";
                    var ch1TargetType = "";
                    var ch2TargetType = "";
                    var experimentName = "";
                    cartridgeType = "";

                    // Per-row defaults: reference copy number 2, target copy number 1, assay
                    // numbers 1, no reaction volume and dilution factor 1. The numeric variable
                    // TargetCopyNumber is not reset here, only its string.
                    ReferenceCopyNumberStr = "2";
                    TargetCopyNumberStr = "1";
                    ReferenceAssayNumberStr = "1";
                    TargetAssayNumberStr = "1";
                    ReactionVolumeStr = "";
                    DilutionFactorStr = "";
                    ReferenceCopyNumber = 2;
                    ReferenceAssayNumber = 1;
                    TargetAssayNumber = 1;
                    ReactionVolume = null;
                    DilutionFactor = 1.0f;

                    ExperimentFGColorstr = "";
                    ExperimentBGColorstr = "";
                    Color ExperimentForegroundColor = Color.Transparent; 
                    Color ExperimentBackgroundColor = Color.Transparent;
                    commentStr = "";
                    wellCommentStr = "";
                    buildingExperimentList = false;
                    SupermixStr = "";
                    // Each cell is matched by its lower-cased column header, so the header case in
                    // the file does not matter. Columns with unknown headers are ignored.
                    for (int column = 0; column < myData.Columns.Count; column++)
                    {
                        // ToString on a DBNull cell gives an empty string, so missing cells read
                        // as "".
                        string colValue = myData.Rows[row][column].ToString();
                        // Several labels map to one field so that older headers still load. For
                        // example "FAM Target" and "Ch1 Target" both set Target1, and "VIC Target
                        // Type" or "Ch2 Assay Type" set ch2TargetType.
                        switch (myData.Columns[column].ColumnName.ToLower())
                        {
                        // check old column name to allow older versions to be loaded
                        case "well":
                            wellLabel = colValue;
                            break;
                        case "sample":
                            sampleName = colValue;
                            break;
                        case "ch1 target":
                        case "fam target":
                            Target1 = colValue;
                            break;
                        case "ch1 target type":
                        case "fam target type":
                        case "ch1 assay type":
                            ch1TargetType = colValue;
                            break;
                        case "ch2 target":
                        case "vic target":
                            Target2 = colValue;
                            break;
                        case "ch2 target type":
                        case "vic target type":
                        case "ch2 assay type":
                            ch2TargetType = colValue;
                            break;
                        case "experiment":
                            experimentName = colValue;
                            break;
                        case "expt type":
                            // Only the five exact, case-sensitive strings below change expType.
                            // Any other text, such as "absolute quantification" in lower case,
                            // leaves expType as it was.
                            ExperimentType = colValue;
                            // optional field to set the experiment type
                            if (ExperimentType == "Absolute Quantification" || ExperimentType == "Copy Number Variation" || ExperimentType == "Rare Event Detection" || ExperimentType == "Percentage" || ExperimentType == "Ratio")
                            {
                                // The file label "Percentage" maps to ExperimentType.Ratio and
                                // "Ratio" maps to Ratio2. The reverse mapping used when labelling
                                // the wells must stay in step with this one.
                                if (ExperimentType == "Absolute Quantification")
                                    expType = Experiment.ExperimentType.AbsoluteQuantitation;
                                else if (ExperimentType == "Copy Number Variation")
                                    expType = Experiment.ExperimentType.CopyNumberVariation;
                                else if (ExperimentType == "Rare Event Detection")
                                    expType = Experiment.ExperimentType.RareEventDetection;
                                else if (ExperimentType == "Percentage")
                                    expType = Experiment.ExperimentType.Ratio;
                                else if (ExperimentType == "Ratio")
                                    expType = Experiment.ExperimentType.Ratio2;
                                buildingExperimentList = true;
                            }
                            break;
                        case "expt fg color":
                            ExperimentFGColorstr = colValue;
                            break;
                        case "expt bg color":
                            ExperimentBGColorstr = colValue;
                            break;
                        case "referencecopynumber":
                            ReferenceCopyNumberStr = colValue;
                            break;
                        case "targetcopynumber":
                            TargetCopyNumberStr = colValue;
                            break;
                        case "expt comments":
                        case "comments":
                            commentStr = colValue;
                            break;
                        case "reactionvolume":
                            ReactionVolumeStr = colValue;
                            break;
                        case "dilutionfactor":
                            DilutionFactorStr = colValue;
                            break;
                        case "supermix":
                            SupermixStr = colValue;
                            break;
                        case "cartridge":
                            cartridgeType = colValue;
                            break;
                        }
                    }

                    // The well label is turned into a plate index. Anything outside 0 to 95, the
                    // range of a 96-well plate, rejects the row and ends the import.
                    WellNumber = Well.ConvertToInt(wellLabel);
                    // The message reports a 1-based data row number, so the first data row is
                    // reported as Row:1.
                    if( WellNumber < 0 || WellNumber >95)
                    {
                        return ReportCSVParsingError("Template CSV File not in the correct format - Field:WellName Row:" + (row+1).ToString () +" incorrect.");
                    }

                    // Each channel's type must equal one of the seven Well.Type_ values exactly,
                    // or the whole import fails for this row.
                    if (ch1TargetType != Well.Type_NotUsed && ch1TargetType != Well.Type_Unknown && ch1TargetType != Well.Type_Reference
                        && ch1TargetType != Well.Type_PositiveControl && ch1TargetType != Well.Type_NegativeControl && ch1TargetType != Well.Type_NTC && ch1TargetType != Well.Type_Blank)
                        return ReportCSVParsingError("Template CSV File not in the correct format - Field:AssayType[DravaRel.Channel.FAM]  Row:" + (row + 1).ToString() + " incorrect.");
                    if (ch2TargetType != Well.Type_NotUsed && ch2TargetType != Well.Type_Unknown && ch2TargetType != Well.Type_Reference
                        && ch2TargetType != Well.Type_PositiveControl && ch2TargetType != Well.Type_NegativeControl && ch2TargetType != Well.Type_NTC && ch2TargetType != Well.Type_Blank)
                        return ReportCSVParsingError("Template CSV File not in the correct format - Field:AssayType[DravaRel.Channel.VIC]  Row:" + (row + 1).ToString() + " incorrect.");
                    Byte G, B, R, A;
                        // If a parsed colour has all four ARGB channels at zero, the foreground
                        // falls back to White and the background to Maroon. These are the same
                        // pair the export writes for wells that have no experiment.
                        ExperimentForegroundColor = ConvertFromNameOrValueToColor(ExperimentFGColorstr);
                        G = ExperimentForegroundColor.G; B = ExperimentForegroundColor.B; R = ExperimentForegroundColor.R; A = ExperimentForegroundColor.A;
                        if (G == 0 && B == 0 && R == 0 && A == 0)
                            ExperimentForegroundColor = Color.White; 
                        ExperimentBackgroundColor = ConvertFromNameOrValueToColor(ExperimentBGColorstr);
                        G = ExperimentBackgroundColor.G; B = ExperimentBackgroundColor.B; R = ExperimentBackgroundColor.R; A = ExperimentBackgroundColor.A;
                        if (G == 0 && B == 0 && R == 0 && A == 0)
                            ExperimentBackgroundColor = Color.Maroon;
                        // The copy-number string is empty only when the column exists but the cell
                        // is blank. A missing column leaves the default "2". A blank cell is an
                        // error for Copy Number Variation experiments and falls back to 2
                        // otherwise.
                        if (ReferenceCopyNumberStr != "")
                        {
                            // uint.TryParse accepts only non-negative whole numbers, so "3" parses
                            // while "2.5" or "-1" rejects the row.
                            if (uint.TryParse(ReferenceCopyNumberStr, out ReferenceCopyNumber))
                            { }
                            else
                            {
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:ReferenceCopyNumber  Row:" + (row + 1).ToString() + " incorrect.");
                            }
                        }
                        else
                        {
                            // expType here may be inherited from an earlier row, so a blank copy
                            // number can be rejected because of a previous row's experiment type.
                            if (expType == Experiment.ExperimentType.CopyNumberVariation)
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:ReferenceCopyNumber  Row:" + (row + 1).ToString() + " incorrect.");
                            ReferenceCopyNumberStr = "2";
                        }
                        // The export writes line breaks as "^", and this turns them back into
                        // newlines for the well. Quotes are stripped to match the export. The
                        // unconverted commentStr goes to the experiment instead.
                        wellCommentStr = commentStr.Replace("^", "\n");
                        wellCommentStr = wellCommentStr.Replace("\"", "");
                        wellCommentStr = wellCommentStr.Replace("'", "");
                        // Same rule as the reference copy number: a blank cell is an error for
                        // Copy Number Variation and defaults to 1 otherwise.
                        if (TargetCopyNumberStr != "")
                        {
                            if (uint.TryParse(TargetCopyNumberStr, out TargetCopyNumber))
                                {}
                            else
                                {
                                    return ReportCSVParsingError("Template CSV File not in the correct format - Field:TargetCopyNumber  Row:" + (row + 1).ToString() + " incorrect.");
                                }
                        }
                        else
                        {
                            if (expType == Experiment.ExperimentType.CopyNumberVariation)
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:TargetCopyNumber  Row:" + (row + 1).ToString() + " incorrect.");
                            TargetCopyNumberStr = "1";
                        }
                        // No column sets the assay-number strings, so they keep their per-row
                        // value "1" and the blank-cell checks for Ratio experiments do not
                        // trigger.
                        if( ReferenceAssayNumberStr != "")
                        {
                            if (uint.TryParse(ReferenceAssayNumberStr, out ReferenceAssayNumber) )
                            { }
                            else
                            {
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:ReferenceAssayNumber  Row:" + (row + 1).ToString() + " incorrect.");
                            }                    
                        }else
                        {
                            if (expType == Experiment.ExperimentType.Ratio)
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:ReferenceAssayNumber  Row:" + (row + 1).ToString() + " incorrect.");
                            ReferenceAssayNumberStr = "1";
                        }
                        if( TargetAssayNumberStr != "")
                        {
                            if (uint.TryParse(TargetAssayNumberStr, out TargetAssayNumber) )
                            {}
                            else
                            {
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:TargetAssayNumber  Row:" + (row + 1).ToString() + " incorrect.");
                            }       
                        }else
                        {
                            if (expType == Experiment.ExperimentType.Ratio)
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:TargetAssayNumber  Row:" + (row + 1).ToString() + " incorrect.");
                            TargetAssayNumberStr = "1";
                        }
                        // A blank reaction volume gives null rather than a number, so the
                        // experiment receives no volume.
                        if (ReactionVolumeStr != "")
                        {
                            float tempReactionVolume;
                            // float.TryParse uses the current culture, so "20.5" or "20,5" is
                            // accepted depending on the system's decimal separator.
                            if (float.TryParse(ReactionVolumeStr, out tempReactionVolume))
                            { ReactionVolume = tempReactionVolume; }
                            else
                            {
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:reactionVolume  Row:" + (row + 1).ToString() + " incorrect.");
                            }
                        }else
                        {
                            ReactionVolume = null;
                        }
                        // A blank dilution factor means 1.0. Text that does not parse as a float
                        // rejects the row.
                        if (DilutionFactorStr != "")
                        {
                            if (float.TryParse(DilutionFactorStr, out DilutionFactor))
                            { }
                            else
                            {
                                return ReportCSVParsingError("Template CSV File not in the correct format - Field:dilutionFactor  Row:" + (row + 1).ToString() + " incorrect.");
                            }
                        }
                        else
                        {
                            DilutionFactor = 1.0f;
                        }
                        // The first row naming an experiment creates it with that row's settings.
                        // Later rows with the same name overwrite its name, type, comments,
                        // colours and reference copy number, so the last such row wins for those
                        // fields.
                        if (!FindExperiment(tempExperimentList, experimentName, out ExperimentNew, out index))
                        {
                            ExperimentNew = new Experiment(experimentName, expType, commentStr,
                            ExperimentForegroundColor, ExperimentBackgroundColor, ReferenceCopyNumber, TargetCopyNumber, this.ReferenceAssayNumber, this.TargetAssayNumber, ReactionVolume,DilutionFactor);
                            tempExperimentList.Add(ExperimentNew);
                        }
                        else
                        {
                            tempExperimentList[index].Name = experimentName;
                            tempExperimentList[index].Type = expType;
                            tempExperimentList[index].Comments = commentStr;
                            tempExperimentList[index].ForegroundColor = ExperimentForegroundColor;
                            tempExperimentList[index].BackgroundColor = ExperimentBackgroundColor;
                            tempExperimentList[index].ReferenceCopyNumber = ReferenceCopyNumber;
                        }
                        Point WellRowColumn = Well.ConvertToRowColumn(WellNumber);
                        // This control is a detached holder keyed by the well label. The plate's
                        // own control is looked up and updated in the second pass.
                        wellInfoCtrl = new QSWellInfoCtrl(wellLabel);
                        // Values are stored both on the control and on its well object w, and the
                        // second pass reads them back from w.
                        wellInfoCtrl.w.ExperimentName = wellInfoCtrl.ExperimentName = experimentName;
                        wellInfoCtrl.w.ExperimentForegroundColor = ExperimentForegroundColor;
                        wellInfoCtrl.w.ExperimentBackgroundColor = ExperimentBackgroundColor;
                        wellInfoCtrl.w.ExperimentComments = wellCommentStr;
                        // This turns the enum back into the same text the file uses. Ratio becomes
                        // "Percentage" and Ratio2 becomes "Ratio".
                        if (expType == Experiment.ExperimentType.AbsoluteQuantitation)
                            wellInfoCtrl.w.ExperimentType = "Absolute Quantification";
                        else if (expType == Experiment.ExperimentType.CopyNumberVariation)
                            wellInfoCtrl.w.ExperimentType = "Copy Number Variation";
                        else if (expType == Experiment.ExperimentType.RareEventDetection)
                            wellInfoCtrl.w.ExperimentType = "Rare Event Detection";
                        else if (expType == Experiment.ExperimentType.Ratio)
                            wellInfoCtrl.w.ExperimentType = "Percentage";
                        else if (expType == Experiment.ExperimentType.Ratio2)
                            wellInfoCtrl.w.ExperimentType = "Ratio";

                        wellInfoCtrl.w.ReferenceCopyNumber = ReferenceCopyNumber;
                        wellInfoCtrl.w.SampleName = wellInfoCtrl.SampleName = sampleName;
                        // Index 0 of AssayTarget and AssayType holds channel 1 (FAM) and index 1
                        // holds channel 2 (VIC).
                        wellInfoCtrl.w.AssayTarget[0] = wellInfoCtrl.FAMSampleName = Target1;
                        wellInfoCtrl.w.AssayTarget[1] = wellInfoCtrl.VICSampleName = Target2;
                        wellInfoCtrl.w.AssayType[0] = ch1TargetType;
                        wellInfoCtrl.w.AssayType[1]= ch2TargetType;
                        wellInfoCtrl.w.DropletGeneratorCartridge = cartridgeType;

                        wellInfoCtrl.w.SuperMix = SupermixStr;
                        tempWellInfoCtrlList.Add(wellInfoCtrl);

                }

                // Second pass, reached only when every row has validated. It merges each well's
                // experiment into the form's lists and copies the holder's values onto the real
                // plate control.
                int index1=0;
                for (row = 0; row < tempWellInfoCtrlList.Count; row++)
                {
                    var experimentName = tempWellInfoCtrlList[row].w.ExperimentName;
                    // Wells whose experiment name is not found in the temporary list skip the
                    // merge but still have their well data copied below.
                    if (FindExperiment(tempExperimentList, experimentName, out ExperimentNew, out index1))
                    {
                        // The name is not yet in ExperimentList, so it is added to the name list,
                        // the list box and the well editor's experiment combo. The add-experiment
                        // form's type radio button is also set.
                        if (!FindExperiment(ExperimentList, experimentName, out ExperimentNew, out index))
                        {
                            // The radio button follows expType, which at this point holds the
                            // value left by the last parsed row, not this experiment's own type.
                            // Ratio2 selects no button.
                            if (expType == Experiment.ExperimentType.AbsoluteQuantitation)
                                QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked=true;
                            else if (expType == Experiment.ExperimentType.CopyNumberVariation)
                                QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked = true;
                            else if (expType == Experiment.ExperimentType.RareEventDetection)
                                QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked = true;
                            else if (expType == Experiment.ExperimentType.Ratio)
                                QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked = true;

                            // ExperimentNameList, ExperimentList and listBoxExperiments are
                            // appended together, so their positions stay aligned. The image combo
                            // item uses the newly added last entry.
                            ExperimentNameList.Add(experimentName);
                            ExperimentList.Add(tempExperimentList[index1]);
                            listBoxExperiments.Items.Add(experimentName);
                            int newIndex = ExperimentList.Count - 1;
                            AddImageComboItem(QSWellEditorForm1.ComboBoxExperiments(), QSWellEditorForm1.ComboBoxExperiments().imageList, ExperimentList[newIndex].Image, experimentName);

                        }else
                        {
                            // An experiment with the same name already exists, so it is replaced
                            // in place by the imported one, and no new list or combo entries are
                            // made.
                            ExperimentList[index] = tempExperimentList[index1];
                        }
                    }
                        // Update data in well controls
                        WellNumber = Well.ConvertToInt(tempWellInfoCtrlList[row].w.FixedLabel);
                        // The plate cell is found from the well's fixed label.
                        // GetControlFromPosition takes the column first, so the point's Y is
                        // passed as the column and X as the row.
                        Point WellRowColumn = Well.ConvertToRowColumn(WellNumber);
                        wellInfoCtrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(WellRowColumn.Y, WellRowColumn.X);
                        wellInfoCtrl.w.ExperimentName = wellInfoCtrl.ExperimentName = tempWellInfoCtrlList[row].w.ExperimentName;
                        wellInfoCtrl.w.ExperimentForegroundColor = tempWellInfoCtrlList[row].w.ExperimentForegroundColor;
                        wellInfoCtrl.w.ExperimentBackgroundColor = tempWellInfoCtrlList[row].w.ExperimentBackgroundColor;
                        wellInfoCtrl.w.ExperimentComments = tempWellInfoCtrlList[row].w.ExperimentComments;
                        wellInfoCtrl.w.ReferenceCopyNumber = tempWellInfoCtrlList[row].w.ReferenceCopyNumber;
                        wellInfoCtrl.w.ExperimentType = tempWellInfoCtrlList[row].w.ExperimentType;
                        wellInfoCtrl.w.ReferenceCopyNumber = tempWellInfoCtrlList[row].w.ReferenceCopyNumber;
                        wellInfoCtrl.w.SampleName = wellInfoCtrl.SampleName = tempWellInfoCtrlList[row].w.SampleName;
                        wellInfoCtrl.w.AssayTarget[0] = wellInfoCtrl.FAMSampleName = tempWellInfoCtrlList[row].w.AssayTarget[0];
                        wellInfoCtrl.w.AssayTarget[1] = wellInfoCtrl.VICSampleName = tempWellInfoCtrlList[row].w.AssayTarget[1];
                        wellInfoCtrl.w.AssayType[0] = tempWellInfoCtrlList[row].w.AssayType[0];
                        wellInfoCtrl.w.AssayType[1] = tempWellInfoCtrlList[row].w.AssayType[1];
                        wellInfoCtrl.w.SuperMix = tempWellInfoCtrlList[row].w.SuperMix;
                        wellInfoCtrl.w.DropletGeneratorCartridge = tempWellInfoCtrlList[row].w.DropletGeneratorCartridge;
                        // The channel and experiment images are set on the holder from the first
                        // pass, while the field values are copied onto the plate control above.
                        SetTargetTypeImage(tempWellInfoCtrlList[row], "Ch1");
                        SetTargetTypeImage(tempWellInfoCtrlList[row], "Ch2");

                        SetExperimentImage(tempWellInfoCtrlList[row]);
                        wellInfoCtrl.FAMPictureBox.Visible = wellInfoCtrl.VICPictureBox.Visible = true;
                        // The control is marked dirty and updated so the plate redraws with the
                        // imported values.
                        wellInfoCtrl.dirty = true;
                        wellInfoCtrl.Update();

                }
                // The chosen file is reported only after both passes have completed.
                PlateSetupImportFileOut = PlateSetupImportFile;
                return true;
            }
            catch
            {
                // Reached on any exception in the parse or apply steps, for example a file held
                // open by another program or a missing plate control.
                return ReportCSVParsingError("Unable to read Template CSV File.\nCheck format or Check to see if it is open by another program.");
            }
        }
        /// <summary>
        /// Shows the error only when ShowGUI is set, so runs without a GUI fail silently. It always
        /// returns false, which lets callers write return ReportCSVParsingError(...) as their
        /// failure exit.
        /// </summary>
        bool ReportCSVParsingError(string ErrorInfo)
        {
            if (ShowGUI)
            {
                MessageBox.Show(this, ErrorInfo, ZenraBexError, MessageBoxButtons.OK);
            }
            return false;
        }

        private void borderlessButtonExportSetupData_Click(object sender, EventArgs e)
        {
            string PlateSetupExportFileOpenFromQLB;
            ExportCSVSetupData("", out PlateSetupExportFileOpenFromQLB);
        }



        /// <summary>
        /// Writes one CSV line per non-blank plate well, using the same headers the import accepts.
        /// On success it returns true and puts the written file name into PlateSetupExportFileOut.
        /// It returns false when no path is given or when the file cannot be opened for writing.
        /// </summary>
        bool ExportCSVSetupData(string PlateSetupExportFile,out string PlateSetupExportFileOut)
        {
            PlateSetupExportFileOut = "";
            // An empty path returns false before any dialog is built or any file is touched.
            if (PlateSetupExportFile == "")
            {
                return false;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Export Plate Setup Data";
            saveFileDialog1.InitialDirectory = DrariRelTemplateDirectory;
            string QuantaFolderLocation = @"C:\DrariRel\Templates\";
            // The default name keeps only the base name of the requested path and places it in the
            // fixed templates folder with a .csv extension. For example "D:\x\plate1.qlb" becomes
            // "C:\DrariRel\Templates\plate1.csv".
            string PlateSetupFile = QuantaFolderLocation+ System.IO.Path.GetFileNameWithoutExtension(PlateSetupExportFile) + ".csv";
            saveFileDialog1.FileName = PlateSetupFile;
            saveFileDialog1.DefaultExt = ".csv";
            saveFileDialog1.Filter = "Text CSV Files|*.csv";
            DialogResult result1;
            // With a non-empty path, both the GUI and non-GUI branches use that path directly and
            // treat it as confirmed without showing the dialog.
            if (ShowGUI)
            {
                if (PlateSetupExportFile == "")
                { 
                    result1 = saveFileDialog1.ShowDialog(this);
                }
                else
                {
                    saveFileDialog1.FileName = PlateSetupExportFile;
                    result1 = DialogResult.OK;
                }
            }
            else
            {
                if (PlateSetupExportFile == "")
                {
                    saveFileDialog1.FileName = PlateSetupFile;
                }
                else
                {
                    saveFileDialog1.FileName = PlateSetupExportFile;
                }
                result1 = DialogResult.OK;
            }

            if (result1 == DialogResult.OK)
            {
                // An existing, writable file is first opened with OpenWrite to check that it is
                // not locked, then closed at once. A read-only file skips this check and is left
                // to the StreamWriter below.
                if (File.Exists(saveFileDialog1.FileName))
                {
                    FileAttributes attributes = File.GetAttributes(saveFileDialog1.FileName);
                    FileStream writeStream = null;
                    if ((attributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                    {
                        // Get a FileStream object.
                        try
                        {
                            // If the file cannot be opened, a warning is shown and the options
                            // view is opened, but only with the GUI; in both cases the method
                            // returns false.
                            writeStream = File.OpenWrite(saveFileDialog1.FileName);
                        }
                        catch
                        {
                            if (ShowGUI)
                            {
                                string msg7 = "Could not export plate setup data to file '" + saveFileDialog1.FileName + "'. Possibly in use";
                                MessageBox.Show(msg7, "Export CSV", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                borderlessButtonOptions_Click(null, null);
                            }
                            return false;
                        }
                    }

                    if (writeStream != null)
                        writeStream.Close();

                }
                StreamWriter writer = null;
                try
                {
                    // The second argument, false, makes StreamWriter overwrite rather than append.
                    writer = new StreamWriter(saveFileDialog1.FileName, false);
                }
                catch
                {
                    if (ShowGUI)
                    {
                        string msg7 = "Could not write plate setup data to file '" + saveFileDialog1.FileName + "'. Possibly in use";
                        MessageBox.Show(msg7, "Export CSV", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        borderlessButtonOptions_Click(null, null);
                    }
                    return false;
               }
                // AutoFlush writes each line to the file as soon as it is written.
                writer.AutoFlush = true;
                // Header row with 19 quoted columns. The import matches them by lower-cased name,
                // so "Expt Comments", "Ch1 Target" and the rest read back into the same fields.
                string stringData = "\"Well\",\"Sample\",\"Ch1 Target\",\"Ch1 Target Type\",\"Ch2 Target\",\"Ch2 Target Type\",\"Experiment\",\"Expt Type\",\"Expt FG Color\",\"Expt BG Color\",\"ReferenceCopyNumber\",\"TargetCopyNumber\",\"ReferenceAssayNumber\",\"TargetAssayNumber\",\"ReactionVolume\",\"DilutionFactor\",\"Supermix\",\"Cartridge\",\"Expt Comments\"";
                writer.WriteLine(stringData);
                QSWellInfoCtrl qs = null;
                string experimentFGColor;
                string experimentBGColor;
                string Type = "Absolute Quantification";
                string commentStr;
                string commentStr1;
                string sampleStr;
                string Target1;
                string Target2;
                string ExperimentName;
                int i = 0;
                int j = 0;
                // Table rows 1 to 8 and columns 1 to 12 hold the 96 well controls, and row and
                // column 0 are skipped. GetControlFromPosition takes the column first.
                for (i = 1; i <= 8; i++)
                {
                    for (j = 1; j <= 12; j++)
                    {
                        qs = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i);
                        experimentFGColor = qs.w.ExperimentForegroundColor.Name;
                        experimentBGColor = qs.w.ExperimentBackgroundColor.Name;
                        // Named, known and system colours are written by name. Any other colour is
                        // written as alpha_red_green_blue in decimal, so ARGB (255, 10, 20, 30)
                        // becomes "255_10_20_30".
                        if (qs.w.ExperimentForegroundColor.IsNamedColor)
                        {
                            experimentFGColor = qs.w.ExperimentForegroundColor.Name;
                        }
                        else if (qs.w.ExperimentForegroundColor.IsKnownColor)
                        {
                            experimentFGColor = qs.w.ExperimentForegroundColor.Name;
                        }
                        else if (qs.w.ExperimentForegroundColor.IsSystemColor)
                        {
                            experimentFGColor = qs.w.ExperimentForegroundColor.Name;
                        }
                        else
                        {
                            byte G = qs.w.ExperimentForegroundColor.G;
                            byte B = qs.w.ExperimentForegroundColor.B;
                            byte R = qs.w.ExperimentForegroundColor.R;
                            byte A = qs.w.ExperimentForegroundColor.A;
                            experimentFGColor = A.ToString() + "_" + R.ToString() + "_" + G.ToString() + "_" + B.ToString();
                        }
                        if (qs.w.ExperimentBackgroundColor.IsNamedColor)
                        {
                            experimentBGColor = qs.w.ExperimentBackgroundColor.Name;
                        }
                        else if (qs.w.ExperimentBackgroundColor.IsKnownColor)
                        {
                            experimentBGColor = qs.w.ExperimentBackgroundColor.Name;
                        }
                        else if (qs.w.ExperimentBackgroundColor.IsSystemColor)
                        {
                            experimentBGColor = qs.w.ExperimentBackgroundColor.Name;
                        }
                        else
                        {
                            byte G = qs.w.ExperimentBackgroundColor.G;
                            byte B = qs.w.ExperimentBackgroundColor.B;
                            byte R = qs.w.ExperimentBackgroundColor.R;
                            byte A = qs.w.ExperimentBackgroundColor.A;
                            experimentBGColor = A.ToString() + "_" + R.ToString() + "_" + G.ToString() + "_" + B.ToString();
                        }
                        // The spelling "Absolute Quantitation" is written as "Absolute
                        // Quantification", the only spelling the import recognises for that type.
                        Type = qs.w.ExperimentType;
                        if (Type == "Absolute Quantitation")
                            Type = "Absolute Quantification";
                        // An empty or null comment becomes "", which also counts toward the
                        // blank-well test below.
                        if (qs.w.ExperimentComments == null || qs.w.ExperimentComments == "")
                        {
                            commentStr = "";
                            commentStr1 = "";
                        }
                        else
                        {
                            commentStr = qs.w.ExperimentComments;
                            // Each line break form becomes "^". For example "a\r\nb" and "a\nb"
                            // both become "a^b", which the import turns back into a newline.
                            // Quotes are removed because the fields are wrapped in quotes with no
                            // escaping.
                            commentStr1 = commentStr.Replace("\r\n", "^").Replace("\n", "^").Replace("\r", "^");
                            commentStr1 = commentStr1.Replace("\"", "");
                            commentStr1 = commentStr1.Replace("'", "");
                        }
                        if (qs.w.SampleName == null || qs.w.SampleName == "")
                        {
                            sampleStr = "";
                        }
                        else
                        {
                            sampleStr = qs.w.SampleName;
                        }
                        // Wells without an experiment are written with White and Maroon, the same
                        // fallback colours the import uses for an all-zero colour.
                        if (qs.w.ExperimentName == null || qs.w.ExperimentName == "")
                        {
                            ExperimentName = "";
                            experimentFGColor = "White";
                            experimentBGColor = "Maroon";
                        }
                        else
                        {
                            ExperimentName = qs.w.ExperimentName;
                        }
                        if (qs.w.AssayTarget[0] == null || qs.w.AssayTarget[0] == "")
                        {
                            Target1 = "";
                        }
                        else
                        {
                            Target1 = qs.w.AssayTarget[0];
                        }
                        if (qs.w.AssayTarget[1] == null || qs.w.AssayTarget[1] == "")
                        {
                            Target2 = "";
                        }
                        else
                        {
                            Target2 = qs.w.AssayTarget[1];
                        }
                        // A well is skipped only if it has no sample, no targets, both channel
                        // types NotUsed, no experiment, the Absolute Quantification type and no
                        // comment. Any one difference writes a line.
                        if (!(sampleStr == "" && Target1 == "" && qs.w.AssayType[0] == Well.Type_NotUsed &&
                              Target2 == "" && qs.w.AssayType[1] == Well.Type_NotUsed &&
                              ExperimentName == "" && Type == "Absolute Quantification" && commentStr1 == ""))
                        {
                            // Text fields are quoted and the six numeric fields are written
                            // unquoted, each rounded to three significant figures by
                            // DisplayHelper.
                            stringData = "\"" + qs.w.FixedLabel + "\",\"" + sampleStr + "\",\"" + Target1 + "\",\"" + qs.w.AssayType[0] + "\",\"" + Target2 + "\",\"" + qs.w.AssayType[1] + "\",\"" + ExperimentName + "\",\"" + Type + "\",\"" + experimentFGColor + "\",\"" + experimentBGColor + "\"," + DisplayHelper.RoundToSignificantFiguresForDisplay(qs.w.ReferenceCopyNumber, 3) + ","
                                + DisplayHelper.RoundToSignificantFiguresForDisplay(qs.w.TargetCopyNumber, 3) + ","
                                + DisplayHelper.RoundToSignificantFiguresForDisplay(qs.w.ReferenceAssayNumber, 3) + ","
                                + DisplayHelper.RoundToSignificantFiguresForDisplay(qs.w.TargetAssayNumber, 3) + ","
                                + DisplayHelper.RoundToSignificantFiguresForDisplay(qs.w.ReactionVolume, 3) + ","
                                + DisplayHelper.RoundToSignificantFiguresForDisplay(qs.w.DilutionFactor, 3) + ",\""
                                + qs.w.SuperMix + "\",\"" + qs.w.DropletGeneratorCartridge + "\",\"" + commentStr1 + "\"";
                            writer.WriteLine(stringData);
                        }
                    }
                }
                writer.Close();
                // The out value holds the file actually written, which may differ from the
                // requested path when the dialog was used.
                PlateSetupExportFileOut = saveFileDialog1.FileName;
                return true;
            }

            return false;
        }

        private void textBorderlessButtonDefaultSetInstrumentDropletVolume_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns a new Font with the same family and style, sized by the ratio. For example a 10
        /// pt font with ratio 1.5 gives 15 pt. The caller owns the returned font, and a ratio that
        /// gives a size of zero or less makes the Font constructor throw ArgumentException.
        /// </summary>
        public static Font SetFont(float ratio,Font f)
        {

            float tsize = f.Size * ratio;
            return new Font(f.FontFamily, tsize, f.Style);
        }

    }
}
