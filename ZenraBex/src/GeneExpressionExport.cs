/*
 * Builds a comma-separated gene expression file for one plate and writes it to disk, returning
 * whether that worked. The text is built in a StringBuilder in this order: a block of plate-level
 * header rows, one row of column names, then one row per well from the list. The file is opened
 * only after the whole text is built. Every row is padded to 23 columns so the grid stays
 * rectangular.
 */
using System;
using System.Text;
using System.IO;


namespace ZenraBex
{
    public static class GeneExpressionExport
    {
        /// <summary>
        /// Returns false for an empty file name or a failed write. A null list, a list item that is
        /// not a Well, or a fixed label shorter than two characters throws before the try block, so
        /// the caller sees the exception instead of false. An empty list still writes the header
        /// rows and the column-name row.
        /// </summary>
        public static bool ExportGeneExpressionFile(string fileName, string plateName, System.Collections.ArrayList setupWellList)
        {
            // Nothing is built or written when no file name is given.
            if (string.IsNullOrEmpty(fileName)) return false;
            StringBuilder content = new StringBuilder();
            char columnDelimeter = ',';
            // This is the number of columns in every row. A row with one label needs 22 commas,
            // and a label/value row needs 1 + 21 = 22 commas, which keeps all rows at 23 fields.
            int delimeterCount = 23;

            content.Append("Plate Header");
            // The title row has no value cell, so it gets delimeterCount - 1 (22) commas instead
            // of the 21 that follow a value.
            content.Append(columnDelimeter, delimeterCount -1);
            content.Append(Environment.NewLine);

            content.Append("Field");
            content.Append(columnDelimeter);
            content.Append("Data");
            // Each header row is "label,value" followed by 21 padding commas. The rows below all
            // repeat this pattern.
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);

            content.Append("Version");
            content.Append(columnDelimeter);
            content.Append("10001");
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Plate Size");
            content.Append(columnDelimeter);
            content.Append("96"); // by default 96 for ZenraBex assays
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Plate Type");
            content.Append(columnDelimeter);
            content.Append("BR White"); // by default BR White for ZenraBex assays
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Scan Mode");
            content.Append(columnDelimeter);
            content.Append("All Channels"); // by default All Channels for ZenraBex assays
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Units");
            content.Append(columnDelimeter);
            content.Append("copy number"); // by default copy number for ZenraBex assays
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Run ID");
            content.Append(columnDelimeter);
            content.Append(""); // empty run id
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Run Notes");
            content.Append(columnDelimeter);
            // The plate name is written without quotes. A null name leaves the cell empty, because
            // StringBuilder.Append(string) appends nothing for null.
            content.Append(plateName);
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Run Protocol");
            content.Append(columnDelimeter);
            content.Append(""); // empty run protocol
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Data File");
            content.Append(columnDelimeter);
            content.Append(""); // empty data file
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("TBD");
            content.Append(columnDelimeter);
            content.Append(""); // empty TBD
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);


            content.Append("Plate Data");
            content.Append(columnDelimeter);
            content.Append(""); // empty PlateData
            content.Append(columnDelimeter, delimeterCount - 2);
            content.Append(Environment.NewLine);

            // The column-name row has 23 names separated by 22 commas. Each well row below must
            // write its values in exactly this order.
            content.Append("Well");
            content.Append(columnDelimeter);
            content.Append("Gene Symbol");
            content.Append(columnDelimeter);
            content.Append("Sample Name");
            content.Append(columnDelimeter);
            content.Append("Ch1 Concentration");
            content.Append(columnDelimeter);
            content.Append("Ch2 Concentration");
            content.Append(columnDelimeter);
            content.Append("Ch1 CIMax95");
            content.Append(columnDelimeter);
            content.Append("Ch1 CIMin95");
            content.Append(columnDelimeter);
            content.Append("Ch2 CIMax95");
            content.Append(columnDelimeter);
            content.Append("Ch2 CIMin95");
            content.Append(columnDelimeter);
            content.Append("Ch1 CIMax68");
            content.Append(columnDelimeter);
            content.Append("Ch1 CIMin68");
            content.Append(columnDelimeter);
            content.Append("Ch2 CIMax68");
            content.Append(columnDelimeter);
            content.Append("Ch2 CIMin68");
            content.Append(columnDelimeter);
            content.Append("Ch1 Dye");
            content.Append(columnDelimeter);
            content.Append("Ch2 Dye");
            content.Append(columnDelimeter);
            content.Append("Ch1 Sample Type");
            content.Append(columnDelimeter);
            content.Append("Ch2 Sample Type");
            content.Append(columnDelimeter);
            content.Append("Efficiency");
            content.Append(columnDelimeter);
            content.Append("Ch1 Target Name");
            content.Append(columnDelimeter);
            content.Append("Ch2 Target Name");
            content.Append(columnDelimeter);
            content.Append("Biological Set Name");
            content.Append(columnDelimeter);
            content.Append("Replicate");
            content.Append(columnDelimeter);
            content.Append("Well Note");
            content.Append(Environment.NewLine);

            // Each item is cast to Well, so the list must hold only Well objects.
            for (int i = 0; i < setupWellList.Count; i++)
            {
                Well setupWell = (Well)setupWellList[i];
                bool bContentOnlyWellNotes = false;

                // If either channel is marked "Not Used", the well gets a short row with only its
                // label and empty cells.
                if (setupWell.AssayType[0] == "Not Used" || setupWell.AssayType[1] == "Not Used")
                {
                    bContentOnlyWellNotes = true;
                }

                string fixedLabel = setupWell.FixedLabel;
                // This strips a leading zero from the column number only when the second character
                // is '0'. For example, "A01" becomes "A1", while "A10" stays "A10" because its
                // second character is '1'.
                if (fixedLabel.Substring(1, 1).Equals("0"))
                {
                    // Replace removes every '0' in the label, not only the one at index 1.
                    fixedLabel = fixedLabel.Replace("0", "");
                }
                content.Append(fixedLabel);
                content.Append(columnDelimeter);
                content.Append(""); //Gene Symbol
                content.Append(columnDelimeter);

                if (bContentOnlyWellNotes)
                {
                    content.Append(""); //Well Note
                    // The label, two empty cells and 22 commas in total (2 written above plus 20
                    // here) pad this short row to 23 fields. The continue skips all the value
                    // columns.
                    content.Append(columnDelimeter, delimeterCount - 3);
                    content.Append(Environment.NewLine);
                    continue;
                }

                string sampleName = setupWell.SampleName;
                string strBioRepName = "";
                // A name such as "Liver@Set1" is split into the sample name "Liver" and the
                // biological set name "Set1". Parts after a second '@' are dropped, so "a@b@c"
                // keeps only "a" and "b".
                if (!string.IsNullOrEmpty(sampleName) && sampleName.Contains("@"))
                {
                    string[] strArray = sampleName.Split(new char[] { '@' });
                    sampleName = strArray[0];
                    strBioRepName = strArray[1];
                }

                // This cell, and other value cells below, are wrapped in double quotes.
                // Char-plus-string concatenation turns a null sample name into an empty quoted
                // cell ("").
                content.Append('"' + sampleName + '"');

                content.Append(columnDelimeter);

                content.Append('"' + setupWell.GetConcentration(0) + '"'); // Ch1 Concentration
                content.Append(columnDelimeter);

                content.Append('"' + setupWell.GetConcentration(1) + '"'); // Ch2 Concentration
                content.Append(columnDelimeter);

                // The next eight cells write the upper and lower 95% bounds, then the 68% bounds.
                // Each of these arrays is read at index 0 for Ch1 and index 1 for Ch2, in the same
                // order as the column names.
                content.Append('"' + setupWell.MaxConfidenceInterval[0].ToString() + '"');
                content.Append(columnDelimeter);

                content.Append('"' + setupWell.MinConfidenceInterval[0].ToString() + '"');
                content.Append(columnDelimeter);

                content.Append('"' + setupWell.MaxConfidenceInterval[1].ToString() + '"');
                content.Append(columnDelimeter);

                content.Append('"' + setupWell.MinConfidenceInterval[1].ToString() + '"');
                content.Append(columnDelimeter);

                content.Append('"' + setupWell.MaxConfidenceInterval68[0].ToString() + '"');
                content.Append(columnDelimeter);

                content.Append('"' + setupWell.MinConfidenceInterval68[0].ToString() + '"');
                content.Append(columnDelimeter);

                content.Append('"' + setupWell.MaxConfidenceInterval68[1].ToString() + '"');
                content.Append(columnDelimeter);

                content.Append('"' + setupWell.MinConfidenceInterval68[1].ToString() + '"');
                content.Append(columnDelimeter);

                // The dye names, the efficiency and the sample types come from constants or the
                // assay types, not from measured data.
                content.Append("FAM"); // FAM for ZenraBex assays - Ch1 Dye
                content.Append(columnDelimeter);

                content.Append("VIC"); // VIC for ZenraBex assays - Ch2 Dye
                content.Append(columnDelimeter);

                // The sample type cells take the assay type text as it is, without quotes.
                content.Append(setupWell.AssayType[0]);
                content.Append(columnDelimeter);

                content.Append(setupWell.AssayType[1]);
                content.Append(columnDelimeter);

                content.Append("100"); // 100 for ZenraBex assays - Efficiency
                content.Append(columnDelimeter);

                content.Append(('"' + setupWell.AssayTarget[0] + '"')); // Ch1 Target Name
                content.Append(columnDelimeter);

                content.Append(('"' + setupWell.AssayTarget[1] + '"')); // Ch2 Target Name
                content.Append(columnDelimeter);

                // This cell is the part after '@' in the sample name, and it stays empty when the
                // name has no '@'.
                content.Append(strBioRepName); // Biological Set Name
                content.Append(columnDelimeter);

                content.Append(""); // empty Replicate
                content.Append(columnDelimeter);

                // The last column ends the row with a newline and no trailing comma. It carries
                // the experiment name under the "Well Note" header.
                content.Append('"' + setupWell.ExperimentName + '"');
                content.Append(Environment.NewLine);
            }

            try
            {
                // Passing false overwrites any existing file instead of appending to it.
                using (StreamWriter file = new StreamWriter(fileName, false))
                {
                    file.Write(content.ToString());
                    // The using block disposes the writer before the method returns. If the final
                    // flush on dispose throws, the catch still turns that into false.
                    return true;
                }
            }
            catch { return false; }
        }
    }
}
