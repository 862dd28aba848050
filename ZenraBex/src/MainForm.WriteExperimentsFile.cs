/*
 * Saves the form's experiment list to a fixed CSV path and converts colors to and from the text
 * used in that file. WriteExperimentsFile first moves or copies any existing file to a backup name
 * in the same folder. It then checks that the target can be opened for writing, and rewrites it as
 * a header plus one row per experiment of the supported types. Colors are written either as names
 * or as alpha_red_green_blue strings. ConvertFromNameOrValueToColor parses both forms back and
 * uses GetKnownColor to swap in a matching non-system known color, while WriteColorToString and
 * ReadColorFromString wrap those two directions with a bool result. The code shares
 * ExperimentList, ExperimentFileOpenError, ZenraBexError and the backup-extension constant with
 * the rest of the form.
 */
using System;
namespace ZenraBex
{
    public partial class MainForm : System.Windows.Forms.Form, AmbientContext.IAmbientContext
    {
        /// <summary>
        /// Returns true only after every row has been written. Each failure path shows a message
        /// box and returns false, except the open-error case, which closes the form instead. The
        /// old file is moved aside before the new one is created, so a failure after the backup
        /// step leaves the data only in the backup file.
        /// </summary>
        public bool WriteExperimentsFile()
        {
            // When this flag is set, the form closes and nothing is backed up or written.
            if (this.ExperimentFileOpenError)
            {
                this.Close();
                return false;
            }
            // Every step below reads, backs up and rewrites this one absolute path.
            string ExpFileName = @"C:\DrariRel\Setup\ExperimentList.csv";

            // A backup is made only when there is a file to back up; the first save simply creates
            // the file.
            if (System.IO.File.Exists(ExpFileName))
            {
                string directoryName = System.IO.Path.GetDirectoryName(ExpFileName);
                // The backup sits in the same folder as ExperimentList with the backup extension
                // in place of .csv.
                // Path.Combine: same as "\\" on Windows; under Mono "\\" is no separator and the backup left the folder.
                string destFile = System.IO.Path.Combine(directoryName, System.IO.Path.GetFileNameWithoutExtension(ExpFileName) + QLPBackUpDefaultExtension_Non21CFR11);

                try
                {
                    // File.Move throws if the destination already exists, so an existing backup is
                    // replaced instead by an overwriting Copy followed by Delete.
                    if (!System.IO.File.Exists(destFile))
                    {
                        System.IO.File.Move(ExpFileName, destFile);
                    }
                    else
                    {
                        try
                        {
                            // If the Copy succeeds but the Delete fails, the backup has already
                            // been refreshed while the original stays in place, and the method
                            // still reports failure.
                            System.IO.File.Copy(ExpFileName, destFile, true);
                            System.IO.File.Delete(ExpFileName);
                        }
                        catch (Exception x1)
                        {
                            string s = x1.ToString();

                            string Message = "Unable to save experiments file " + ExpFileName + "\nCheck to see if file is in use and try again";
                            System.Windows.Forms.MessageBox.Show(this, Message, "Save Plate", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            // After the warning, a file that is not read-only is opened for
                            // writing and closed again at once. Whether or not that open succeeds,
                            // the method returns false, so no rows are written on this path.
                            System.IO.FileAttributes attrs = System.IO.File.GetAttributes(ExpFileName);

                            System.IO.FileStream fs = null;
                            if ((attrs & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
                            {
                                try
                                {
                                    fs = System.IO.File.OpenWrite(ExpFileName);
                                }
                                catch
                                {
                                    return false;
                                }
                            }
                            if (fs != null)
                            {
                                fs.Close();
                            }

                            return false;
                        }

                    }
                }
                catch (Exception x)
                {
                    // Reached only when Move, or one of the existence checks, throws, because the
                    // inner catch handles every exception from the copy branch itself. It retries
                    // with the same copy-and-delete steps.
                    string errmsg = x.ToString();
                    try
                    {
                        System.IO.File.Copy(ExpFileName, destFile, true);
                        System.IO.File.Delete(ExpFileName);
                    }
                    catch (Exception x2)
                    {
                        string errmsg2 = x2.ToString();
                        // The message and the follow-up open-for-write check mirror the inner
                        // catch above; this path also ends in false.
                        string Message = "Unable to save experiments file " + ExpFileName + "\nCheck to see if file is in use and try again";
                        System.Windows.Forms.MessageBox.Show(this, Message, "Save Plate", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        System.IO.FileAttributes attrs = System.IO.File.GetAttributes(ExpFileName);

                        System.IO.FileStream fs = null;
                        if ((attrs & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
                        {
                            try
                            {
                                fs = System.IO.File.OpenWrite(ExpFileName);
                            }
                            catch
                            {
                                return false;
                            }
                        }
                        if (fs != null)
                        {
                            fs.Close();
                        }

                        return false;
                    }
                }
            }

            // A read-only file is not opened here, and the StreamWriter below then reports the
            // failure. For a writable file, an open that fails is reported as a file in use.
            if (System.IO.File.Exists(ExpFileName))
            {
                System.IO.FileAttributes attrs = System.IO.File.GetAttributes(ExpFileName);
                System.IO.FileStream fs = null;

                if ((attrs & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
                {
                    try
                    {
                        fs = System.IO.File.OpenWrite(ExpFileName);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Could not export experiment data to file '" + ExpFileName + "'.\nPossibly in use", ZenraBexError);
                        return false;
                    }
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }

            //Overwrite the existing file
            System.IO.StreamWriter sw = null;
            try
            {
                // Passing false for append truncates an existing file or creates a new one.
                sw = new System.IO.StreamWriter(ExpFileName, false);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(this, "Could not write to file '" + ExpFileName + "'.\nPossibly in use", ZenraBexError);
                return false;
            }

            // With AutoFlush on, each WriteLine reaches the file immediately, so rows written
            // before an exception stay in it.
            sw.AutoFlush = true;


            string linestring = "";

            // The flag is set to true, so the eleven-column header and row layout are the ones
            // used.
            bool AbsoluteQuantificationVersion = true;
            if (AbsoluteQuantificationVersion)
            {
                // The column order in this header must match the field order of the row built in
                // the loop below.
                linestring = "Experiment,Type,ForegroundColor,BackgroundColor,ReferenceCopyNumber,TargetCopyNumber,ReferenceAssayNumber,TargetAssayNumber,reactionVolume,dilutionFactor,Comments";
            }
            else
            {
                linestring = "Experiment,Type,ForegroundColor,BackgroundColor,ReferenceCopyNumber,Comments";
            }
            sw.WriteLine(linestring);

            int i = 0;
            Experiment.ExperimentType type = Experiment.ExperimentType.AbsoluteQuantitation;
            string fg_color;
            string bg_color;
            string experimenttype = "Absolute Quantification";

            // Rows are written in list order, one per experiment whose type passes the filter
            // further down.
            for (i = 0; i < this.ExperimentList.Count; i++)
            {
                // Name is the default value. For a color built from ARGB values it is a hex
                // string, which the else branch replaces.
                fg_color = this.ExperimentList[i].ForegroundColor.Name;
                bg_color = this.ExperimentList[i].BackgroundColor.Name;

                // Named, known and system colors are written by name. Any other color is written
                // as alpha_red_green_blue in decimal, so A=255, R=10, G=20, B=30 becomes
                // "255_10_20_30".
                if (this.ExperimentList[i].ForegroundColor.IsNamedColor)
                {
                    fg_color = this.ExperimentList[i].ForegroundColor.Name;
                }
                else if (this.ExperimentList[i].ForegroundColor.IsKnownColor)
                {
                    fg_color = this.ExperimentList[i].ForegroundColor.Name;
                }
                else if (this.ExperimentList[i].ForegroundColor.IsSystemColor)
                {
                    fg_color = this.ExperimentList[i].ForegroundColor.Name;
                }
                else
                {
                    int argb = this.ExperimentList[i].ForegroundColor.ToArgb();
                    byte fg_g = this.ExperimentList[i].ForegroundColor.G;
                    byte fg_b = this.ExperimentList[i].ForegroundColor.B;
                    byte fg_r = this.ExperimentList[i].ForegroundColor.R;
                    byte fg_a = this.ExperimentList[i].ForegroundColor.A;

                    fg_color = fg_a.ToString() + "_" + fg_r.ToString() + "_" + fg_g.ToString() + "_" + fg_b.ToString();
                    // Fully transparent black is written as "255_255_255_255" instead. This keeps
                    // out the all-zero value that ConvertFromNameOrValueToColor returns for
                    // unparsable text.
                    if (fg_color == "0_0_0_0")
                    {
                        fg_color = "255_255_255_255";
                    }
                }

                // Background colors follow the same encoding as the foreground.
                if (this.ExperimentList[i].BackgroundColor.IsNamedColor)
                {
                    bg_color = this.ExperimentList[i].BackgroundColor.Name;
                }
                else if (this.ExperimentList[i].BackgroundColor.IsKnownColor)
                {
                    bg_color = this.ExperimentList[i].BackgroundColor.Name;
                }
                else if (this.ExperimentList[i].BackgroundColor.IsSystemColor)
                {
                    bg_color = this.ExperimentList[i].BackgroundColor.Name;
                }
                else
                {
                    int argb = this.ExperimentList[i].BackgroundColor.ToArgb();
                    byte bg_g = this.ExperimentList[i].BackgroundColor.G;
                    byte bg_b = this.ExperimentList[i].BackgroundColor.B;
                    byte bg_r = this.ExperimentList[i].BackgroundColor.R;
                    byte bg_a = this.ExperimentList[i].BackgroundColor.A;

                    bg_color = bg_a.ToString() + "_" + bg_r.ToString() + "_" + bg_g.ToString() + "_" + bg_b.ToString();

                    // The background fallback for the all-zero value is "255_128_0_0", which
                    // differs from the foreground fallback.
                    if (bg_color == "0_0_0_0")
                    {
                        bg_color = "255_128_0_0";
                    }
                }

                type = this.ExperimentList[i].Type;

                // Only these five types produce a row; experiments of any other type are left out
                // of the file.
                if (type == Experiment.ExperimentType.AbsoluteQuantitation || type == Experiment.ExperimentType.CopyNumberVariation || type == Experiment.ExperimentType.RareEventDetection ||
                    type == Experiment.ExperimentType.Ratio || type == Experiment.ExperimentType.Ratio2)
                {
                    if (type == Experiment.ExperimentType.AbsoluteQuantitation)
                    {
                        experimenttype = "Absolute Quantification";
                    }
                    else if (type == Experiment.ExperimentType.CopyNumberVariation)
                    {
                        experimenttype = "Copy Number Variation";
                    }
                    else if (type == Experiment.ExperimentType.RareEventDetection)
                    {
                        experimenttype = "Rare Event Detection";
                    }
                    else if (type == Experiment.ExperimentType.Ratio)
                    {
                        // Ratio is labelled "Percentage" and Ratio2 is labelled "Ratio", so code
                        // that reads the file must map these labels back the same way.
                        experimenttype = "Percentage";
                    }
                    else if (type == Experiment.ExperimentType.Ratio2)
                    {
                        experimenttype = "Ratio";
                    }

                    string Description1 = "";
                    string csDescription1 = "";
                    // Null and empty comments both give an empty last column.
                    if (this.ExperimentList[i].Comments == null || this.ExperimentList[i].Comments == "")
                    {
                        Description1 = "";
                        csDescription1 = "";
                    }
                    else
                    {
                        Description1 = this.ExperimentList[i].Comments;
                        // Line breaks of any style become '^', and both kinds of quote are
                        // dropped, so the comment stays on a single row. For example, "a\r\nb's"
                        // becomes "a^bs".
                        csDescription1 = Description1.Replace("\r\n", "^").Replace("\n", "^").Replace("\r", "^");
                        csDescription1 = csDescription1.Replace("\"", "");
                        csDescription1 = csDescription1.Replace("'", "");
                    }

                    string tname = "";
                    // A null or empty name gives an empty, unquoted first field.
                    if (this.ExperimentList[i].Name == null || this.ExperimentList[i].Name == "")
                    {
                        tname = "";
                    }
                    else
                    {
                        // Inner double quotes are removed and the name is then wrapped in quotes,
                        // so a comma inside a name stays within one field. For example, My "A",1
                        // becomes "My A,1" including the outer quotes.
                        tname = this.ExperimentList[i].Name.Replace("\"", "");
                        tname = "\"" + tname + "\"";
                    }

                    if (AbsoluteQuantificationVersion)
                    {
                        // Each numeric column goes through
                        // DisplayHelper.RoundToSignificantFiguresForDisplay with 3 significant
                        // figures. The comment text is appended last, after the dilution factor.
                        linestring = tname
                                + "," + experimenttype
                                + "," + fg_color
                                + "," + bg_color
                                + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(this.ExperimentList[i].ReferenceCopyNumber, 3)
                                + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(this.ExperimentList[i].TargetCopyNumber, 3)
                                + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(this.ExperimentList[i].ReferenceAssayNumber, 3)
                                + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(this.ExperimentList[i].TargetAssayNumber, 3)
                                + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(this.ExperimentList[i].ReactionVolume, 3)
                                + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(this.ExperimentList[i].DilutionFactor, 3)
                                + "," + csDescription1;
                    }
                    else
                    {
                        linestring = tname
                            + "," + experimenttype
                            + "," + fg_color 
                            + "," + bg_color
                            + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(this.ExperimentList[i].ReferenceCopyNumber, 3)
                            + "," + csDescription1;
                    }
                    sw.WriteLine(linestring);

                }
            }
            // Closing the writer releases the file; AutoFlush has already written each row.
            sw.Close();

            return true;
        }

        /// <summary>
        /// Scans every KnownColor in enum order and returns the name of the first non-system color
        /// whose ARGB value matches. When several known colors share a value, the one that comes
        /// earlier in the enum wins; for example, Aqua is returned rather than Cyan.
        /// </summary>
        public static bool GetKnownColor(int iARGBValue, out string strKnownColor, out System.Drawing.Color someColor)
        {
            // On a miss, someColor ends up holding the last color tried rather than Transparent,
            // so callers should read it only when the method returns true.
            someColor = System.Drawing.Color.Transparent;
            System.Array _colors = System.Enum.GetValues(typeof(System.Drawing.KnownColor));


            foreach (System.Drawing.KnownColor _colorPick in _colors)
            {
                someColor = System.Drawing.Color.FromKnownColor(_colorPick);

                // System colors are excluded, so a match is never reported under a system color
                // name.
                if (iARGBValue == someColor.ToArgb() && someColor.IsSystemColor == false)
                {
                    strKnownColor = someColor.Name;
                    return true;
                }
            }

            strKnownColor = "";
            return false;
        }

        /// <summary>
        /// First tries the text as a color name. Text that is not a known name produces a color
        /// whose IsKnownColor is false, and the text is then parsed as alpha_red_green_blue. For
        /// example, "255_10_20_30" gives FromArgb(255,10,20,30).
        /// </summary>
        public static System.Drawing.Color ConvertFromNameOrValueToColor(string name)
        {
            System.Drawing.Color color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            //Try to convert from name to color
            color = System.Drawing.Color.FromName(name);
            if (color.IsKnownColor)
            {
                int g = color.G;
                int b = color.B;
                int r = color.R;
                int a = color.A;
            }
            else
            {
                // Text without exactly four parts, or with any part that is not an integer, yields
                // the all-zero color.
                string[] numArray = name.Split(new char[] { '_' });
                int length = numArray.Length;
                if (length != 4)
                {
                    color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                    return color;
                }

                int a = 0;
                int r = 0;
                int g = 0;
                int b = 0;

                if (int.TryParse(numArray[0], out a) && int.TryParse(numArray[1], out r) &&
                    int.TryParse(numArray[2], out g) && int.TryParse(numArray[3], out b))
                {
                    // A part outside 0 to 255 makes FromArgb throw, which ReadColorFromString
                    // turns into a false result.
                    color = System.Drawing.Color.FromArgb(a, r, g, b);

                    int yg = color.G;
                    int yb = color.B;
                    int yr = color.R;
                    int ya = color.A;
                }
                else
                {
                    color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                    return color;
                }
            }

            System.Drawing.Color color2 = color;
            string strKnownColor;

            // Every result, including one parsed from a name, is matched by ARGB value against the
            // non-system known colors. For example, "255_255_0_0" comes back as the named color
            // Red.
            bool bret = MainForm.GetKnownColor(color.ToArgb(), out strKnownColor, out color2);

            // Color equality also compares how the color was created, so the named instance
            // replaces a parsed one even when their ARGB values are equal.
            if (bret && color != color2)
            {
                color = color2;
            }

            return color;
        }

        /// <summary>
        /// Encodes the color the same way as the rows written above, then parses the text back. It
        /// returns false when the parse yields all zeros. For example, a color made by FromName
        /// from an unknown name is named but not known, so its name splits into one part and fails.
        /// </summary>
        public bool WriteColorToString(System.Drawing.Color color, out string colorString)
        {
            colorString = color.Name;
            byte g;
            byte b;
            byte r;
            byte a;
            if (color.IsNamedColor)
            {
                colorString = color.Name;
            }
            else if (color.IsKnownColor)
            {
                colorString = color.Name;
            }
            else if (color.IsSystemColor)
            {
                colorString = color.Name;
            }
            else
            {
                int argb = color.ToArgb();
                g = color.G;
                b = color.B;
                r = color.R;
                a = color.A;

                colorString = a.ToString() + "_" + r.ToString() + "_" + g.ToString() + "_" + b.ToString();

                if (colorString == "0_0_0_0")
                {
                    colorString = "255_255_255_255";
                }
            }

            // The round trip checks that colorString can be read back by
            // ConvertFromNameOrValueToColor.
            color = ConvertFromNameOrValueToColor(colorString);
            g = color.G;
            b = color.B;
            r = color.R;
            a = color.A;

            if (g == 0 && b == 0 && r == 0 && a == 0)
            {
                color = System.Drawing.Color.White;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unparsable text does not throw; it returns true with the all-zero color. False is
        /// returned only when the conversion throws, as with "300_0_0_0", and in that case color
        /// stays White.
        /// </summary>
        public bool ReadColorFromString(string ColorString, out System.Drawing.Color color)
        {
            color = System.Drawing.Color.White;

            try
            {
                color = ConvertFromNameOrValueToColor(ColorString);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
