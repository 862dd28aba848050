/*
 * Builds export files from a list of wells. ExportTableDataToPDF and ExportTableDataToCSV each get
 * a target file and check that an existing file can be opened for writing. When FindExperimentType
 * succeeds for any well, they also recalculate CNV and ratio values first. The PDF path turns the
 * comma-separated rows from GetTableDataForExport into a MigraDoc table. It either puts the table
 * on one page sized to fit every row and column (DrawTableInSinglePage with GetMaxLenForColumns)
 * or splits it into landscape pages by row blocks and column groups (DrawTable with
 * GetColDistribution). It then renders and saves the file, and saves it again with password and
 * permission settings. The CSV path writes lines from the merged and single-row helpers chosen by
 * display mode, alternating-well flag and channel toggle; GetUserInput shows a notification or
 * repeats an input dialog until it can pass a value to TheQLabSoftwareUI.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;

using ZedGraph;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using MigraDoc.DocumentObjectModel;
using System.Xml.Xsl;
using MigraDoc.Rendering;
using MigraDoc.DocumentObjectModel.Tables;
using PdfSharp.Pdf.IO;

using PdfSharp.Pdf.Security;
using PdfSharp.Pdf;
using ZenraBex.AmbientContext;

namespace ZenraBex
{
    //
    // This is the main GUI form for this program. After executing main,
    // the main GUI form is created and runs whenever the program is open.
    //
    // Sub-properties (tabs and other supplemental forms) get launched from 
    // the main GUI form.
    //
    public partial class MainForm : Form, ZenraBex.AmbientContext.IAmbientContext
    {
        public enum IncrementMode { NONE, WELL, COUNTER };

        /// <summary>
        /// Flow: pick a file, confirm it is writable, ask for a password choice, build and render
        /// the table, save the PDF, then reopen it to apply security settings and save again.
        /// Returns without writing anything if either dialog is cancelled or the existing file
        /// cannot be opened.
        /// </summary>
        public void ExportTableDataToPDF(ArrayList WellList, TableDisplayMode tableDisplayMode = TableDisplayMode.SINGLE)
        {
            DialogResult result = DialogResult.OK;
            string filename;

            // Show Export Dialog...
            SaveFileDialog exportTablePdfDlg = new SaveFileDialog();
            exportTablePdfDlg.Title = "Export Table";
            exportTablePdfDlg.InitialDirectory = DrariRelDataDirectory;

            // The suggested name keeps the project file's folder and base name and swaps the
            // extension, so a project at D:\data\plate.ext suggests D:\data\plate.PDF.
            string strDirectoryPath = Path.GetDirectoryName(QSMainForm.PlateProjectFilename) + "\\";
            string strnewFileName = strDirectoryPath + Path.GetFileNameWithoutExtension(QSMainForm.PlateProjectFilename) + ".PDF";
            exportTablePdfDlg.FileName = strnewFileName;
            exportTablePdfDlg.DefaultExt = ".PDF";
            exportTablePdfDlg.Filter = "PDF Files|*.PDF";

            result = exportTablePdfDlg.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                filename = exportTablePdfDlg.FileName;

                // An existing file is opened for writing only as a lock test and closed again at
                // once. File.OpenWrite does not truncate, so the old content stays until the real
                // save.
                if (File.Exists(filename))
                {
                    FileStream fileStream = null;
                    FileAttributes fileAttributes = File.GetAttributes(filename);

                    // Read-only files skip the test, so fileStream stays null and the close below
                    // is skipped.
                    if ((fileAttributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                    {
                        try
                        {
                            fileStream = File.OpenWrite(filename);
                        }
                        catch
                        {
                            string strMessage = "Could not export data to file '" + filename + "'. Possibly in use";
                            MessageBox.Show(strMessage, "Export PDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    if (fileStream != null)
                        fileStream.Close();
                }

                // The password form is built for the main form and has its text resized like the
                // other dialogs before it is shown.
                QS21CFR11PDFPasswordForm passwordForm = new QS21CFR11PDFPasswordForm(QSMainForm);

                AdjustTextSizeForAllControls(passwordForm);

                // The error line starts hidden and is switched on only after an OK that had
                // neither the no-password option nor a non-blank password. The dialog then reopens
                // until one of those holds or the user leaves it another way.
                passwordForm.ShowPasswordError(false);
                // Display error message to user if password is incorrect.
                while (passwordForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (passwordForm.NoPasswordOptionChecked || !string.IsNullOrWhiteSpace(passwordForm.Password))
                        break;

                    passwordForm.ShowPasswordError(true);
                }

                // The decision to continue rests on the form's own result field, not on the last
                // ShowDialog return value.
                if (passwordForm.result == DialogResult.Cancel)
                {
                    return;
                }

                string passwordText = passwordForm.Password;
                // Both values are read before rendering because the form is not consulted again.
                // The page mode picks the single-page or the paged layout below.
                bool isRenderInSinglePage = passwordForm.IsRenderInSinglePage;

                Cursor.Current = Cursors.WaitCursor;

                // Create a new MigraDoc document
                Document document = new Document();
                // Title, subject and author go into the PDF document properties; the author is the
                // current 21 CFR 11 user name.
                document.Info.Title = QSVersion.GetAppName();
                document.Info.Subject = "Exported Data Table for " + PlateProjectFilename;
                document.Info.Author = (m_p21CFR11FunctionalityMgr.CurrentUserName);

                string strTest;
                int i = 0;

                // The scan stops at the first well whose experiment type is found. The
                // recalculation then runs once over the whole list, not per well.
                for (i = 0; i < WellList.Count; i++)
                {
                    if (QSMainForm.FindExperimentType(((Well)WellList[i]).ExperimentName, out strTest))
                    {
                        QSAlgorithms.CalculateAllCNVValues(WellList);
                        QSAlgorithms.CalculateAllRatioValues(WellList);//do not worry as if the need is not there, values will not be recalculated
                        break;
                    }
                }

                string printText = string.Empty;
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    printText = String.Format("{0} user: {1}", QSVersion.GetAppName() + m_p21CFR11FunctionalityMgr.AppTitleString, m_p21CFR11FunctionalityMgr.CurrentUserName);
                    printText += Environment.NewLine;
                    printText += String.Format("Exported on: {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    printText += Environment.NewLine;
                }

                // Row 0 of the returned list is the header line and each later row is one
                // comma-separated data line. Both layout methods index rows[0], so the list must
                // not be empty.
                List<string> arInfoDataTable = GetTableDataForExport(WellList, tableDisplayMode);

                if (isRenderInSinglePage)
                    DrawTableInSinglePage(document, arInfoDataTable.ToArray());
                else
                    DrawTable(document, arInfoDataTable.ToArray());

                // PDFsharp 6 finds no system fonts on Linux: the package's fail-safe resolver stands in there.
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver ??= new PdfSharp.Snippets.Font.FailsafeFontResolver();
                // Create a renderer for the MigraDoc document.
                PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer(true);

                // Associate the MigraDoc document with a renderer
                pdfRenderer.Document = document;

                // Layout and render document to PDF
                pdfRenderer.RenderDocument();

                // This first save writes the rendered table without any security settings. The
                // reopen below adds them.
                pdfRenderer.PdfDocument.Save(filename);

                // The saved file is read back so its security settings can be set on a PdfSharp
                // document before the final save.
                PdfDocument outputDocument = PdfReader.Open(filename);
                PdfSecuritySettings securitySetting = outputDocument.SecuritySettings;
                //NoPassword option does not add password protection, but gives 'no protection'.
                if (passwordForm.NoPasswordOptionChecked == true)
                {
                    // With the no-password option the encryption is set to none and any passwords
                    // are cleared. Otherwise the same text serves as both user and owner password.
                    outputDocument.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
                }
                else
                {
                    securitySetting.UserPassword = passwordText;
                    securitySetting.OwnerPassword = passwordText;
                }

                // Restrict some rights.
                securitySetting.PermitAnnotations = false;
                securitySetting.PermitAssembleDocument = false;
                securitySetting.PermitExtractContent = false;
                // Form filling and modification stay allowed. Annotations, assembly, content
                // extraction and both print flags are turned off. These flags are set in both
                // branches above.
                securitySetting.PermitFormsFill = true;
                securitySetting.PermitFullQualityPrint = false;
                securitySetting.PermitModifyDocument = true;
                securitySetting.PermitPrint = false;

                // Overwrites the first save, so the file on disk ends up with the security
                // settings just applied.
                outputDocument.Save(filename);
            }
        }

        /// <summary>
        /// Computes, for one block of rows, a width in characters for every column and how many
        /// consecutive columns fit on each page. colMaxLen[i] receives the width of column i.
        /// pageMap[p] receives the column count of page p, starting at page 0, and the caller must
        /// clear it first. Every row read must have at least as many comma-separated fields as
        /// rows[0], or indexing throws.
        /// </summary>
        void GetColDistribution(string[] rows, int start, int numRows, int pageWidth, ref Dictionary<int, int> colMaxLen, ref Dictionary<int, int> pageMap)
        {
            // Column names come from row 0, even when start points elsewhere. Fields are split on
            // every comma.
            string[] headers = rows[0].Split(',');

            for (int i = 0; i < headers.Length; i++)
            {
                int currLen = headers[i].Length;
                for (int j = 0; j < numRows; j++)
                {
                    string[] data = rows[start + j].Split(',');
                    // A column's width is the longest of its header and its fields in rows[start]
                    // through rows[start + numRows - 1].
                    if (data[i].Length >= currLen)
                        currLen = data[i].Length;
                }
                // Capping at pageWidth - 1 guarantees that any single column fits a page on its
                // own. DrawTable cuts longer cell text to the same length.
                if (currLen >= pageWidth)
                    currLen = pageWidth - 1;
                colMaxLen[i] = currLen;
            }

            // Greedy packing: starting at column i1, add widths until the sum reaches pageWidth or
            // the last column is reached. For example, widths 40, 50, 30, 20 with pageWidth 100
            // give 40 + 50 + 30 = 120 > 100, so page 0 gets 2 columns. The walk restarts at column
            // 2 (30 + 20 = 50), and page 1 gets the last 2.
            int curPage = 0;
            int i1 = 0;
            int colIndex = 0;
            while (i1 < colMaxLen.Count())
            {
                colIndex = colMaxLen[i1];
                int j = 0;
                // Because of the cap the first column is always below pageWidth, so this loop runs
                // at least once and j ends at least 1.
                while (colIndex < pageWidth)
                {
                    if (j > 0)
                        colIndex += colMaxLen[i1 + j];
                    j++;
                    // Reaching the last column ends the method. If the final sum overflows, that
                    // last column gets a page of its own: widths 60 and 50 with pageWidth 100 give
                    // pages of 1 and 1 columns.
                    if (i1 + j == colMaxLen.Count())
                    {
                        if (colIndex <= pageWidth)
                        {
                            i1 += j;
                            pageMap[curPage] = j;
                            return;
                        }
                        else
                        {
                            pageMap[curPage++] = j - 1;
                            pageMap[curPage] = 1;
                            return;
                        }
                    }
                }
                // An exact fit keeps all j columns on this page. Otherwise the column that caused
                // the overflow is left out and becomes the first column of the next page.
                if (colIndex == pageWidth)
                {
                    i1 += j;
                    pageMap[curPage++] = j;
                }
                else
                {
                    i1 = i1 + j - 1;
                    pageMap[curPage++] = j - 1;
                }
            }
        }
        /// <summary>
        /// Sets colMaxLen[i] to the longest text found in column i across all rows, header
        /// included, with no upper cap. Every row must have at least as many fields as rows[0].
        /// </summary>
        private void GetMaxLenForColumns(string[] rows, ref Dictionary<int, int> colMaxLen)
        {
            string[] headers = rows[0].Split(',');
            for (int i = 0; i < headers.Length; i++)
            {
                int currLen = headers[i].Length;
                for (int j = 0; j < rows.Count(); j++)
                {
                    string[] data = rows[j].Split(',');
                    if (data[i].Length >= currLen)
                        currLen = data[i].Length;
                }
                colMaxLen[i] = currLen;
            }
        }
        /// <summary>
        /// Lays the whole table out on one page of custom size. The width is the sum of all column
        /// widths plus the margins, and the height is one row height per line plus margins and two
        /// extra row heights. Row 0 becomes an ordinary first table row holding the header texts.
        /// </summary>
        private void DrawTableInSinglePage(Document document, string[] rows)
        {
            int rowFontSize = 9;
            int headerFontSize = 7;
            int footerFontSize = 7;
            int margins = 50;
            // Each character of a column's longest text is given 7 points of width, and each row
            // is given 11 points of height.
            int colWidthMultiplier = 7;
            int rowHeight = 11;

            Style style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // default font of the whole document.
            style.Font.Name = "Arial";
            style.Font.Size = rowFontSize;

            Section section = document.AddSection();

            Dictionary<int, int> maxLenForCols = new Dictionary<int, int>();
            string[] headers = rows[0].Split(',');
            int pageWidth = 0;
            GetMaxLenForColumns(rows, ref maxLenForCols);
            for (int i = 0; i < headers.Length; i++)
            {
                pageWidth += maxLenForCols[i];
            }
            // Example: longest texts of 10, 20 and 5 characters give (35 × 7) + 2 × 50 = 345
            // points of page width.
            pageWidth = pageWidth * colWidthMultiplier;
            pageWidth += margins * 2;
            // The clone gives this section its own custom size and margins and leaves the
            // document's default page setup as it was.
            PageSetup pageSetup = document.DefaultPageSetup.Clone();
            // Example: 50 rows give 50 × 11 + 100 + 22 = 672 points of page height.
            pageSetup.PageHeight = MigraDoc.DocumentObjectModel.Unit.FromPoint(rowHeight * rows.Count() + (2 * margins) + (2 * rowHeight));
            pageSetup.PageWidth = MigraDoc.DocumentObjectModel.Unit.FromPoint(pageWidth);
            pageSetup.LeftMargin = MigraDoc.DocumentObjectModel.Unit.FromPoint(margins);
            pageSetup.RightMargin = MigraDoc.DocumentObjectModel.Unit.FromPoint(margins);
            pageSetup.TopMargin = MigraDoc.DocumentObjectModel.Unit.FromPoint(margins);
            pageSetup.BottomMargin = MigraDoc.DocumentObjectModel.Unit.FromPoint(margins);
            section.PageSetup = pageSetup;

            style = document.Styles["Header"];
            style.Font.Name = "Arial";
            style.Font.Size = headerFontSize;

            Paragraph header = new Paragraph();
            // The header line is the app name with its title suffix and the user name, two tabs,
            // then the export timestamp.
            string printText = string.Format("{0} user: {1}", QSVersion.GetAppName() + m_p21CFR11FunctionalityMgr.AppTitleString, m_p21CFR11FunctionalityMgr.CurrentUserName);
            header.AddText(printText);
            header.AddTab();
            header.AddTab();
            printText = String.Format("Exported on: {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            header.AddText(printText);

            section.Headers.Primary.Add(header);

            style.Font.Name = "Arial";
            style.Font.Size = footerFontSize;
            Paragraph footerText = new Paragraph();
            footerText.AddText("Page ");
            footerText.AddPageField();
            footerText.AddText(" of ");
            footerText.AddNumPagesField();

            section.Footers.Primary.Add(footerText);

            Table table = section.AddTable();
            table.Borders.Width = 0.75;

            // One column per header field, each as wide as its longest text times 7 points, with
            // centred text.
            for (int i = 0; i < headers.Length; i++)
            {
                Column col = table.AddColumn(MigraDoc.DocumentObjectModel.Unit.FromPoint(maxLenForCols[i] * colWidthMultiplier));
                col.Format.Alignment = ParagraphAlignment.Center;
            }

            List<MigraDoc.DocumentObjectModel.Tables.Row> rowList = new List<MigraDoc.DocumentObjectModel.Tables.Row>();

            //Add rows
            for (int i = 0; i < rows.Count(); i++)
            {
                // All table rows are created first and kept in rowList, so the fill loop below can
                // address them by index.
                MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();
                rowList.Add(row);
            }

            //Add columns and items.
            for (int i = 0; i < rows.Count(); i++)
            {
                // Fields beyond the header count are ignored. A row with fewer fields than the
                // header makes cells[j] throw.
                string[] cells = rows[i].Split(',');
                for (int j = 0; j < headers.Length; j++)
                {
                    var currCell = rowList[i].Cells[j];
                    currCell.AddParagraph(cells[j]);
                }
            }
        }
        /// <summary>
        /// Splits the table over landscape sections. Rows are taken in blocks of at most numRows
        /// lines, and each block is split into column groups as decided by GetColDistribution.
        /// Every group gets its own table, with the header texts in its first row followed by the
        /// block's data rows. So a block shows the header plus up to numRows - 1 data rows.
        /// </summary>
        private void DrawTable(Document document, string[] rows)
        {
            int rowFontSize = 9;
            int headerFontSize = 7;
            int footerFontSize = 7;
            int margins = 50;
            int colWidthMultiplier = 7;
            int rowHeight = 11;

            // The default page setup is portrait. Because every section is switched to landscape,
            // its height (less margins) serves as the usable width, and its width decides how many
            // rows fit.
            PageSetup pageSetup = document.DefaultPageSetup;
            double pageWidth = pageSetup.PageWidth.Point;
            double pageHeight = pageSetup.PageHeight.Point - margins - margins;

            Style style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // default font of the whole document.
            style.Font.Name = "Arial";
            style.Font.Size = rowFontSize;



            // With the default page size named below, (595 - 100) / 12 = 41 lines per block,
            // counting the header line.
            int maxRowsPerPage = (int)((pageWidth - margins - margins) / (rowHeight + 1));
            int numRows = rows.Count() <= maxRowsPerPage ? rows.Count() : maxRowsPerPage;

            Dictionary<int, int> pageMap = new Dictionary<int, int>();
            Dictionary<int, int> maxLenForCols = new Dictionary<int, int>();

            int remainingRows = rows.Length;
            // Header texts come from row 0 and are repeated at the top of every table.
            string[] headers = rows[0].Split(',');
            bool isPageCreated = false;
            while (remainingRows > 0)
            {
                // The last block may be shorter than numRows.
                int numRowsInCurrPage = remainingRows < numRows ? remainingRows : numRows;
                // The width budget is counted in characters. With the same default it is (842 -
                // 100) / 7 = 106. rows.Length - remainingRows is the index of the row just before
                // this block's first data row.
                pageMap.Clear();
                GetColDistribution(rows, rows.Length - remainingRows, numRowsInCurrPage, (int)pageHeight / colWidthMultiplier, ref maxLenForCols, ref pageMap);

                // start is the index of the first column on the current column page. It advances
                // by each page's column count.
                int start = 0;
                for (int j = 0; j < pageMap.Count(); j++)
                {
                    Section section = document.AddSection();
                    // Each column group is its own section, so each starts on a new landscape
                    // page.
                    section.PageSetup.Orientation = MigraDoc.DocumentObjectModel.Orientation.Landscape;


                    // Header, footer and margins are set on the first section created only.
                    if (!isPageCreated)
                    { 
                        isPageCreated = true;
                        //Add Header and Footer
                        style = document.Styles["Header"];
                        style.Font.Name = "Arial";
                        style.Font.Size = headerFontSize;

                        Paragraph header = new Paragraph();
                        string printText = string.Format("{0} user: {1}", QSVersion.GetAppName() + m_p21CFR11FunctionalityMgr.AppTitleString, m_p21CFR11FunctionalityMgr.CurrentUserName);
                        header.AddText(printText);
                        header.AddTab();
                        header.AddTab();
                        printText = String.Format("Exported on: {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        header.AddText(printText);

                        section.Headers.Primary.Add(header);
                        section.PageSetup.LeftMargin = MigraDoc.DocumentObjectModel.Unit.FromPoint(margins);
                        section.PageSetup.LeftMargin = MigraDoc.DocumentObjectModel.Unit.FromPoint(margins);
                        section.PageSetup.TopMargin = MigraDoc.DocumentObjectModel.Unit.FromPoint(margins);
                        section.PageSetup.BottomMargin = MigraDoc.DocumentObjectModel.Unit.FromPoint(margins);

                        style.Font.Name = "Arial";
                        style.Font.Size = footerFontSize;
                        Paragraph footerText = new Paragraph();
                        footerText.AddText("Page ");
                        footerText.AddPageField();
                        footerText.AddText(" of ");
                        footerText.AddNumPagesField();
                        section.Footers.Primary.Add(footerText);
                    }

                    Table table = section.AddTable();
                    table.Borders.Width = 0.75;
                    table.Rows.Height = 10;

                    int sAt = start;
                    // eAt is one past the last column index shown on this page.
                    int eAt = start + pageMap[j];
                    for (int k = 0; k < pageMap[j]; k++)
                    {
                        Column col = table.AddColumn(MigraDoc.DocumentObjectModel.Unit.FromPoint(maxLenForCols[k + sAt] * colWidthMultiplier));
                        col.Format.Alignment = ParagraphAlignment.Center;
                    }

                    List<MigraDoc.DocumentObjectModel.Tables.Row> rowList = new List<MigraDoc.DocumentObjectModel.Tables.Row>();
                    // The first row created is the header row. The data rows come after it and get
                    // an exact height of 11 points, so long text cannot make them taller.
                    MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();


                    //Add rows
                    for (int k = 0; k < numRowsInCurrPage - 1; k++)
                    {
                        var currRow = table.AddRow();
                        currRow.HeightRule = RowHeightRule.Exactly;
                        currRow.Height = rowHeight;
                        rowList.Add(currRow);
                    }

                    //Add columns and headers.
                    for (int k = sAt; k < eAt; k++)
                    {
                        // Cell index is made relative to the page, so column sAt goes into cell 0.
                        var cell = row.Cells[k - sAt];
                        cell.AddParagraph(headers[k]);
                    }


                    // The first data row of a block follows the row at index rows.Length -
                    // remainingRows. For the first block that is row 1, because row 0 is the
                    // header.
                    int startIterator = rows.Length - remainingRows + 1;
                    //Add columns and items.
                    for (int k = 0; k < numRowsInCurrPage - 1; k++)
                    {
                        string[] cells = rows[startIterator + k].Split(',');
                        for (int l = sAt; l < eAt; l++)
                        {
                            var currCell = rowList[k].Cells[l - sAt];

                            // Text at or above the width budget is cut to one character less than
                            // the budget, the same cap GetColDistribution applies. With the
                            // default size that keeps 105 of 106 characters.
                            if (cells[l].Length < pageHeight / colWidthMultiplier)
                                currCell.AddParagraph(cells[l]);
                            else
                                currCell.AddParagraph(cells[l].Substring(0, (int)(pageHeight / colWidthMultiplier) - 1));
                        }
                    }
                    // Moves to the first column of the next column page.
                    start += pageMap[j];
                }
                // Example with 100 rows and blocks of 41: 100 → 60 → 20 → 0, showing data rows
                // 1–40, 41–80 and 81–99. A full block counts only its data rows, because its
                // header slot is not a row of the input. The final block is subtracted whole to
                // reach zero.
                remainingRows -= numRowsInCurrPage < remainingRows ? numRowsInCurrPage - 1 : numRowsInCurrPage;
            }
        }

        /// <summary>
        /// Writes the table as text lines to a CSV file. A non-empty OutputExportTableFilename
        /// writes there with no dialogs or messages. Otherwise a save dialog asks for the file. The
        /// ShowGUI argument only decides whether the final open-file prompt appears.
        /// </summary>
        public void ExportTableDataToCSV(bool ShowGUI, ArrayList WellList, string OutputExportTableFilename = "", TableDisplayMode tableDisplayMode = TableDisplayMode.SINGLE)
        {
            DialogResult result = DialogResult.OK;
            string filename;
            bool showGUI = QSMainForm.ShowGUI;

            // The local showGUI, not the ShowGUI argument, controls the error messages. It is
            // false for a given name and true when the dialog is used.
            if (OutputExportTableFilename != "")
            {
                showGUI = false;
                result = DialogResult.OK;
                filename = OutputExportTableFilename;
            }
            else
            {
                showGUI = true;
                SaveFileDialog exportTableCsvDlg = new SaveFileDialog();
                exportTableCsvDlg.Title = "Export Table";
                exportTableCsvDlg.InitialDirectory = DrariRelDataDirectory;

                string strDirectoryPath = Path.GetDirectoryName(QSMainForm.PlateProjectFilename) + "\\";
                // The dialog suggests the project file's base name with .csv, starting in the
                // project file's folder.
                string strnewFileName = Path.GetFileNameWithoutExtension(QSMainForm.PlateProjectFilename) + ".csv";
                exportTableCsvDlg.FileName = strnewFileName;
                exportTableCsvDlg.InitialDirectory = strDirectoryPath;

                exportTableCsvDlg.DefaultExt = ".csv";
                exportTableCsvDlg.Filter = "Text CSV Files|*.csv";

                result = exportTableCsvDlg.ShowDialog(this);
                filename = exportTableCsvDlg.FileName;
            }

            if (result == DialogResult.OK)
            {
                // Same writability check as the PDF export: open and close again. Read-only files
                // skip it.
                if (File.Exists(filename))
                {
                    FileAttributes fileAttributes = File.GetAttributes(filename);
                    FileStream fileStream = null;
                    if ((fileAttributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                    {
                        try
                        {
                            fileStream = File.OpenWrite(filename);
                        }
                        catch
                        {
                            if (showGUI == true)
                            {
                                string message = "Could not export data to file '" + filename + "'. Possibly in use";
                                MessageBox.Show(message, "Export CSV", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            return;
                        }
                    }
                    if (fileStream != null)
                        fileStream.Close();
                }

                StreamWriter textFileCSV = null;
                try
                {
                    // false means an existing file is overwritten, not appended to.
                    textFileCSV = new StreamWriter(filename, false);
                }
                catch
                {
                    if (showGUI == true)
                    {
                        string message = "Could not write to file '" + filename + "'. Possibly in use";
                        MessageBox.Show(message, "Export CSV", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }

                string strTest;
                int i = 0;

                // Same rule as the PDF export: recalculate the whole list once if any well's
                // experiment type is found.
                for (i = 0; i < WellList.Count; i++)
                {
                    if (QSMainForm.FindExperimentType(((Well)WellList[i]).ExperimentName, out strTest))
                    {
                        QSAlgorithms.CalculateAllCNVValues(WellList);
                        QSAlgorithms.CalculateAllRatioValues(WellList);//do not worry as if the need is not there, values will not be recalculated
                        break;
                    }
                }

                // Each line reaches the file as it is written.
                textFileCSV.AutoFlush = true;

                // When 21 CFR 11 mode is on, the file starts with a user line and an export
                // timestamp, before the table header.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    String fileName = String.Format("{0} user: {1}", QSVersion.GetAppName() + m_p21CFR11FunctionalityMgr.AppTitleString, m_p21CFR11FunctionalityMgr.CurrentUserName);
                    textFileCSV.WriteLine(fileName);
                    String fileExportTime = String.Format("Exported on: {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    textFileCSV.WriteLine(fileExportTime);
                }
                textFileCSV.WriteLine(TableHeader());
                // NONE writes the merged lines here and then the single lines in the block below,
                // so that file holds both.
                if (tableDisplayMode == TableDisplayMode.MERGED || tableDisplayMode == TableDisplayMode.NONE)
                {
                    Well well = null;
                    string strDataLineToDisplay;
                    // With alternating FAM/VIC wells the merged output comes from one combined
                    // call, whatever the channel toggle. The merged helpers get a null well here.
                    if (QSMainForm.AlternatingFAMVICWells == true)
                    {
                        strDataLineToDisplay = FAMVICMerged(well);
                        if (!String.IsNullOrEmpty(strDataLineToDisplay))
                            textFileCSV.WriteLine(strDataLineToDisplay);
                    }
                    else if (this.tableDisplayToggle == TableDisplayToggle.FAM)
                    {
                        strDataLineToDisplay = FAMMergedForLoop(well);
                        if (!String.IsNullOrEmpty(strDataLineToDisplay))
                            textFileCSV.WriteLine(strDataLineToDisplay);
                    }
                    else if (this.tableDisplayToggle == TableDisplayToggle.VIC)
                    {
                        strDataLineToDisplay = VICMergedForLoop(well);
                        if (!String.IsNullOrEmpty(strDataLineToDisplay))
                            textFileCSV.WriteLine(strDataLineToDisplay);
                    }
                    else if (this.tableDisplayToggle == TableDisplayToggle.NONE)
                    {
                        // Toggle NONE writes FAM lines before VIC lines; VIC_FAM below writes them
                        // in the opposite order. Empty results are skipped, so no blank lines are
                        // written.
                        strDataLineToDisplay = FAMMergedForLoop(well);
                        if (!String.IsNullOrEmpty(strDataLineToDisplay))
                            textFileCSV.WriteLine(strDataLineToDisplay);

                        strDataLineToDisplay = VICMergedForLoop(well);
                        if (!String.IsNullOrEmpty(strDataLineToDisplay))
                            textFileCSV.WriteLine(strDataLineToDisplay);
                    }
                    else if (this.tableDisplayToggle == TableDisplayToggle.VIC_FAM)
                    {
                        strDataLineToDisplay = VICMergedForLoop(well);
                        if (!String.IsNullOrEmpty(strDataLineToDisplay))
                            textFileCSV.WriteLine(strDataLineToDisplay);

                        strDataLineToDisplay = FAMMergedForLoop(well);
                        if (!String.IsNullOrEmpty(strDataLineToDisplay))
                            textFileCSV.WriteLine(strDataLineToDisplay);
                    }
                }

                if (tableDisplayMode == TableDisplayMode.SINGLE || tableDisplayMode == TableDisplayMode.NONE)
                {
                    string strDataLineToDisplay;
                    // With alternating wells each toggle maps to one call, including combined
                    // FAM+VIC and VIC+FAM helpers. Without alternation, the combined toggles make
                    // two separate calls instead.
                    if (QSMainForm.AlternatingFAMVICWells == true)
                    {
                        if (this.tableDisplayToggle == TableDisplayToggle.FAM)
                        {
                            strDataLineToDisplay = FAMSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);
                        }
                        else if (this.tableDisplayToggle == TableDisplayToggle.VIC)
                        {
                            strDataLineToDisplay = VICSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);
                        }
                        else if (this.tableDisplayToggle == TableDisplayToggle.NONE)
                        {
                            strDataLineToDisplay = FAMVICSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);
                        }
                        else if (this.tableDisplayToggle == TableDisplayToggle.VIC_FAM)
                        {
                            strDataLineToDisplay = VICFAMSingle(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);
                        }
                    }
                    else
                    {
                        if (this.tableDisplayToggle == TableDisplayToggle.FAM)
                        {
                            strDataLineToDisplay = FAMSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);
                        }
                        else if (this.tableDisplayToggle == TableDisplayToggle.VIC)
                        {
                            strDataLineToDisplay = VICSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);
                        }
                        else if (this.tableDisplayToggle == TableDisplayToggle.NONE)
                        {
                            strDataLineToDisplay = FAMSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);

                            strDataLineToDisplay = VICSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);
                        }
                        else if (this.tableDisplayToggle == TableDisplayToggle.VIC_FAM)
                        {
                            strDataLineToDisplay = VICSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);

                            strDataLineToDisplay = FAMSingleForLoop(WellList);
                            if (!String.IsNullOrEmpty(strDataLineToDisplay))
                                textFileCSV.WriteLine(strDataLineToDisplay);
                        }
                    }
                }

                // Closing ends the writer. Lines are already on disk because of AutoFlush.
                textFileCSV.Close();
            }
            try
            {
                // Reached even after a cancelled dialog, but the result check then stops the
                // prompt. Any exception from showing it or from opening the file is swallowed.
                if (ShowGUI == true && result == DialogResult.OK)
                {
                    DialogResult dlgViewFile = MessageBox.Show("CSV file saved. Would you like to open it?", "Exported file", MessageBoxButtons.YesNo);
                    if (dlgViewFile == DialogResult.Yes)
                        System.Diagnostics.Process.Start(filename);
                }
            }
            catch { }
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// True only when the configuration's SystemRevision equals the instrument's SystemVersion
        /// and the configuration is visible.
        /// </summary>
        private bool CheckCartridgPartNumberAcceptabilityBasedOnSystemVersion(ChemistryConfiguration x)
        {
            // Check if the displayed chemistry config's system revision is acceptable for the current system
            bool isCcSystemVersionAcceptable = ((x.SystemRevision == this.instrumentSystemVersionSpecifics.SystemVersion)
                && x.Visible);

            // Abort if this particular chemistry config's system version is unacceptable.
            return (isCcSystemVersionAcceptable == true);
        }

        /// <summary>
        /// True for any visible configuration, whatever its revision.
        /// </summary>
        private static bool CheckChemistryConfigurationSupportedSystemVersion(ChemistryConfiguration cc)
        {
            return cc.Visible;
        }

        /// <summary>
        /// Returns the configuration's cartridge part number.
        /// </summary>
        private static String SelectorCheckChemistryConfigurationSystemRevision(ChemistryConfiguration cc)
        {
            return cc.CartridgePartNumber;
        }

        /// <summary>
        /// Holds processed results in slots indexed 0 to 95. Every outer array is created with 96
        /// entries, but each inner array starts null and must be assigned before it is read.
        /// </summary>
        internal class ProcessedData
        {
            public QLBFileQuantitationProcessingDetail[][] QuantitationProcessingDetail = new QLBFileQuantitationProcessingDetail[96][];
            public QLBFileQuantitationData[][] QuantitationData = new QLBFileQuantitationData[96][];
            public QLBFilePeakProcessingDetail[][] PeakProcessingDetail = new QLBFilePeakProcessingDetail[96][];
            public QLBFilePeakProcessingDetailMinAmplitude[][] PeakProcessingDetailMinAmplitude = new QLBFilePeakProcessingDetailMinAmplitude[96][];
            public QLBFileBaselineInfo[][] BaselineInfo = new QLBFileBaselineInfo[96][];
            public QLBFileUserQuality[][] UserQuality = new QLBFileUserQuality[96][];
            /// <summary>
            /// One jagged array of bitfield values per slot.
            /// </summary>
            public ulong[][] SignalProcessingDecisionTreeBitfields = new ulong[96][];

            /// <summary>
            /// These three are flat: one value per slot, starting false or 0.
            /// </summary>
            public Boolean[] ColorCompensationMatrixApplied = new Boolean[96];
            public UInt32[] NumberOfRejectedEvents = new UInt32[96];
            public UInt32[] NumberOfSaturatedEvents = new UInt32[96];
            /// <summary>
            /// Three levels: slot, then an inner array of bin arrays.
            /// </summary>
            public QLBFileAdaptiveWidthGatingBin[][][] AdaptiveWidthGatingBins = new QLBFileAdaptiveWidthGatingBin[96][][];
        }


        // OVERLAY and ALL name the both-channel view; FAM_ONLY and VIC_ONLY are the channel indexes 0 and 1 (Well.AssayType[...]).
        public enum ChartType { FAM_VIC, FAM, VIC, FAM_VERSUS_VIC, FAM_CONCENTRATION, VIC_CONCENTRATION, FAM_VIC_CONCENTRATION, CNV, EVENTS, CUSTOM, RATIO, RATIO_2, LINKAGE, NONE, OVERLAY = FAM_VIC, ALL = FAM_VIC, FAM_ONLY = 0, VIC_ONLY = 1 };
        /// <summary>
        /// Values run from 0 (FAM) to 21 (FAMvsVIC_UNASSIGNED_NEW) in the order listed, so adding a
        /// member in the middle shifts every later value.
        /// </summary>
        public enum AnalyzeSeriesType { FAM, VIC, FAM_POS, FAM_NEG, FAM_UNASSIGNED, VIC_POS, VIC_NEG, VIC_UNASSIGNED, FAM_POS_VIC_POS, FAM_NEG_VIC_POS, FAM_POS_VIC_NEG, FAM_NEG_VIC_NEG, FAMvsVIC, FAMvsVIC_UNASSIGNED,
            FAM_POS_NEW, FAM_NEG_NEW, FAM_UNASSIGNED_NEW, FAM_POS_VIC_POS_NEW, FAM_NEG_VIC_POS_NEW, FAM_POS_VIC_NEG_NEW, FAM_NEG_VIC_NEG_NEW, FAMvsVIC_UNASSIGNED_NEW };
        // OVERVIEW, CHARTS, SIMPLE and NORMAL name the basic view (the charts form's table); NotOnAnalyzeMode: no analyze view.
        public enum AnalyzeMode { BASIC, ADVANCED, NotOnAnalyzeMode, OVERVIEW = BASIC, CHARTS = BASIC, SIMPLE = BASIC, NORMAL = BASIC };
        public enum PlateType { RAW, PROCESSED };
        /// <summary>
        /// ACQUIRE, DRAG and SingleMode all equal SET_THRESHOLD (0), so they can't be told apart at
        /// run time.
        /// </summary>
        public enum ChartSelectMode { SET_THRESHOLD, ZOOM_IN, SELECT, SELECT_POLYGON, SELECT_LASSO, SELECT_ELLIPSE, NONE, ACQUIRE = SET_THRESHOLD, DRAG = SET_THRESHOLD, SingleMode = SET_THRESHOLD };

        /// <summary>
        /// Enum for fluid status
        /// </summary>
        private enum FluidStatus
        {
            /// <summary>
            /// OK is the first member, so it is the value 0 and the default of a new FluidStatus.
            /// </summary>
            OK,
            BottleAccessDoorAbort,
            FluidLevelsStabilityAbort,
            CarrierLevelCritical,
            WasteLevelCritical
        }

        /// <summary>
        /// Information map for each file and the columns in it that will be used for the input batch analysis
        /// file. The integer values here are column index values.
        /// </summary>
        private enum BatchAnalysisFileColumns 
        {
            /// <summary>
            /// The values are column positions, FileName 0 through OutputImageFileName 5, so
            /// reordering members changes which column each one reads.
            /// </summary>
            FileName,
            ImageWidth,
            ImageHeight,
            ImageResolution,
            WellsToProcess,
            OutputImageFileName
        };

        /// <summary>
        /// Shared function for the thread creation.
        /// </summary>
        /// <param name="UserInputMessage">Message to be displayed on the ui.</param>
        /// <param name="MessageInputType">Message type - input/notification.</param>
        /// <param name="UserInputHandled">True once the user input has been accepted.</param>
        private void GetUserInput(string UserInputMessage, int MessageInputType, bool UserInputHandled)
        {
            // Type 2 shows an OK-only notice: the text box and Cancel are hidden and OK is
            // centred. After the notice closes it reports back through SetUserNotification and
            // returns without looping.
            if (MessageInputType == 2)//Message Type - User Notification
            {
                UserInput userInput = new UserInput();
                userInput.Text = "User Notification";
                userInput.LabelUserInput.Text = UserInputMessage;
                userInput.TextBoxUserInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                userInput.TextBoxUserInput.Visible = false;
                userInput.CancelButton.Visible = false;
                userInput.CenterOKButtonHorizontally();
                userInput.ShowDialog(this);
                TheQLabSoftwareUI.SetUserNotification();
                return;
            }

            // A fresh dialog is built on every pass. Being a do-while, it shows at least once even
            // if UserInputHandled arrives true. The flag is a value parameter, so setting it only
            // ends this loop and is not seen by the caller.
            do //Message types - User Input, DateTime, Username, Password
            {
                UserInput userInput = new UserInput();
                userInput.LabelUserInput.TextAlign = ContentAlignment.TopLeft;
                userInput.LabelUserInput.Text = UserInputMessage; //     User input label
                // Type 0 is prefilled with the numeric default, type 1 with the string default,
                // and other types start empty.
                switch (MessageInputType)
                {
                    case 0://Message Type - User Input 
                        userInput.TextBoxUserInput.Text = this.TheQLabSoftwareUI.GetDefaultValue().ToString();
                        break;
                    case 1://Message Type - System Clock
                        userInput.TextBoxUserInput.Text = this.TheQLabSoftwareUI.GetDefaultStringValue();
                        break;
                    default:
                        break;
                }
                // Cancel or any other non-OK close leaves UserInputHandled unchanged, so the loop
                // shows the dialog again.
                if (userInput.ShowDialog(this) == DialogResult.OK)
                {
                    switch (MessageInputType)
                    {
                        case 0://Message Type - User Input 
                            double stringOutput;
                            // Text that does not parse as a double leaves the flag unchanged, and
                            // continue jumps to the loop condition, so the dialog reopens. Inside
                            // the switch, break only leaves the switch.
                            if (false == double.TryParse(userInput.TextBoxUserInput.Text, out stringOutput))
                            {
                                continue;
                            }
                             this.TheQLabSoftwareUI.SetUserInput(stringOutput);
                            UserInputHandled = true;
                            break;
                        case 1://Message Type - System Clock
                            // Type 1 text is passed on as entered, without validation.
                            this.TheQLabSoftwareUI.SetUserStringInput(userInput.TextBoxUserInput.Text);
                            UserInputHandled = true;
                            break;
                        default:
                            break;
                    }
                }
            } while (false == UserInputHandled);
        }
    }
}
