using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZedGraph;
using System.Linq;
using System.Drawing.Imaging;

namespace ZenraBex
{
    /// <summary>
    /// Main Form class of the application. 
    /// </summary>
    public partial class MainForm : Form, ZenraBex.AmbientContext.IAmbientContext
    {
        /// <summary>
        /// Fallbacks used when the width, height or resolution field does not parse.
        /// </summary>
        private const int c_DefaultImageWidth = 653;
        private const int c_DefaultImageHeight = 260;
        private const float c_DefaultImageResolution = 96F;
        /// <summary>
        /// Defined the MainForm class instance
        /// </summary>
        public static MainForm QSMainForm;
        /// <summary>
        /// Define the Analyze Charts Form
        /// </summary>
        public QSAnalyzeCharts QSAnalyzeChartsForm1;
        /// <summary>
        /// Define the AnalyzeTableCtrl
        /// </summary>
        public QSAnalyzeTableCtrl QSAnalyzeTableCtrl1;
        /// <summary>
        /// Setup list which defines all the properties of the assay
        /// </summary>
        public System.Collections.ArrayList SetupList;
        /// <summary>
        /// Define the Data array of which contains data to be analyzed
        /// </summary>
        public ushort[] Data;
        /// <summary>
        /// Indicates if multiple wells are being selected.
        /// </summary>
        public bool SelectMultipleWells;

        /// <summary>
        /// Private method which gets called to process the batch analysis
        /// </summary>
        /// <param name="analysisType">Defines the type of analysis - Amplitude2D / CopyNumber</param>
        /// <param name="batchAnalysisFileName">Name of the file which contains the assay setup information</param>
        /// <param name="writer">Text file writer which stores the results of batch processing</param>
        private void DoBatchAnalysis(AnalysisTypes analysisType, string batchAnalysisFileName, StreamWriter writer)
        {
            // Each line of the batch file is one project. The fields are: 0 project file, 1 width,
            // 2 height, 3 resolution, 4 wells, 5 output names. Fields 4 and 5 may hold comma lists
            // inside quotes.
            int processedFiles = 0;
            int totalErrors = 0;
            int totalImageFilesCreated = 0;

            if (analysisType == AnalysisTypes.Amplitude2D)
            {
                writer.WriteLine(string.Format("{0} - Start 2D Amplitude processing", DateTime.Now.ToString()));
            }
            else
            {
                writer.WriteLine(string.Format("{0} - Start Copy Number processing", DateTime.Now.ToString()));
            }
            writer.WriteLine();
            writer.Flush();

            List<string> batchAssayConfigList = new List<string>();
            using (FileStream fs = new FileStream(batchAnalysisFileName, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    while (!sr.EndOfStream)
                    {
                        // The line is added before the end check, so a last line without a
                        // trailing newline is still read.
                        batchAssayConfigList.Add(sr.ReadLine());
                        if (sr.EndOfStream)
                        {
                            break;
                        }
                    }
                }
            }

            string assayConfigFileName = string.Empty;

            // One try wraps the whole loop. An exception outside the per-project helpers ends the
            // batch and skips the summary lines. The helpers catch their own errors, so a failed
            // chart or image does not stop the batch.
            try
            {
                FontSpec fontSpec = new FontSpec("Trebuchet MS", 26, Color.Black, true, false, false);
                
                Font titleFont = new Font("Trebuchet MS", 20, FontStyle.Bold, GraphicsUnit.Point, 0);
                Font font = new Font("Trebuchet MS", 15, FontStyle.Bold, GraphicsUnit.Point, 0);

                int maxFontSize = 10;
                float autoSize = 61F;

                // Splits only on commas outside double quotes: a comma counts when an even number
                // of quotes follows it to the end of the line. For example,
                // "a.qlp",800,300,96,"A01,B02","x.png,y.png" gives six fields, with the quotes
                // still in place.
                string splitPattern = @",(?=(?:[^\""]*\""[^\""]*\"")*[^\""]*$)";

                foreach (string item in batchAssayConfigList)
                {
                    // Counts every line, including skipped lines and missing projects.
                    processedFiles++;
                    string[] assayConfigDetails = Regex.Split(item, splitPattern);
                    // Lines with fewer than two fields are skipped but still counted as processed.
                    // Lines that get further read fields 1 to 5 below.
                    if (assayConfigDetails.Count() < 2)
                    {
                        continue;
                    }

                    if (assayConfigDetails.Length < 6)
                    {
                        string[] padded = Enumerable.Repeat(string.Empty, 6).ToArray();
                        assayConfigDetails.CopyTo(padded, 0);
                        assayConfigDetails = padded;
                    }

                    assayConfigFileName = assayConfigDetails[0].Replace("\"", "");
                    if (File.Exists(assayConfigFileName) == false)
                    {
                        totalErrors++;
                        writer.WriteLine(string.Format("File not found - {0}", assayConfigFileName));
                        writer.Flush();
                        continue;
                    }

                    if (OpenPlateProject(assayConfigFileName, true, false, true, true, false))
                    {
                        SetPlateSaveGUI();
                        // Pumps pending window messages so the form reflects the project just
                        // opened before AnalyzeButton.Enabled is read.
                        Application.DoEvents();

                        // A project whose analysis cannot start is passed over without adding to
                        // the error total.
                        if (AnalyzeButton.Enabled)
                        {
                            AnalyzeButton.PerformClick();
                            
                            QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Visible = true;
                            switch (analysisType)
                            {
                                case AnalysisTypes.Amplitude2D:
                                    DoBatchAnalysisAmplitude2D(assayConfigFileName, 
                                        assayConfigDetails[4], //WellsToProcess, 
                                        assayConfigDetails[5], //ImageOutputFileNames, 
                                        assayConfigDetails[1], // ImageWidth, 
                                        assayConfigDetails[2], //ImageHeight, 
                                        assayConfigDetails[3], ////ImageResolution
                                        fontSpec, writer, ref totalImageFilesCreated, ref totalErrors);    
                                    break;

                                case AnalysisTypes.CopyNumber:
                                    DoBatchAnalysisCopyNumber(assayConfigFileName,
                                        assayConfigDetails[4], //WellsToProcess, 
                                        assayConfigDetails[5], //ImageOutputFileNames, 
                                        assayConfigDetails[1], // ImageWidth, 
                                        assayConfigDetails[2], //ImageHeight, 
                                        assayConfigDetails[3], //ImageResolution
                                        titleFont, font, maxFontSize, autoSize, writer, ref totalImageFilesCreated, ref totalErrors);                                    
                                    break;
                            }
                        }
                    }

                    // Runs for every project file that exists, whether or not it opened or
                    // analysed.
                    SetupButton.PerformClick();
                }

                writer.WriteLine(string.Format("Total files processed - {0}", processedFiles));
                writer.WriteLine(string.Format("Total errors - {0}", totalErrors));
                writer.WriteLine(string.Format("Total number of image files created - {0}", totalImageFilesCreated));

                if (analysisType == AnalysisTypes.Amplitude2D)
                {
                    writer.WriteLine(string.Format("{0} - End 2D Amplitude processing", DateTime.Now.ToString()));
                }
                else
                {
                    writer.WriteLine(string.Format("{0} - End Copy Number processing", DateTime.Now.ToString()));
                }
                writer.WriteLine();
                writer.Flush();
            }
            catch (Exception ex)
            {
                totalErrors++;
                if (writer != null)
                {
                    if (!string.IsNullOrEmpty(assayConfigFileName))
                    {
                        writer.WriteLine("Error processing - {0}. {1}", assayConfigFileName, ex.Message);
                    }
                    else
                    {
                        writer.WriteLine("Error - {0}", ex.Message);
                    }
                    writer.Flush();
                }
            }
        }

        /// <summary>
        /// Private method to carry out 2D Amplitude analysis in the batch mode.  
        /// </summary>
        /// <param name="assayConfigFileName">Name of the assay config file</param>
        /// <param name="wellsToProcess">Wells to be processed as comma separated values</param>
        /// <param name="outputFileNames">File names as comma separated values in which the results will be saved</param>
        /// <param name="imageWidth">Image width as a string</param>
        /// <param name="imageHeight">Image height as a string</param>
        /// <param name="imageResolution">Image resolution as a string</param>
        /// <param name="fontSpec">Font specification to be used in creating the image</param>
        /// <param name="writer">Writer object to be used to store the details of failure messages if any</param>
        /// <param name="totalImageFilesCreated">Ref variable to store the count of image files that are successfully created</param>
        /// <param name="totalErrors">Ref variable to store the count of number of files processed in error</param>
        private void DoBatchAnalysisAmplitude2D(string assayConfigFileName, string wellsToProcess, string outputFileNames, string imageWidth, string imageHeight, string imageResolution, 
            FontSpec fontSpec, StreamWriter writer, ref int totalImageFilesCreated, ref int totalErrors)
        {
            string outputFileName = null;

            try
            {
                string[] delimiter = new string[] { "," };
                int imgWidth = 0;
                int imgHeight = 0;
                float imgResolution = 0.0f;
                string[] wellToProcess;
                string[] outputFileNameCollection;
                imageWidth = imageWidth.Replace("\"", "");
                imageHeight = imageHeight.Replace("\"", "");
                imageResolution = imageResolution.Replace("\"", "");

                // Any value that fails to parse, including an empty field, falls back to 653 x 260
                // at 96. Parsing follows the current culture, so the decimal separator for
                // resolution depends on it.
                if (!int.TryParse(imageWidth, out imgWidth))
                {
                    imgWidth = c_DefaultImageWidth;
                }

                if (!int.TryParse(imageHeight, out imgHeight))
                {
                    imgHeight = c_DefaultImageHeight;
                }

                if (!float.TryParse(imageResolution, out imgResolution))
                {
                    imgResolution = c_DefaultImageResolution;
                }

                // The split happens before quotes are removed, so the field's quotes land on the
                // first and last entries and are stripped per entry. Empty entries are dropped
                // before output names are paired with wells by position.
                wellToProcess = wellsToProcess.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                outputFileNameCollection = outputFileNames.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                // No wells means no images and no error.
                if (wellToProcess.Count() == 0)
                {
                    return;
                }

                for (int wtp = 0; wtp < wellToProcess.Count(); wtp++)
                {
                    wellToProcess[wtp] = wellToProcess[wtp].Replace("\"", "").Trim();
                }

                for (int fn = 0; fn < outputFileNameCollection.Count(); fn++)
                {
                    outputFileNameCollection[fn] = outputFileNameCollection[fn].Replace("\"", "").Trim();
                }

                QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBorderlessButtonChartFAMOptions.Checked = true;
                QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked = true;

                int intWellNumber;
                Point point;
                 for (int w = 0; w < wellToProcess.Count(); w++)
                {
                    intWellNumber = Well.ConvertToInt(wellToProcess[w]);
                    point = Well.ConvertToRowColumn(intWellNumber);
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.selectWell(point.Y, point.X);         
                    // The flag is false for the first selectWell call and true for every later
                    // one. It is cleared again before the per-well selections below.
                    this.SelectMultipleWells = true;
                }

                this.SelectMultipleWells = false;
                // If the chart type cannot be set, no images are saved and no error is counted.
                if (!QSMainForm.QSAnalyzeChartsForm1.SetChartType(AnalysisTypes.Amplitude2D))
                {
                    return;
                }

                // Auto scale is on while every listed well is selected and SetChartType runs. It
                // is switched off before the per-well images are rendered.
                QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked = false;

                for (int w = 0; w < wellToProcess.Count(); w++)
                {
                    // With fewer names than wells, or an empty name, a default is used. For
                    // example, project run1.qlp and well A01 give run1_A01_2DAmplitude.png. It has
                    // no directory, so it is saved relative to the working directory. Names beyond
                    // the number of wells are ignored.
                    if (outputFileNameCollection.Count() < w + 1 || string.IsNullOrEmpty(outputFileNameCollection[w]))
                    {
                        outputFileName = Path.GetFileNameWithoutExtension(assayConfigFileName) + "_" + wellToProcess[w] + "_2DAmplitude.png";
                    }
                    else
                    {
                        outputFileName = outputFileNameCollection[w];
                    }

                    // Selecting one well here, with the flag false, gives each image a single
                    // well.
                    intWellNumber = Well.ConvertToInt(wellToProcess[w]);
                    point = Well.ConvertToRowColumn(intWellNumber);
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.selectWell(point.Y, point.X);
                   
                    using (Image image = QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.GetImage(imgWidth, imgHeight, imgResolution, fontSpec))
                    {
                        SaveImage(image, outputFileName, ref totalImageFilesCreated, writer);
                    }
                }
            }
            catch (Exception ex)
            {
                // Counts one error per project, not per well. Wells after the failing one get no
                // image. Save failures inside SaveImage are only logged and are not counted here.
                totalErrors++;
                if (writer != null)
                {
                    if (!string.IsNullOrEmpty(outputFileName))
                    {
                        writer.WriteLine("Error processing file {0}. Image file name - {1}. Error - {2}", assayConfigFileName, outputFileName, ex.Message);
                    }
                    else
                    {
                        writer.WriteLine("Error processing file {0}. Error - {1}", assayConfigFileName, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Private method to carry out Copy Number analysis in the batch mode.
        /// </summary>
        /// <param name="assayConfigFileName">Name of the assay config file</param>
        /// <param name="wellsToProcess">Wells to be processed as comma separated values</param>
        /// <param name="outputFileNames">File names as comma separated values in which the results will be saved</param>
        /// <param name="imageWidth">Image width as a string</param>
        /// <param name="imageHeight">Image height as a string</param>
        /// <param name="imageResolution">Image resolution as a string</param>
        /// <param name="titleFont"> Font specification to be used to display the titles </param>
        /// <param name="font">Font specification to be used to display labels</param>
        /// <param name="maxFontSize">Max font size if auto scaling is used </param>
        /// <param name="autoSize">Max auto size to scale (0 to 100) if auto scaling is used </param>
        /// <param name="writer">Writer object to be used to store the details of failure messages if any</param>
        /// <param name="totalImageFilesCreated">Ref variable to store the count of image files that are successfully created</param>
        /// <param name="totalErrors">Ref variable to store the count of number of files processed in error</param>
        private void DoBatchAnalysisCopyNumber(string assayConfigFileName, string wellsToProcess, string outputFileNames, string imageWidth, string imageHeight, string imageResolution, 
            Font titleFont, Font font, int maxFontSize, float autoSize, StreamWriter writer, ref int totalImageFilesCreated, ref int totalErrors)
        {
            try
            {
                string[] delimiter = new string[] { "," };
                int imgWidth = 0;
                int imgHeight = 0;
                float imgResolution = 0.0f;
                string[] wellToProcess;
                imageWidth = imageWidth.Replace("\"", "");
                imageHeight = imageHeight.Replace("\"", "");
                imageResolution = imageResolution.Replace("\"", "");
                
                if (!int.TryParse(imageWidth, out imgWidth))
                {
                    imgWidth = c_DefaultImageWidth;
                }

                if (!int.TryParse(imageHeight, out imgHeight))
                {
                    imgHeight = c_DefaultImageHeight;
                }

                if (!float.TryParse(imageResolution, out imgResolution))
                {
                    imgResolution = c_DefaultImageResolution;
                }

                wellToProcess = wellsToProcess.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                if (wellToProcess.Count() == 0)
                {
                    return;
                }

                for (int wtp = 0; wtp < wellToProcess.Count(); wtp++)
                {
                    wellToProcess[wtp] = wellToProcess[wtp].Replace("\"", "").Trim();
                }

                // Copy number produces one image for all wells. The whole field is a single file
                // name and is not split on commas. The default for run1.qlp is
                // run1_CopyNumber.png, relative to the working directory.
                if (string.IsNullOrEmpty(outputFileNames))
                {
                    outputFileNames = Path.GetFileNameWithoutExtension(assayConfigFileName) + "_CopyNumber.png";
                }
                else
                {
                    outputFileNames = outputFileNames.Replace("\"", "").Trim();
                }

                int intWellNumber;
                Point point;
                for (int w = 0; w < wellToProcess.Count(); w++)
                {
                    intWellNumber = Well.ConvertToInt(wellToProcess[w]);
                    point = Well.ConvertToRowColumn(intWellNumber);
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.selectWell(point.Y, point.X);
                    this.SelectMultipleWells = true;
                }

                this.SelectMultipleWells = false;
                QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Visible = true;

                if (!QSMainForm.QSAnalyzeChartsForm1.SetChartType(AnalysisTypes.CopyNumber))
                {
                    return;
                }
            
                using (Bitmap image = QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.GetImage(imgWidth, imgHeight, imgResolution, titleFont, font, maxFontSize, autoSize))
                {
                    SaveImage(image, outputFileNames, ref totalImageFilesCreated, writer);
                }
            }
            catch (Exception ex)
            {
                totalErrors++;
                if (writer != null)
                {
                    if (!string.IsNullOrEmpty(outputFileNames))
                    {
                        writer.WriteLine("Error processing file {0}. Image file name - {1}. Error - {2}", assayConfigFileName, outputFileNames, ex.Message);
                    }
                    else
                    {
                        writer.WriteLine("Error processing file {0}. Error - {1}", assayConfigFileName, ex.Message);
                    }
                }
            }
            finally
            {
                // Clears the flag even when an exception interrupts well selection.
                SelectMultipleWells = false;
            }
        }

        /// <summary>
        /// Private method which saves the particular image to the disk at the specified location and filename
        /// </summary>
        /// <param name="bitmap">Bitmap object defining the image</param>
        /// <param name="outputFileName">Absolute File name in which to save the image - the image format follows the file extension, Png by default</param>
        /// <param name="totalImageFilesCreated">Count of image files that are successfully created</param>
        /// <param name="writer">Writer object to be used to store the details of failure messages if any</param>
        private void SaveImage(Image bitmap, string outputFileName, ref int totalImageFilesCreated, StreamWriter writer)
        {
            FileAttributes attributes;
            if (File.Exists(outputFileName))
            {
                attributes = File.GetAttributes(outputFileName);
                // File.Delete throws on a read-only file, so that attribute is cleared before
                // deleting.
                if (attributes.HasFlag(FileAttributes.ReadOnly))
                {
                    File.SetAttributes(outputFileName, attributes & ~FileAttributes.ReadOnly);
                }

                if (attributes.HasFlag(FileAttributes.Hidden))
                {
                    File.SetAttributes(outputFileName, attributes & ~FileAttributes.Hidden & ~FileAttributes.ReadOnly);
                }

                try
                {
                    File.Delete(outputFileName);
                }
                catch (Exception ex)
                {
                    if (writer != null)
                    {
                        writer.WriteLine(string.Format("Error deleting file - {0}. {1}", outputFileName, ex.Message));
                    }
                    
                    // If the old file cannot be deleted, nothing is saved and the image total is
                    // unchanged.
                    return;
                }
            }

            string directoryName = Path.GetDirectoryName(outputFileName);
            try
            {
                // A bare file name has no directory part, so nothing is created and the save
                // resolves against the working directory.
                if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged. The save below is still attempted and logs its
                // own error.
                if (writer != null)
                {
                    writer.WriteLine(string.Format("Error creating directory - {0}. {1}", directoryName, ex.Message));
                }
            }
            
            ImageFormat imageFormat = GetImageFormat(outputFileName);
            try
            {
                bitmap.Save(outputFileName, imageFormat);
            }
            catch (Exception ex)
            {
                if (writer != null)
                {
                    writer.WriteLine(string.Format("Error saving file - {0}. {1}", outputFileName, ex.Message));
                }
            }

            // Save errors are caught above, and any older file was deleted first, so the file
            // existing here means this call wrote it. This is what the image total counts.
            if (File.Exists(outputFileName))
            { 
                totalImageFilesCreated++;
            }
        }

        /// <summary>
        /// Retrieves the Image format based on the image types supported. 
        /// </summary>
        /// <param name="fileName">File name to identify the type of image format</param>
        private ImageFormat GetImageFormat(string fileName)
        {
            ImageFormat imageFormat = ImageFormat.Png;
            string fileExtension = Path.GetExtension(fileName);
            // The match ignores case, and any unknown extension falls back to PNG.
            switch (fileExtension.ToLowerInvariant())
            {
                case ".bmp":
                    imageFormat = ImageFormat.Bmp;
                    break;
                case ".gif":
                    imageFormat = ImageFormat.Gif;
                    break;
                case ".jpg":
                case ".jpeg":
                    imageFormat = ImageFormat.Jpeg;
                    break;
                case ".png":
                    imageFormat = ImageFormat.Png;
                    break;
                case ".tif":
                case ".tiff":
                    imageFormat = ImageFormat.Tiff;
                    break;
            }

            return imageFormat;
        }

        /// <summary>
        /// Event handler to take care of the generation of Gene Expression Data files. 
        /// </summary>
        /// <param name="sender">Event Handler object</param>
        /// <param name="e">Event Arguments</param>
        private void borderlessButtonGenExData_Click(object sender, EventArgs e)
        {
            //Show file save dialog, export and create a CSV file.
            try
            {
                // Nothing is exported when the project file name is empty.
                if (PlateProjectFilename == "")
                {
                    return;
                }

                DialogResult result;

                string strReportPath = Path.GetDirectoryName(this.PlateProjectFilename) + "\\";
                string fileName = Path.GetFileNameWithoutExtension(this.PlateProjectFilename);
                // Despite the name, this is the suggested CSV file path. For example,
                // runs\plate1.qlp gives runs\plate1_GeneExpData.csv.
                string csvDirectory = Path.Combine(strReportPath, string.Format("{0}_GeneExpData.csv", fileName));
                // A suggested path over 255 characters is refused before the dialog is shown.
                if (csvDirectory.Length > 255)
                {
                    MessageBox.Show(this, "File name is too long.", "Gene Expression Export");
                    return;
                }
                else
                {
                    var save = new SaveFileDialog();
                    save.Title = "Export Gene Expression Data";
                    save.InitialDirectory = strReportPath;
                    save.FileName = csvDirectory;
                    save.DefaultExt = ".csv";
                    save.Filter = "Text CSV Files|*.csv";
                    result = save.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        csvDirectory = save.FileName;
                        // The project's base name is passed, not the name chosen in the dialog. A
                        // false result is reported as a possibly open file. Exceptions reach the
                        // general message below.
                        if (GeneExpressionExport.ExportGeneExpressionFile(csvDirectory, fileName, this.SetupList))
                        {
                            MessageBox.Show(this, "File exported successfully.", "Gene Expression Export");
                        }
                        else
                        {
                            MessageBox.Show(this, "Export failed. Check if file is already open.", "Gene Expression Export");
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show(this, "Export failed.");
            }
        }

        /// <summary>
        /// Disposes the objects before closing
        /// </summary>
        /// <param name="disposing">Boolean indicating the disposal of objects</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Setup button.
        /// </summary>
        public BorderlessButton SetupButton;
        private BorderlessButton AnalyzeButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        #endregion
    }
}
