/*
 * Loads the experiment definitions into the main window's experiment list, the well editor's
 * experiment combo box and the add-experiment dialog, and writes a default definitions file first
 * when none exists. ReadExperimentsFile picks a file and matches its first line against three
 * accepted column layouts. It then parses each row into an Experiment and appends it to
 * ExperimentNameList, ExperimentList, listBoxExperiments and the combo box together, so within
 * this method those four collections grow in the same order. When no file exists it writes one in
 * the widest layout and calls itself to read it back. The remaining members persist one registry
 * value, open the add-experiment dialog and turn the reported Windows version into a short name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using System.IO;

using Microsoft.Win32;

using ZenraBex.AmbientContext;

namespace ZenraBex
{
    /// <summary>
    /// The Main Form of the ZenraBex Program
    /// </summary>
    public partial class MainForm : Form, IAmbientContext
    {
        #region Experiment File Methods

        /// <remarks>
        /// It reads the Experiment File if it exists, otherwise it creates a new one and reads it
        /// if the file cannot be written, it will return false
        /// </remarks>
        /// <returns>a bool specifying if a file could be read or written</returns>
        public bool ReadExperimentsFile()
        {
            // The preferred file name. If it is missing, the alternate name below is tried, and if
            // neither exists the else branch near the end creates a file under this name.
            var filename = @"C:\DrariRel\Setup\ExperimentList.csv";
            // The directory check comes first, so a failed check returns false before any file is
            // opened or created.
            if (ValidateDirectory(DrariRelSetupDirectory) == false)
            {
                return false;
            }
            if (!File.Exists(filename))
            {
                // Falls back to the alternate name. The existence test that follows then decides
                // between reading this file and creating the preferred one.
                filename = @"C:\DrariRel\Setup\Experiment.csv";
            }
            // Reading branch. Any exception inside the try ends the whole process through the
            // catch block, while a format problem found by the parser returns false and leaves the
            // program running.
            if (File.Exists(filename))
            {
                // Declared outside the try so the catch block can close a reader that was opened
                // before the failure.
                StreamReader fp = null;
                try
                {
                    int i = 0;
                    Experiment experiment = null;
                    // experimentType is not reset per row. Every row that reaches the add step has
                    // still had its type set here, because a row with no recognised type fails the
                    // parse before that point.
                    Experiment.ExperimentType experimentType = Experiment.ExperimentType.AbsoluteQuantitation;
                    // The copy and assay numbers start at 2, 1, 1 and 1. The six- and
                    // eleven-column loops reset them to these values on every row. The five-column
                    // loop never changes them, so every experiment it loads gets a reference copy
                    // number of 2.
                    float ReferenceCopyNumber = 2f;
                    float TargetCopyNumber = 1f;
                    float ReferenceAssayNumber = 1f;
                    float TargetAssayNumber = 1f;
                    bool blankLine = false;
                    bool isExperimentTypeSet = false;
                    // A reaction volume of 0 stands for "no volume given". It later becomes null
                    // on the experiment and an empty text box in the dialog.
                    float reactionVolume = 0f;
                    float dilutionFactor = 1f;

                    // A file that is locked or cannot be opened throws here, and the catch block
                    // then terminates the process.
                    fp = new StreamReader(filename);
                    string line;
                    string s1;
                    string comments;
                    // Both colors start transparent and are reset to transparent for each row
                    // before that row's color cells are read.
                    Color fgcolor = Color.Transparent;
                    Color bgcolor = Color.Transparent;

                    // The three accepted header lines. The first line of the file must equal one
                    // of them exactly, case included, and the match picks the parsing loop: five,
                    // six or eleven columns.
                    string CSVFileHeader1 = @"Experiment,Type,ForegroundColor,BackgroundColor,Comments";
                    string CSVFileHeader2 = @"Experiment,Type,ForegroundColor,BackgroundColor,ReferenceCopyNumber,Comments";
                    string CSVFileHeader3 = @"Experiment,Type,ForegroundColor,BackgroundColor,ReferenceCopyNumber,TargetCopyNumber,ReferenceAssayNumber,TargetAssayNumber,reactionVolume,dilutionFactor,Comments";

                    // An empty file makes ReadLine return null, which matches no header, so it is
                    // reported as a format error. A header with extra spaces or different
                    // capitalisation fails the same way.
                    s1 = fp.ReadLine();
                    if (s1 != CSVFileHeader3 && s1 != CSVFileHeader2 && s1 != CSVFileHeader1)
                    {
                        MessageBox.Show(this, "Experiment File not in the correct format", ZenraBexError, MessageBoxButtons.OK);
                        // The reader is closed on every early return so the file is not left held
                        // open after the method gives up.
                        fp.Close();
                        return false;
                    }

                    // Five-column layout: name, type, foreground color, background color,
                    // comments. This loop's type list lacks the spelling "Absolute Quantitation",
                    // so a row using that spelling is never matched as a type and ends at the
                    // last-piece error below.
                    if (s1 == CSVFileHeader1)
                    {
                        while ((line = fp.ReadLine()) != null)
                        {
                            i = 0;
                            blankLine = false;
                            // Splitting on every comma ignores CSV quoting, so a quoted field that
                            // contains commas arrives in several pieces. The name and comment
                            // handling below joins those pieces back together.
                            string[] strings = line.Split(',');
                            int count = strings.Length;
                            // A row with fewer than five pieces is an error unless the line is
                            // completely empty. An empty line splits into one empty piece and is
                            // skipped, while a line of only spaces gives one non-empty piece and
                            // is rejected.
                            if (strings.Length < 5)
                            {
                                if (strings.Length == 1 && strings[0] == "")
                                {
                                    blankLine = true;
                                }
                                if (blankLine)
                                {
                                    continue;
                                }
                                else
                                {
                                    MessageBox.Show(this, "Experiment File not in the correct format", ZenraBexError, MessageBoxButtons.OK);

                                    fp.Close();
                                    return false;
                                }
                            }
                            // Field values are reset for each row so nothing parsed for the
                            // previous experiment leaks into this one.
                            string experimentName = "";
                            comments = "";
                            fgcolor = Color.Transparent;
                            bgcolor = Color.Transparent;

                            string fullTypeString = "";

                            isExperimentTypeSet = false;

                            // stringCount counts logical fields consumed so far, while stringIndex
                            // counts raw pieces, and the two differ once a name or comment
                            // contained commas. In the else branch below, stringCount 2 means
                            // foreground color, 3 background color, 4 the first comment piece and
                            // above 4 a later comment piece.
                            int stringCount = 0;
                            for (var stringIndex = 0; stringIndex < count; i++, stringIndex++)
                            {
                                if (stringIndex == 0)
                                {
                                    // The first piece always starts the name. Double quotes and
                                    // apostrophes are removed, so "ABS" and 'ABS' both become ABS.
                                    s1 = strings[stringIndex];
                                    experimentName = s1.Replace("\"", "");
                                    experimentName = experimentName.Replace("'", "");
                                    stringCount++;
                                }
                                else
                                {
                                    if (isExperimentTypeSet == false)
                                    {
                                        // Until a type is found, each piece is tested as a type
                                        // string. Matching is exact and case-sensitive, so "ratio"
                                        // or " Ratio" with a leading space is not a type.
                                        fullTypeString = strings[stringIndex];
                                        if (fullTypeString == "Absolute Quantification" || fullTypeString == "Copy Number Variation" || fullTypeString == "Rare Event Detection" || fullTypeString == "Percentage" || fullTypeString == "Ratio")
                                        {
                                            // "Percentage" maps to ExperimentType.Ratio and
                                            // "Ratio" maps to ExperimentType.Ratio2, so the file
                                            // text and the enum names do not line up one to one.
                                            if (fullTypeString == "Absolute Quantification")
                                            {
                                                experimentType = Experiment.ExperimentType.AbsoluteQuantitation;
                                            }
                                            else if (fullTypeString == "Copy Number Variation")
                                            {
                                                experimentType = Experiment.ExperimentType.CopyNumberVariation;
                                            }
                                            else if (fullTypeString == "Rare Event Detection")
                                            {
                                                experimentType = Experiment.ExperimentType.RareEventDetection;
                                            }
                                            else if (fullTypeString == "Percentage")
                                            {
                                                experimentType = Experiment.ExperimentType.Ratio;
                                            }
                                            else if (fullTypeString == "Ratio")
                                            {
                                                experimentType = Experiment.ExperimentType.Ratio2;
                                            }
                                            // Once the type is set, every later piece goes to the
                                            // color and comment branches. A later piece that
                                            // equals a type string is then treated as data, not as
                                            // a second type.
                                            isExperimentTypeSet = true;
                                            stringCount++;
                                        }

                                        else
                                        {
                                            // A piece that is not a type is taken as more of a
                                            // name that contained a comma, so it is appended with
                                            // the comma restored. Example: "A,B",Ratio splits into
                                            // "A then B" then Ratio. The name becomes A, then A,B
                                            // once the quote is removed, and Ratio sets the type.
                                            // A name part that itself equals a type string cuts
                                            // the name at that point.
                                            s1 = experimentName + "," + strings[stringIndex];
                                            experimentName = s1.Replace("\"", "");
                                            experimentName = experimentName.Replace("'", "");

                                            // Reaching the last piece without a recognised type
                                            // stops the whole load with false. Rows added before
                                            // this one stay in all the lists.
                                            if (stringIndex == (count - 1))
                                            {
                                                MessageBox.Show(this, "Experiment File not in the correct format", ZenraBexError, MessageBoxButtons.OK);

                                                fp.Close();
                                                return false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The piece after the type is the foreground color,
                                        // whatever text it holds. An empty cell is passed to the
                                        // converter like any other value.
                                        if (stringCount == 2)
                                        {
                                            string foregroundColor = strings[stringIndex];
                                            stringCount++;

                                            // A converted color whose alpha, red, green and blue
                                            // are all 0, as Color.Empty has, is replaced by white
                                            // for the foreground.
                                            fgcolor = ConvertFromNameOrValueToColor(foregroundColor);
                                            byte g = fgcolor.G, b = fgcolor.B, r = fgcolor.R, a = fgcolor.A;
                                            if (g == 0 && b == 0 && r == 0 && a == 0)
                                            {
                                                fgcolor = Color.White;
                                            }
                                        }
                                        else if (stringCount == 3)
                                        {
                                            string backgroundColor = strings[stringIndex];
                                            stringCount++;

                                            // The background gets the same all-zero test, but
                                            // falls back to maroon instead of white.
                                            bgcolor = ConvertFromNameOrValueToColor(backgroundColor);
                                            byte g = bgcolor.G, b = bgcolor.B, r = bgcolor.R, a = bgcolor.A;
                                            if (g == 0 && b == 0 && r == 0 && a == 0)
                                            {
                                                bgcolor = Color.Maroon;
                                            }
                                        }
                                        else if (stringCount == 4)
                                        {
                                            // The first comment piece starts the comment text,
                                            // with double quotes and apostrophes removed.
                                            s1 = strings[stringIndex];
                                            comments = s1.Replace("\"", "");
                                            comments = comments.Replace("'", "");
                                            stringCount++;
                                        }
                                        else if (stringCount > 4)
                                        {
                                            // Later pieces belong to a comment that contained
                                            // commas and are appended with the comma restored.
                                            // Example: a comment written as a, b arrives as the
                                            // pieces a and " b" and is rebuilt as a, b, with the
                                            // space kept.
                                            s1 = comments + "," + strings[stringIndex];
                                            comments = s1.Replace("\"", "");
                                            comments = comments.Replace("'", "");
                                            stringCount++;
                                        }
                                    }
                                }
                            }

                            // add the experiment if it doesn't already exist
                            if (!ExperimentNameList.Contains(experimentName))
                            {
                                // Checking the radio button that matches the type means the
                                // add-experiment dialog ends up showing the last added
                                // experiment's type. Only four types select a button here, so a
                                // "Ratio" row (Ratio2) leaves the previous selection as it was.
                                if (experimentType == Experiment.ExperimentType.AbsoluteQuantitation)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.CopyNumberVariation)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.RareEventDetection)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.Ratio)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked = true;
                                }
                                // The name is recorded before the Experiment is built, so the
                                // Contains test above skips any later row with the same name.
                                // Duplicate rows are still parsed and validated, but the first
                                // occurrence is the one kept.
                                ExperimentNameList.Add(experimentName);

                                // A caret in the comment text stands for a line break, so line
                                // one^line two becomes two lines in the experiment's comments.
                                var localComments = comments.Replace("^", "\n");
                                localComments = localComments.Replace("\"", "");
                                localComments = localComments.Replace("'", "");
                                // This layout passes the method-level reference copy number, which
                                // is still 2 here. The other numeric arguments and the null are
                                // fixed values.
                                experiment = new Experiment(experimentName,
                                                            experimentType,
                                                            localComments,
                                                            fgcolor,
                                                            bgcolor,
                                                            ReferenceCopyNumber,
                                                            1.0F,
                                                            1.0F,
                                                            1.0F,
                                                            null,
                                                            1.0F);
                                // The experiment list, the list box and the combo box are appended
                                // together here, so each new experiment lands at the same position
                                // in all three.
                                ExperimentList.Add(experiment);

                                listBoxExperiments.Items.Add(experimentName);

                                // Count - 1 is the index of the experiment just added, so its
                                // Image is the one shown beside this name in the well editor's
                                // combo box.
                                var experimentListCount = (ExperimentList.Count - 1);
                                AddImageComboItem(QSWellEditorForm1.ComboBoxExperiments(),
                                                  QSWellEditorForm1.ComboBoxExperiments().imageList,
                                                  ExperimentList[experimentListCount].Image,
                                                  experimentName);
                            }
                        }
                    }
                    else if (s1 == CSVFileHeader2)
                    {
                        // Six-column layout: the five-column fields plus a reference copy number
                        // placed just before the comments. It uses the same splitting, the same
                        // five-piece minimum and the same blank-line rule.
                        while ((line = fp.ReadLine()) != null)
                        {
                            i = 0;
                            blankLine = false;
                            string[] strings = line.Split(',');
                            int count = strings.Length;
                            if (strings.Length < 5)
                            {
                                if (strings.Length == 1 && strings[0] == "")
                                {
                                    blankLine = true;
                                }
                                if (blankLine)
                                {
                                    continue;
                                }
                                else
                                {
                                    MessageBox.Show(this, "Experiment File not in the correct format", ZenraBexError, MessageBoxButtons.OK);

                                    fp.Close();
                                    return false;
                                }
                            }
                            string experimentName = "";
                            comments = "";
                            fgcolor = Color.Transparent;
                            bgcolor = Color.Transparent;

                            string fullTypeString = "";
                            // Reset for each row, so a value parsed for one experiment does not
                            // carry into the next row.
                            ReferenceCopyNumber = 2f;
                            isExperimentTypeSet = false;

                            // Here stringCount 2 and 3 mean the colors, 4 the reference copy
                            // number, 5 the first comment piece and above 5 a later comment piece.
                            // A row of exactly five pieces ends before the comments, which stay
                            // empty.
                            int stringCount = 0;
                            for (var stringIndex = 0; stringIndex < count; i++, stringIndex++)
                            {
                                if (stringIndex == 0)
                                {
                                    s1 = strings[stringIndex];
                                    experimentName = s1.Replace("\"", "");
                                    experimentName = experimentName.Replace("'", "");
                                    stringCount++;
                                }
                                else
                                {
                                    if (isExperimentTypeSet == false)
                                    {
                                        fullTypeString = strings[stringIndex];
                                        // Both spellings of absolute quantification map to AbsoluteQuantitation in
                                        // this layout and the next.
                                        if (fullTypeString == "Absolute Quantitation" ||
                                            fullTypeString == "Absolute Quantification" ||
                                            fullTypeString == "Copy Number Variation" ||
                                            fullTypeString == "Rare Event Detection" ||
                                            fullTypeString == "Percentage" ||
                                            fullTypeString == "Ratio")
                                        {
                                            if (fullTypeString == "Absolute Quantification" || fullTypeString == "Absolute Quantitation")
                                            {
                                                experimentType = Experiment.ExperimentType.AbsoluteQuantitation;
                                            }
                                            else if (fullTypeString == "Copy Number Variation")
                                            {
                                                experimentType = Experiment.ExperimentType.CopyNumberVariation;
                                            }
                                            else if (fullTypeString == "Rare Event Detection")
                                            {
                                                experimentType = Experiment.ExperimentType.RareEventDetection;
                                            }
                                            else if (fullTypeString == "Percentage")
                                            {
                                                experimentType = Experiment.ExperimentType.Ratio;
                                            }
                                            else if (fullTypeString == "Ratio")
                                            {
                                                experimentType = Experiment.ExperimentType.Ratio2;
                                            }
                                            isExperimentTypeSet = true;
                                            stringCount++;
                                        }
                                        else
                                        {
                                            // Same name-joining rule as the five-column loop:
                                            // pieces are glued back with commas until a recognised
                                            // type appears.
                                            s1 = experimentName + "," + strings[stringIndex];
                                            experimentName = s1.Replace("\"", "");
                                            experimentName = experimentName.Replace("'", "");

                                            if (stringIndex == (count - 1))
                                            {
                                                // By this point the name holds every piece after the
                                                // first, joined with commas, so the message shows
                                                // the whole row minus its separators' quotes.
                                                MessageBox.Show(this, "Experiment File not in the correct format - Experiment name or Experiment Type error for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                fp.Close();
                                                return false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (stringCount == 2)
                                        {
                                            string foregroundColor = strings[stringIndex];
                                            stringCount++;



                                            fgcolor = ConvertFromNameOrValueToColor(foregroundColor);
                                            byte g = fgcolor.G, b = fgcolor.B, r = fgcolor.R, a = fgcolor.A;
                                            if (g == 0 && b == 0 && r == 0 && a == 0)
                                            {
                                                fgcolor = Color.White;
                                            }
                                        }
                                        else if (stringCount == 3)
                                        {
                                            string backgroundColor = strings[stringIndex];
                                            stringCount++;

                                            bgcolor = ConvertFromNameOrValueToColor(backgroundColor);
                                            byte g = bgcolor.G, b = bgcolor.B, r = bgcolor.R, a = bgcolor.A;
                                            if (g == 0 && b == 0 && r == 0 && a == 0)
                                            {
                                                bgcolor = Color.Maroon;
                                            }
                                        }
                                        else if (stringCount == 4)
                                        {
                                            s1 = strings[stringIndex];
                                            if (s1 != "")
                                            {

                                                // float.TryParse with the invariant culture reads a
                                                // point as the decimal separator. A comma decimal separator
                                                // cannot reach it, because commas have already split
                                                // the fields. An empty cell keeps the per-row
                                                // default of 2.
                                                if (!float.TryParse(s1, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out ReferenceCopyNumber))
                                                {
                                                    // Examples of the parse: "2.5" gives 2.5, "1e1"
                                                    // gives 10 because the Float style allows exponents,
                                                    // and "two" fails. A failed parse leaves
                                                    // ReferenceCopyNumber at 0, but the method returns
                                                    // before that value is used.
                                                    MessageBox.Show(this, "Experiment File not in the correct format - ReferenceCopyNumber for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                    fp.Close();
                                                    return false;
                                                }
                                            }
                                            stringCount++;
                                        }
                                        else if (stringCount == 5)
                                        {
                                            s1 = strings[stringIndex];
                                            comments = s1.Replace("\"", "");
                                            comments = comments.Replace("'", "");
                                            stringCount++;
                                        }
                                        else if (stringCount > 5)
                                        {
                                            // Later comment pieces are appended with the comma
                                            // restored, exactly as in the five-column loop but
                                            // starting after field 5.
                                            s1 = comments + "," + strings[stringIndex];
                                            comments = s1.Replace("\"", "");
                                            comments = comments.Replace("'", "");
                                            stringCount++;
                                        }
                                    }
                                }
                            }
                            // add the experiment if it doesn't already exist
                            if (!ExperimentNameList.Contains(experimentName))
                            {
                                // Same radio-button selection as above, so the dialog ends up
                                // showing the type of the last experiment added.
                                if (experimentType == Experiment.ExperimentType.AbsoluteQuantitation)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.CopyNumberVariation)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.RareEventDetection)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.Ratio)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked = true;
                                }
                                ExperimentNameList.Add(experimentName);
                                var localComments = comments.Replace("^", "\n");
                                localComments = localComments.Replace("\"", "");
                                localComments = localComments.Replace("'", "");
                                // This constructor call passes the parsed reference copy number
                                // directly. The target and assay numbers are fixed at 1.
                                experiment = new Experiment(experimentName,
                                                            experimentType,
                                                            localComments,
                                                            fgcolor,
                                                            bgcolor,
                                                            ReferenceCopyNumber,
                                                            1.0F,
                                                            1.0F,
                                                            1.0F, null, 1.0f);
                                ExperimentList.Add(experiment);

                                listBoxExperiments.Items.Add(experimentName);

                                // The dialog's text boxes are overwritten for every added
                                // experiment, so after loading they show the last one's values.
                                // This layout has no volume or dilution column, so those boxes get
                                // empty and 1, and the target and assay boxes show the unchanged
                                // 1.
                                QSAddExperimentForm1.richTextBoxReactionVolume.Text = "";
                                QSAddExperimentForm1.richTextBoxDilutionFactor.Text = "1";
                                // ToString uses the current culture, so 2.5 may display as 2,5 on
                                // a system that uses a decimal comma, even though the file is
                                // parsed with the invariant culture.
                                QSAddExperimentForm1.richTextBoxReferenceCopyNumber.Text = ReferenceCopyNumber.ToString();
                                QSAddExperimentForm1.richTextBoxTargetCopyNumber.Text = TargetCopyNumber.ToString();
                                QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Text = ReferenceAssayNumber.ToString();
                                QSAddExperimentForm1.richTextBoxTargetAssayNumber.Text = TargetAssayNumber.ToString();

                                var experimentListCount = (ExperimentList.Count - 1);
                                AddImageComboItem(QSWellEditorForm1.ComboBoxExperiments(),
                                                  QSWellEditorForm1.ComboBoxExperiments().imageList,
                                                  ExperimentList[experimentListCount].Image,
                                                  experimentName);
                            }
                        }
                    }

                    else if (s1 == CSVFileHeader3)
                    {
                        // Eleven-column layout, the one the default-file branch writes: name,
                        // type, two colors, reference and target copy numbers, reference and
                        // target assay numbers, reaction volume, dilution factor and comments.
                        while ((line = fp.ReadLine()) != null)
                        {
                            i = 0;
                            blankLine = false;
                            string[] strings = line.Split(',');
                            int count = strings.Length;
                            if (strings.Length < 5)
                            {
                                if (strings.Length == 1 && strings[0] == "")
                                {
                                    blankLine = true;
                                }
                                if (blankLine)
                                {
                                    continue;
                                }
                                else
                                {
                                    MessageBox.Show(this, "Experiment File not in the correct format", ZenraBexError, MessageBoxButtons.OK);

                                    fp.Close();
                                    return false;
                                }
                            }
                            string experimentName = "";
                            comments = "";
                            fgcolor = Color.Transparent;
                            bgcolor = Color.Transparent;

                            string fullTypeString = "";
                            // All six numbers go back to their defaults for each row. An empty
                            // cell therefore gives volume 0, dilution 1, reference copy number 2
                            // and 1 for the rest.
                            reactionVolume = 0f;
                            dilutionFactor = 1f;
                            ReferenceCopyNumber = 2f;
                            TargetCopyNumber = 1f;
                            ReferenceAssayNumber = 1f;
                            TargetAssayNumber = 1f;

                            isExperimentTypeSet = false;

                            // Here stringCount 2 and 3 mean the colors, 4 to 9 the six numbers in
                            // header order, 10 the first comment piece and above 10 a later
                            // comment piece. A row with only five pieces leaves all six numbers at
                            // their per-row defaults.
                            int stringCount = 0;
                            for (var stringIndex = 0; stringIndex < count; i++, stringIndex++)
                            {
                                if (stringIndex == 0)
                                {
                                    s1 = strings[stringIndex];
                                    experimentName = s1.Replace("\"", "");
                                    experimentName = experimentName.Replace("'", "");
                                    stringCount++;
                                }
                                else
                                {
                                    if (isExperimentTypeSet == false)
                                    {
                                        // This loop accepts both absolute spellings, like the
                                        // six-column loop, so the default file's "Absolute
                                        // Quantitation" rows are recognised.
                                        fullTypeString = strings[stringIndex];
                                        if (fullTypeString == "Absolute Quantification" || fullTypeString == "Copy Number Variation" || fullTypeString == "Rare Event Detection" || fullTypeString == "Percentage" || fullTypeString == "Ratio" || fullTypeString == "Absolute Quantitation")
                                        {
                                            if (fullTypeString == "Absolute Quantification" || fullTypeString == "Absolute Quantitation")
                                            {
                                                experimentType = Experiment.ExperimentType.AbsoluteQuantitation;
                                            }
                                            else if (fullTypeString == "Copy Number Variation")
                                            {
                                                experimentType = Experiment.ExperimentType.CopyNumberVariation;
                                            }
                                            else if (fullTypeString == "Rare Event Detection")
                                            {
                                                experimentType = Experiment.ExperimentType.RareEventDetection;
                                            }
                                            else if (fullTypeString == "Percentage")
                                            {
                                                experimentType = Experiment.ExperimentType.Ratio;
                                            }
                                            else if (fullTypeString == "Ratio")
                                            {
                                                experimentType = Experiment.ExperimentType.Ratio2;
                                            }
                                            isExperimentTypeSet = true;
                                            stringCount++;
                                        }
                                        else
                                        {
                                            s1 = experimentName + "," + strings[stringIndex];
                                            experimentName = s1.Replace("\"", "");
                                            experimentName = experimentName.Replace("'", "");

                                            if (stringIndex == (count - 1))
                                            {
                                                MessageBox.Show(this, "Experiment File not in the correct format - Experiment name or Experiment Type error for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                fp.Close();
                                                return false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (stringCount == 2)
                                        {
                                            string foregroundColor = strings[stringIndex];
                                            stringCount++;

                                            fgcolor = ConvertFromNameOrValueToColor(foregroundColor);
                                            byte g = fgcolor.G, b = fgcolor.B, r = fgcolor.R, a = fgcolor.A;
                                            if (g == 0 && b == 0 && r == 0 && a == 0)
                                            {
                                                fgcolor = Color.White;
                                            }
                                        }
                                        else if (stringCount == 3)
                                        {
                                            string backgroundColor = strings[stringIndex];
                                            stringCount++;

                                            bgcolor = ConvertFromNameOrValueToColor(backgroundColor);
                                            byte g = bgcolor.G, b = bgcolor.B, r = bgcolor.R, a = bgcolor.A;
                                            if (g == 0 && b == 0 && r == 0 && a == 0)
                                            {
                                                bgcolor = Color.Maroon;
                                            }
                                        }
                                        else if (stringCount == 4)
                                        {
                                            s1 = strings[stringIndex];
                                            if (s1 != "")
                                            {

                                                if (!float.TryParse(s1, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out ReferenceCopyNumber))
                                                {
                                                    MessageBox.Show(this, "Experiment File not in the correct format - ReferenceCopyNumber for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                    fp.Close();
                                                    return false;
                                                }
                                            }
                                            stringCount++;
                                        }
                                        else if (stringCount == 5)
                                        {
                                            s1 = strings[stringIndex];
                                            if (s1 != "")
                                            {
                                                // The parsing rules are the same as for the
                                                // reference copy number: invariant culture, a point
                                                // as the decimal separator, and an empty cell
                                                // keeping the per-row default.
                                                if (!float.TryParse(s1, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out TargetCopyNumber))
                                                {
                                                    MessageBox.Show(this, "Experiment File not in the correct format - TargetCopyNumber for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                    fp.Close();
                                                    return false;
                                                }
                                            }
                                            stringCount++;
                                        }
                                        else if (stringCount == 6)
                                        {
                                            s1 = strings[stringIndex];
                                            if (s1 != "")
                                            {
                                                if (!float.TryParse(s1, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out ReferenceAssayNumber))
                                                {
                                                    MessageBox.Show(this, "Experiment File not in the correct format - ReferenceAssayNumber for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                    fp.Close();
                                                    return false;
                                                }
                                            }
                                            stringCount++;
                                        }
                                        else if (stringCount == 7)
                                        {
                                            s1 = strings[stringIndex];
                                            if (s1 != "")
                                            {
                                                if (!float.TryParse(s1, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out TargetAssayNumber))
                                                {
                                                    MessageBox.Show(this, "Experiment File not in the correct format - TargetAssayNumber for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                    fp.Close();
                                                    return false;
                                                }
                                            }
                                            stringCount++;
                                        }
                                        else if (stringCount == 8)
                                        {
                                            s1 = strings[stringIndex];
                                            if (s1 != "")
                                            {
                                                // The volume is parsed into a temporary variable and
                                                // copied only on success, while the other numbers
                                                // are parsed straight into their variables. Either
                                                // way, a failure returns before the value is used.
                                                float tempReactionVolume;
                                                if (!float.TryParse(s1, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tempReactionVolume))
                                                {
                                                    MessageBox.Show(this, "Experiment File not in the correct format - reactionVolume for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                    fp.Close();
                                                    return false;
                                                }
                                                reactionVolume = tempReactionVolume;
                                            }
                                            else
                                            {
                                                // An empty volume cell is set to 0 explicitly, which
                                                // later becomes a null ReactionVolume.
                                                reactionVolume = 0f;
                                            }
                                            stringCount++;
                                        }
                                        else if (stringCount == 9)
                                        {
                                            s1 = strings[stringIndex];
                                            if (s1 != "")
                                            {
                                                // Dilution is parsed straight into the row variable.
                                                // An empty cell keeps the per-row 1.
                                                if (!float.TryParse(s1, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dilutionFactor))
                                                {
                                                    MessageBox.Show(this, "Experiment File not in the correct format - dilutionFactor for Experiment Name '" + experimentName + "'", ZenraBexError, MessageBoxButtons.OK);

                                                    fp.Close();
                                                    return false;
                                                }
                                            }
                                            stringCount++;
                                        }
                                        else if (stringCount == 10)
                                        {
                                            s1 = strings[stringIndex];
                                            comments = s1.Replace("\"", "");
                                            comments = comments.Replace("'", "");
                                            stringCount++;
                                        }
                                        else if (stringCount > 10)
                                        {
                                            // Comment pieces after the tenth logical field are
                                            // glued back with commas, as in the other layouts.
                                            s1 = comments + "," + strings[stringIndex];
                                            comments = s1.Replace("\"", "");
                                            comments = comments.Replace("'", "");
                                            stringCount++;
                                        }
                                    }
                                }
                            }
                            // add the experiment if it doesn't already exist
                            if (!ExperimentNameList.Contains(experimentName))
                            {
                                if (experimentType == Experiment.ExperimentType.AbsoluteQuantitation)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton1().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.CopyNumberVariation)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton2().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.RareEventDetection)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton3().Checked = true;
                                }
                                else if (experimentType == Experiment.ExperimentType.Ratio)
                                {
                                    QSAddExperimentForm1.experimentControlTypeRadioButton4().Checked = true;
                                }
                                ExperimentNameList.Add(experimentName);
                                var localComments = comments.Replace("^", "\n");
                                localComments = localComments.Replace("\"", "");
                                localComments = localComments.Replace("'", "");
                                // The constructor gets fixed numbers here. The parsed values are
                                // applied afterwards through the properties below, so they replace
                                // the 2, 1, 1, 1 passed in.
                                experiment = new Experiment(experimentName,
                                                            experimentType,
                                                            localComments,
                                                            fgcolor,
                                                            bgcolor,
                                                            2,
                                                            1,
                                                            1,
                                                            1, null, 1.0f);
                                // a reactionVolume of 0 means no reaction volume is set
                                if (reactionVolume != 0)
                                {
                                    experiment.ReactionVolume = reactionVolume;
                                }
                                else
                                {
                                    // An empty cell and an explicit 0 both give null. Example:
                                    // "20" stores 20, while "" and "0" store null.
                                    experiment.ReactionVolume = null;
                                }

                                // The dilution factor is copied as parsed. An empty cell gives 1.
                                experiment.DilutionFactor = dilutionFactor;
                                experiment.ReferenceCopyNumber = ReferenceCopyNumber;
                                experiment.TargetCopyNumber = TargetCopyNumber;
                                experiment.ReferenceAssayNumber = ReferenceAssayNumber;
                                experiment.TargetAssayNumber = TargetAssayNumber;
                                ExperimentList.Add(experiment);

                                listBoxExperiments.Items.Add(experimentName);

                                if (reactionVolume != 0)
                                {
                                    // "G5" keeps at most five significant digits, so 20 shows as
                                    // 20 and 12.3456 as 12.346. The box is left empty when no
                                    // volume was given.
                                    QSAddExperimentForm1.richTextBoxReactionVolume.Text = reactionVolume.ToString("G5");
                                }
                                else
                                {
                                    QSAddExperimentForm1.richTextBoxReactionVolume.Text = "";
                                }
                                // The dilution box uses the same five-significant-digit format.
                                // The copy and assay boxes use plain ToString in the current
                                // culture.
                                QSAddExperimentForm1.richTextBoxDilutionFactor.Text = dilutionFactor.ToString("G5");
                                QSAddExperimentForm1.richTextBoxReferenceCopyNumber.Text = ReferenceCopyNumber.ToString();
                                QSAddExperimentForm1.richTextBoxTargetCopyNumber.Text = TargetCopyNumber.ToString();
                                QSAddExperimentForm1.richTextBoxReferenceAssayNumber.Text = ReferenceAssayNumber.ToString();
                                QSAddExperimentForm1.richTextBoxTargetAssayNumber.Text = TargetAssayNumber.ToString();

                                // Count - 1 points at the experiment just appended, whose Image
                                // goes into the combo box next to its name.
                                var experimentListCount = (ExperimentList.Count - 1);
                                AddImageComboItem(QSWellEditorForm1.ComboBoxExperiments(),
                                                  QSWellEditorForm1.ComboBoxExperiments().imageList,
                                                  ExperimentList[experimentListCount].Image,
                                                  experimentName);
                            }
                        }
                    }
                    // Releases the file after every row has been read. Each early-return path
                    // above closes the reader itself before returning.
                    fp.Close();
                }
                catch
                {
                    // Any exception while reading lands here, for example a file locked by another
                    // program. The reader is closed if it was opened, the error flag is set, the
                    // user is told, and the process is terminated.
                    if (fp != null)
                    {
                        fp.Close();
                    }
                    // The flag is set before the message box and the termination.
                    ExperimentFileOpenError = true;
                    MessageBox.Show(this, "The Experiment File: " + filename + "\n" +
                                          "is not in the correct format or it is in use.\n\n" +
                                          "If the experiment file is in use, close ZenraBex,\n" +
                                          "make sure the file is not in use, and reopen ZenraBex.\n\n" +
                                          "Exiting ZenraBex program.", ZenraBexError, MessageBoxButtons.OK);
                    // Killing the current process ends the program at once, without the normal
                    // form-closing sequence.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    return false;
                }
            }
            else
            {
                // Neither file exists, so the preferred name is created. Passing false as the
                // append argument creates the file or truncates any existing one.
                filename = @"C:\DrariRel\Setup\ExperimentList.csv";
                StreamWriter fpw = null;
                try
                {
                    // Opening fails when the file or directory cannot be written. The user is told
                    // and false is returned, leaving the lists empty.
                    fpw = new StreamWriter(filename, false);
                }
                catch
                {
                    MessageBox.Show(this, "Could not write to file '" + filename + "'.\nPossibly in use", ZenraBexError);
                    return false;
                }
                // AutoFlush writes each line through to the file as soon as it is written.
                fpw.AutoFlush = true;
                string line;
                line = "";
                // The flag is set to true, so the eleven-column header is written. That matches
                // the default rows below, each of which has eleven comma-separated fields.
                bool generateReactionVolume = true;
                if (generateReactionVolume)
                {
                    line = "Experiment,Type,ForegroundColor,BackgroundColor,ReferenceCopyNumber,TargetCopyNumber,ReferenceAssayNumber,TargetAssayNumber,reactionVolume,dilutionFactor,Comments";
                }
                else
                {
                    line = "Experiment,Type,ForegroundColor,BackgroundColor,ReferenceCopyNumber,Comments";
                }
                fpw.WriteLine(line);
                // Each default row fills all eleven fields. A blank reaction-volume cell marks
                // rows with no volume, and both absolute spellings appear, since the eleven-column
                // loop accepts either one.
                line = ",Absolute Quantitation,White,White,2,1,1,1,,1,";
                fpw.WriteLine(line);
                line = "\"ABS\",Absolute Quantitation,White,Blue,2,1,1,1,,1,Absolute Quantification Experiment";
                fpw.WriteLine(line);
                line = "\"RED\",Rare Event Detection,White,Maroon,2,1,1,1,20,1,Rare Event Detection Experiment";
                fpw.WriteLine(line);
                line = "\"CNV1\",Copy Number Variation,White,DarkGreen,1,1,1,1,20,1,Copy Number Variation Experiment with a Reference Copy Number of 1";
                fpw.WriteLine(line);
                line = "\"CNV2\",Copy Number Variation,White,DarkOrange,2,1,1,1,20,1,Copy Number Variation Experiment with a Reference Copy Number of 2";
                fpw.WriteLine(line);
                line = "\"CNV3\",Copy Number Variation,White,DarkCyan,3,1,1,1,20,1,Copy Number Variation Experiment with a Reference Copy Number of 3";
                fpw.WriteLine(line);
                line = "\"CNV4\",Copy Number Variation,Black,Yellow,4,1,1,1,20,1,Copy Number Variation Experiment with a Reference Copy Number of 4";
                fpw.WriteLine(line);
                line = "\"GEX\",Absolute Quantification,White,DarkMagenta,2,1,1,1,,1,Gene Expression Experiment for Absolute and Relative Quantification";
                fpw.WriteLine(line);

                // The writer is closed first so the file is complete and no longer held open when
                // the call below opens it for reading.
                fpw.Close();

                // The file now exists, so this call reads it through the branch above. Its return
                // value is not checked, and this branch goes on to return true.
                ReadExperimentsFile();
            }
            return true;
        }

        #endregion

        #region Load / Save State Methods


        /// <summary>
        /// Reads the integer stored under "m_data", using the current m_data as the default when
        /// the value is absent. A value stored with a non-integer registry type makes the cast
        /// throw.
        /// </summary>
        private void LoadState(object sender, RegistryKey key)
        {
            m_data = (int)key.GetValue("m_data", m_data);
        }

        private void SaveState(object sender, RegistryKey key)
        {
            // Writes m_data under the same value name that LoadState reads, so the two names must
            // stay in step. An int is stored as a DWORD.
            key.SetValue("m_data", m_data);
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// The 'PriviNor Help' button was clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrariRelButton_Click(object sender, EventArgs e)
        {
            // Hands the fixed web address to Process.Start, which opens it with the system's
            // default handler for web addresses.
            System.Diagnostics.Process.Start("http://www.labvendor.example/");
        }


        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// Add Experiment Button was clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddExperimentButton_Click(object sender, EventArgs e)
        {
            // The public method below does the work, so other code can open the same dialog
            // without a button click.
            ShowExperimentDialog();
        }

        public void ShowExperimentDialog()
        {
            // The dialog is positioned first, then reset, then shown modally with this form as
            // owner. ShowDialog blocks until the dialog closes.
            SetStartingAddExperimentPosition();
            QSAddExperimentForm1.Initialize();
            QSAddExperimentForm1.ShowDialog(this);
        }


        /// <summary>
        /// Get the Operating System Information
        /// </summary>
        /// <returns>string os version is returned</returns>
        private string GetOSInfo()
        {
            // Environment.OSVersion supplies both the platform family and the version number that
            // the switch below branches on.
            OperatingSystem os = Environment.OSVersion;
            Version ver = os.Version;
            string strPlatform = "";

            // Platforms other than the two handled families, such as Unix, fall through and return
            // the empty string.
            switch (os.Platform)
            {
                case PlatformID.Win32Windows:
                    // The 9x family is told apart by minor version only: 0, 10 and 90. Any other
                    // minor leaves the string empty.
                    switch (ver.Minor)
                    {
                        case 0:
                            strPlatform = "95";
                            break;
                        case 10:
                            if (ver.Revision.ToString() == "2222A")
                                strPlatform = "98SE";
                            else
                                strPlatform = "98";
                            break;
                        case 90:
                            strPlatform = "Me";
                            break;
                    }
                    break;
                case PlatformID.Win32NT:
                    // NT versions map by major and minor: 5.0 gives "2000", any other 5.x gives
                    // "XP", 6.0 gives "Vista", and every other 6.x, such as 6.1 or 6.2, gives "7".
                    // A major outside 3 to 6, such as 10, gives the empty string.
                    switch (ver.Major)
                    {
                        case 3:
                            strPlatform = "NT 3.51";
                            break;
                        case 4:
                            strPlatform = "NT 4.0";
                            break;
                        case 5:
                            if (ver.Minor == 0)
                            {
                                strPlatform = "2000";
                            }
                            else
                            {
                                strPlatform = "XP";
                            }
                            break;
                        case 6:
                            if (ver.Minor == 0)
                            {
                                strPlatform = "Vista";
                            }
                            else
                            {
                                strPlatform = "7";
                            }
                            break;
                    }
                    break;
            }
            return strPlatform;
        }

        #endregion Event Handlers

    }
}
