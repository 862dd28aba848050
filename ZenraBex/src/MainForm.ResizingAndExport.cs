/*
 * Adjusts the main form's fonts and child control sizes to screen DPI and to window resizing, and
 * exports plate data as per-well amplitude CSV files or as a QLP copy of the plate.
 * SetAppropriateFonts rescales a fixed set of labels and plate buttons by the ratio of the default
 * image resolution to the screen DPI. AdjustTextSizeForAllControls walks a container's control
 * tree and rescales text-bearing controls by the shared scaleRatioY. MainForm_ResizeBegin and
 * MainForm_ResizeEnd work as a pair: the begin handler saves QSMainFormSize and hides popup
 * control panels, and the end handler compares the new size with it to decide whether the controls
 * of the current mode need a new layout. ExportAmplitudeData looks up PeakDataSet,
 * EventGatingFlagsSet and EventClusterCallsSet by well index and writes one sorted file per well,
 * either from the selected wells with dialogs or from SetupList without them.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Security;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using System.Linq;
using WelnoRel;
using QLShared;
using ZenraBex.AmbientContext;

using Ookii.Dialogs;

namespace ZenraBex
{
	public partial class MainForm : Form, IAmbientContext
	{

        #region Methods to Resize Controls when the Main form is resized
        /// <summary>
        /// This method sets the appropriate fonts for each control on the main form.
        /// </summary>
        public void SetAppropriateFonts()
        {
            SizeF factorFonts = new SizeF(1, 1);
            float pFontsFactor = 1;
            bool fontsChangeApplied = false;
            // The form's Graphics supplies the screen DPI; at the default resolution no font is
            // changed and the factor stays 1.
            Graphics g = this.CreateGraphics();
            if (g != null)
            {
                if (g.DpiX != c_DefaultImageResolution || g.DpiY != c_DefaultImageResolution)
                {
                    factorFonts = new SizeF(c_DefaultImageResolution / g.DpiX, c_DefaultImageResolution / g.DpiY);
                    // Only the vertical DPI ratio becomes the font factor. For example, a default
                    // resolution of 96 on a screen at 120 DPI gives 96 / 120 = 0.8, so each listed
                    // font is scaled by 0.8.
                    pFontsFactor = c_DefaultImageResolution / g.DpiY;
                    fontsChangeApplied = true;
                }
            }
            // The graphics object is needed only for the DPI readings, so it is released before
            // any font is replaced.
            g.Dispose();
            if (fontsChangeApplied)
            {
                // Each control below gets a new Font that SetFont builds from the factor and the
                // control's current font. Every step is guarded by the same flag, so at the
                // default DPI nothing changes.
                richTextBoxPlateProjectName.Font = SetFont(pFontsFactor, richTextBoxPlateProjectName.Font);
            }
            if (fontsChangeApplied)
            {
                this.QSAnalyzeTableCtrl1.labelPlateName.Font = SetFont(pFontsFactor, this.QSAnalyzeTableCtrl1.labelPlateName.Font);
            }
            if (fontsChangeApplied)
            {
                this.QSRunChartCtrl1.labelChartName.Font = SetFont(pFontsFactor, this.QSRunChartCtrl1.labelChartName.Font);
            }
            if (fontsChangeApplied)
            {
                this.QSRunTableCtrl1.labelTableName.Font = SetFont(pFontsFactor, this.QSRunTableCtrl1.labelTableName.Font);
            }
            if (fontsChangeApplied)
            {
                // The plate control's select-all buttons A through H and 01 through 12 are
                // rescaled one by one with the same factor.
                this.qsPlateCtrl1.buttonPlateSelectAllA.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAllA.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAllB.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAllB.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAllC.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAllC.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAllD.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAllD.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAllE.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAllE.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAllF.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAllF.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAllG.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAllG.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAllH.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAllH.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll01.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll01.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll02.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll02.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll03.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll03.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll04.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll04.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll05.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll05.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll06.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll06.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll07.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll07.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll08.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll08.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll09.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll09.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll10.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll10.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll11.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll11.Font);
            }
            if (fontsChangeApplied)
            {
                this.qsPlateCtrl1.buttonPlateSelectAll12.Font = SetFont(pFontsFactor, this.qsPlateCtrl1.buttonPlateSelectAll12.Font);
            }
        }

        /// <summary>
        /// Calculated and applies appropriate font given a graphics device, min and max font size,
        /// size of the text's layout, and the string to fit.
        /// 
        /// Resource: http://stackoverflow.com/questions/2374508/calculate-font-size-on-the-fly
        /// </summary>
        /// <param name="g">The device context.</param>
        /// <param name="minFontSize">Minimum size of the font</param>
        /// <param name="maxFontSize">Maximum size of the font</param>
        /// <param name="layoutSize">The size of the control to which the font should fit within.</param>
        /// <param name="s">The string.</param>
        /// <param name="f">The previous font being used.</param>        
        /// <param name="extent">The exact width/height of string (extent.Width,extent.Height)</param>
        /// <returns>A new font with the appropriate size.</returns>
        public static Font AppropriateFont(Graphics g, float minFontSize, float maxFontSize, Size layoutSize, string s, Font f, out SizeF extent)
        {

            // Equal bounds force the font to that fixed size before it is measured, and the check
            // below then returns it with no fitting.
            if (maxFontSize == minFontSize)
            {
                f = new Font(f.FontFamily, minFontSize, f.Style);
            }

            extent = g.MeasureString(s, f);

            // With max at or below min no fitting is done. When max is below min, the caller's
            // font comes back at its own size, with extent measured on that font.
            if (maxFontSize <= minFontSize)
            {
                return f;
            }

            // The scale is the smaller of the height and width ratios, so the text fits in both
            // directions. For example, a 100x20 layout and a 200x10 extent give hRatio 2 and
            // wRatio 0.5, so a 12 pt font becomes 6 pt before clamping.
            float hRatio = ((float)layoutSize.Height) / (extent.Height);
            float wRatio = ((float)layoutSize.Width) / extent.Width;
            float ratio = (hRatio < wRatio) ? hRatio : wRatio;

            float newSize = f.Size * ratio;

            // The scaled size is clamped to the range from minFontSize to maxFontSize. For
            // example, 6 pt with a minimum of 8 becomes 8, so the text can still overflow the
            // layout.
            if (newSize < minFontSize)
            {
                newSize = minFontSize;
            }

            else if (newSize > maxFontSize)
            {
                newSize = maxFontSize;
            }
            f = new Font(f.FontFamily, newSize, f.Style);

            // extent is measured again, so the caller receives the size of the string in the
            // returned font rather than in the previous one.
            extent = g.MeasureString(s, f);
            return f;
        }
        #endregion

        private void checkBoxRowOrderedPlateSelection_CheckedChanged(object sender, EventArgs e)
        {
            DialogResult ret = DialogResult.Yes;
            // The selection is dropped only when more than one well is selected. Each well is
            // deselected and marked dirty, the list is emptied and the project is saved, so a
            // multi-well selection made under the old ordering does not carry over.
            if (ret == DialogResult.Yes && qsPlateCtrl1.selectedPlateWellList.Count > 1)  // handle the case, where check box is changed after multiple selection
            {
                for (int i = 0; i < qsPlateCtrl1.selectedPlateWellList.Count; i++)
                {
                    qsPlateCtrl1.selectedPlateWellList[i].deselect();
                    qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
                }
                qsPlateCtrl1.selectedPlateWellList.Clear();
                SavePlateProject(PlateProjectFilename);
            }
            // The new ordering is stored only after any existing selection has been cleared and
            // saved.
            RowBasedPlateSelection = checkBoxRowOrderedPlateSelection.Checked;
        }

        private void SetRunAcquisitionOrder(bool ColumnBasedAcquisitionOrder = false)
        {
            // The flag is inverted: column-based acquisition means the row-based run flag is
            // false. With no argument (a new plate) the order returns to row based, the start value.
            RowBasedInstrumentRun = !ColumnBasedAcquisitionOrder;
        }

        private void SetPlateHolderId(byte plateHolderId)
        {
            PlateHolderId = plateHolderId;
        }

        private void borderlessButtonExportAmplitudeData_Click(object sender, System.EventArgs e)
        {
            // Passing no directory starts the interactive export: a save check, a folder dialog
            // and only the selected wells.
            ExportAmplitudeData();
        }

        private void borderlessButtonExportQLP_Click(object sender, EventArgs e)
        {
            // Exporting a QLP requires an open project, enabled 21 CFR 11 functionality and a user
            // allowed to export. Any check that fails returns silently, with no message.
            if (PlateProjectFilename == "")
            {
                return;
            }
            if (!QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                return;
            }
            if (!m_p21CFR11FunctionalityMgr.CanUserExportQLP())
            {
                return;
            }
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Title = "Export QLP File";

            if (PlateProjectFilename == "")
            {
                if (UseInitialDirectory || (Directory.GetCurrentDirectory() == QLTDefaultExtension))
                {
                    saveFileDlg.InitialDirectory = DrariRelDataDirectory;
                }
            }
            else
            {
                saveFileDlg.InitialDirectory = Path.GetDirectoryName(PlateProjectFilename);
            }

            // Default file name
            saveFileDlg.FileName = string.Empty;
            saveFileDlg.FilterIndex = 1;
            saveFileDlg.RestoreDirectory = false;
            saveFileDlg.Filter = ZenraBexQLPFilter_Non21CFR11;
            saveFileDlg.DefaultExt = QLPDefaultExtension_Non21CFR11;
            // The suggested file name is the project's file name without its extension, followed
            // by the QLP extension.
            if (PlateProjectFilename != "")
            {
                saveFileDlg.FileName = Path.GetFileNameWithoutExtension(PlateProjectFilename) + QLPDefaultExtension_Non21CFR11;
            }

            // Process save file dialog box results
            if (saveFileDlg.ShowDialog(this) == DialogResult.OK)
            {
                bool plateChanged = false;
                // PlateChanged also reports through its out argument, so plateChanged ends up true
                // if either the return value or the out value is true.
                if (qsPlateCtrl1.PlateChanged(out plateChanged))
                {
                    plateChanged = true;
                }
                // The dirty state was captured before this save so that it can be restored
                // afterwards.
                SavePlate(saveFileDlg.FileName, false, true, false);
                if (plateChanged)     // For export QLP, we don't want to save project, so we set plate flag back to dirty.
                {
                    qsPlateCtrl1.SetPlateDirtyFlag(true);
                }

            }

        }

        /// <summary>
        /// An empty OutputDirectory selects interactive export: the user is asked to save, picks a
        /// folder, and only the selected wells are written. A non-empty one runs with no dialogs
        /// over every well in SetupList and writes into that directory.
        /// </summary>
        private void ExportAmplitudeData(string OutputDirectory = "")
        {
            DialogResult rslt;
            DialogResult windowRslt;

            if (PlateProjectFilename == "")
                return;

            if (OutputDirectory == "")
            {
                // Cancel at the save check returns to the options screen and re-enables its panel
                // instead of exporting.
                rslt = SaveCurrentPlateInfoCheck(false);
                if (rslt == DialogResult.Cancel)
                {
                    borderlessButtonOptions_Click(null, null);
                    panelMainOptions.Enabled = true;
                    return;
                }
                // ShowGUI is not local to this method, so the mode chosen here stays set on the
                // form after the export returns.
                ShowGUI = true;
            }
            else
            {
                ShowGUI = false;
            }
            
            string initialPath = Path.GetDirectoryName(PlateProjectFilename) + "\\";
            string exportDir = OutputDirectory;

            VistaFolderBrowserDialog vistaFolderBrowserDialog1 = null;
            if (ShowGUI)
            {
                // An interactive export with no wells selected stops here with a message and
                // writes nothing.
                if (qsPlateCtrl1.selectedPlateWellList.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(this, "Please select the wells you wish to export", "Export Amplitude Data");
                    return;
                }
                vistaFolderBrowserDialog1 = new VistaFolderBrowserDialog();
                vistaFolderBrowserDialog1.SelectedPath = initialPath;
                vistaFolderBrowserDialog1.Description = "Select Amplitude Export Folder";
                vistaFolderBrowserDialog1.UseDescriptionForTitle = true;
                windowRslt = vistaFolderBrowserDialog1.ShowDialog(this);
            }
            else
            {
                // With no GUI, the folder step counts as confirmed, and OutputDirectory is used as
                // given.
                windowRslt = DialogResult.OK;
            }


            if (windowRslt == DialogResult.OK)
            {
                int selectedWellsCount;
                if (ShowGUI)
                {
                    selectedWellsCount = qsPlateCtrl1.selectedPlateWellList.Count;
                } else
                {
                    selectedWellsCount = SetupList.Count;
                }

                QSWellInfoCtrl wCtrl = null;
                int wellIdx;
                Well well = null;
                StreamWriter ampDataFile = null;
                String amplitude0;
                String amplitude1;
                int count;
                int totalMolecules;

                if (!ShowGUI)
                {
                    exportDir = OutputDirectory;
                } else
                {
                    // The wait cursor is set only in interactive mode, just before the per-well
                    // loop.
                    Cursor.Current = Cursors.WaitCursor;
                    exportDir = vistaFolderBrowserDialog1.SelectedPath;
                }

                String amplitudeFile;
                // Each file is named project_label_Amplitude.csv. For example, a project file
                // named Plate7 (with any extension) and a well labelled A01 give
                // Plate7_A01_Amplitude.csv in exportDir.
                String filePrefix = Path.GetFileNameWithoutExtension(PlateProjectFilename);
                for (int i = 0; i < selectedWellsCount; i++)
                {
                    if (ShowGUI)
                    {
                        wCtrl = qsPlateCtrl1.selectedPlateWellList[i];
                        well = wCtrl.w;
                    } else
                    {
                        well = (Well)SetupList[i];
                    }
                    // if well has data of interest
                    wellIdx = Well.ConvertToInt(well.FixedLabel);

                    amplitudeFile = Path.Combine(exportDir, String.Format("{0}_{1}_Amplitude.csv", filePrefix, well.FixedLabel));


                    // Index 0 holds the Ch1 gate settings and index 1 the Ch2 settings, matching
                    // the file's two amplitude columns.
                    float maxWidth0 = well.MaxWidthGate[0];
                    float minWidth0 = well.MinWidthGate[0];
                    float maxWidth1 = well.MaxWidthGate[1];
                    float minWidth1 = well.MinWidthGate[1];
                    float minQuality0 = well.MinQualityGate[0];
                    float minQuality1 = well.MinQualityGate[1];

                    // wellIdx, derived from the well's fixed label, indexes the peak, gating flag
                    // and cluster call arrays alike. A well with no peak data, or with an empty
                    // peak array, gets no file.
                    if (PeakDataSet[wellIdx] != null)
                    {
                        totalMolecules = PeakDataSet[wellIdx].Length;

                        if (PeakDataSet[wellIdx] != null && totalMolecules > 0)
                        {
                            try
                            {
                                // An existing file of the same name is overwritten, not appended.
                                // How a failure to open it is handled depends on the mode, below.
                                ampDataFile = new StreamWriter(amplitudeFile, false);
                            }
                            catch
                            {
                                if (ShowGUI)
                                {
                                    String message = "Could not write well amplitude data to file '" + amplitudeFile + "'. Possibly in use";

                                    rslt = MessageBox.Show(message, "Export Amplitude Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    // With no GUI, which shows no dialogs, only this well is
                                    // skipped and the remaining wells are still exported.
                                    continue;
                                }
                                // A file that cannot be opened stops the whole interactive
                                // export, not just this well.
                                break;
                            }

                            bool ch0MarkGate = false;
                            bool ch1MarkGate = false;

                            // A channel's width gate counts as set only when its max is positive,
                            // its min is below its max and neither value is NaN. For example, min
                            // 0 with max 50 sets it, while max 0, or min 50 with max 50, does not.
                            if ((maxWidth0 > 0) && (minWidth0 < maxWidth0) && !Double.IsNaN(minWidth0) && !Double.IsNaN(maxWidth0))
                            {
                                ch0MarkGate = true;
                            }

                            if ((maxWidth1 > 0) && (minWidth1 < maxWidth1) && !Double.IsNaN(minWidth1) && !Double.IsNaN(maxWidth1))
                            {
                                ch1MarkGate = true;
                            }

                                

                            // The three per-well arrays share one event index: peak i, gating
                            // flags [channel][i] and cluster call i all describe the same event.
                            var peakDataSet = PeakDataSet[wellIdx];
                            var eventGatingFlagsSet = EventGatingFlagsSet[wellIdx];
                            var clusterCalls = EventClusterCallsSet[wellIdx];

                            // AutoFlush pushes each line to the file as soon as it is written.
                            ampDataFile.AutoFlush = true;
                            String header = "Ch1 Amplitude,Ch2 Amplitude,Cluster";
                            ampDataFile.WriteLine(header);

                            // Each entry pairs the sort amplitude with the event's original index,
                            // so the full row can be rebuilt after sorting.
                            var amplitudeIndices = new List<Tuple<float, int>>(totalMolecules);
                           
                            // The sort key is the Ch1 amplitude when channel 1 is in use,
                            // otherwise the Ch2 amplitude. An event is left out only when a
                            // channel whose width gate is set flags it. With neither assay in use
                            // the list stays empty and the file holds only the header.
                            if (well.AssayType[0] != Well.Type_NotUsed)     // Ch1, then sort Ch1, other wise, won't sort
                            {
                                for (count = 0; count < totalMolecules; count++)
                                {
                                    // A nonzero flag on a gated channel drops the event, and flags
                                    // on an ungated channel are ignored. For example, with only
                                    // Ch1 gated, an event flagged only on Ch2 is still written.
                                    if ((!ch0MarkGate || eventGatingFlagsSet[0][count] == 0) && (!ch1MarkGate || eventGatingFlagsSet[1][count] == 0))
                                    {
                                        amplitudeIndices.Add(new Tuple<float, int>(peakDataSet[count].Amplitude0, count));
                                    }
                                }        
                            }
                            else if (well.AssayType[1] != Well.Type_NotUsed) // Ch2 then sort Ch2
                            {
                                for (count = 0; count < totalMolecules; count++)
                                {
                                    if ((!ch0MarkGate || eventGatingFlagsSet[0][count] == 0) && (!ch1MarkGate || eventGatingFlagsSet[1][count] == 0))
                                    {
                                        amplitudeIndices.Add(new Tuple<float, int>(peakDataSet[count].Amplitude1, count));
                                    }
                                }

                            }

                            // Do the actual sorting of amplitudes by amplitude.
                            var sortedIndices = amplitudeIndices.OrderBy(e => e.Item1);
                            // OrderBy sorts ascending and is stable, so events with equal
                            // amplitudes keep their original order.
                            foreach (var tupleinfo in sortedIndices)
                            {
                                count = tupleinfo.Item2;

                                // A channel that is not in use leaves its column empty, so a
                                // Ch2-only row looks like ",0.5,3".
                                if (well.AssayType[0] != Well.Type_NotUsed)
                                {
                                    // The "R" round-trip format writes enough digits for the float
                                    // to parse back to the same value.
                                    amplitude0 = peakDataSet[count].Amplitude0.ToString("R");
                                }
                                else
                                {
                                    amplitude0 = "";
                                }

                                if (well.AssayType[1] != Well.Type_NotUsed)
                                {
                                    amplitude1 = peakDataSet[count].Amplitude1.ToString("R");
                                }
                                else
                                {
                                    amplitude1 = "";
                                }

                                // The cluster column is the call shifted right by 4 bits, which
                                // drops its low four bits. For example, a call of 35 (0x23) writes
                                // 2.
                                string line = amplitude0 + "," + amplitude1 + "," + (clusterCalls[count] >> 4).ToString();
                                ampDataFile.WriteLine(line);
                            }

                            // Each well's file is closed before the loop moves on to the next
                            // well's file.
                            ampDataFile.Close();
                        }
                    }
                } // for
            }
        }

        // This method receives arguments from the second instance of the app.
        public void SecondInstanceStarted(string[] args)
        {
            // A call from another thread is posted to the UI thread with BeginInvoke and returns
            // at once, so the caller does not wait for the plate to open.
            if (this.InvokeRequired)
            {
                MethodInvoker method = null;
                method = new MethodInvoker(() =>
                {
                    SecondInstanceStarted(args);
                });
                // This a request from another thread running in the context of the process, so invoke.
                this.BeginInvoke(method);
                return;
            }

            // When main activated, on top of everything.
            TopMost = true;
            TopMost = false;

            // Skip if QS is running.
            if (!(QSMode == MainForm.AppMode.RUN))
            {
                // Arguments are acted on only outside RUN mode, and only when there is one
                // argument, or two whose first has the executable's file name. For example, { "x"
                // } opens x, while three arguments, or two with a different first one, do nothing.
                if (args != null)
                {
                    // If prior to this the app was opening a file, an arg may be the name of the app - skip
                    // "ZenraBex.exe" in the args.
                    if ((args.Count() == 1) || ((args.Count() == 2) && (Path.GetFileName(args[0]) == "ZenraBex.exe")))
                    {
                        if (args.Count() == 1)
                        {
                            CommandLineDrivenOpenPlate(args[0]);
                        }
                        else if ((args.Count() == 2) && (Path.GetFileName(args[0]) == "ZenraBex.exe"))
                        {
                            CommandLineDrivenOpenPlate(args[1]);
                        }
                        // The stored program arguments and parser are cleared only when a file was
                        // opened from these arguments.
                        ProgramArgs = null;
                        ProgramParser = null;
                        return;
                    }
                }
            }
        }

        private void borderlessButtonChartOptions_Click(object sender, EventArgs e)
        {
            // Initialize runs before every modal showing of the preferences form, which is owned
            // by this form.
            QSPreferencesForm1.Initialize();
            QSPreferencesForm1.ShowDialog(this);
        }

        private void panelTopSetup_SizeChanged(object sender, EventArgs e)
        {

        }


        private void panelTopRunTable_SizeChanged(object sender, EventArgs e)
        {
            // The child control is sized to fill its panel; the null check skips the resize while
            // the control is not yet set.
            if (QSRunTableCtrl1 != null)
            {
                QSRunTableCtrl1.Size = panelTopRunTable.Size;
            }
        }

        private void panelTopRunChart_SizeChanged(object sender, EventArgs e)
        {
            if (QSRunChartCtrl1 != null)
            {
                QSRunChartCtrl1.Size = panelTopRunChart.Size;
            }
        }

        private void panelTopAnalyzeTable_SizeChanged(object sender, EventArgs e)
        {
            if (QSAnalyzeTableCtrl1 != null)
            {
                QSAnalyzeTableCtrl1.Size = panelTopAnalyzeTable.Size;
            }
        }

        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            // The two flags are set as opposites here and swapped back in MainForm_ResizeEnd.
            QSResizeBegin = true;
            QSResizeEnd = false;
            if (this.Size == this.Size)     // enlarge or shrink, make sure both left panel and button right column are visible
            {
                if (!panelLeft.Visible)
                {
                    panelLeft.Visible = true;
                }
                if (!panelBottomRight.Visible)
                {
                    panelBottomRight.Visible = true;
                }

            }
            else
            {
                if (panelLeft.Visible)
                {
                    panelLeft.Visible = false;
                }
                if (panelBottomRight.Visible)
                {
                    panelBottomRight.Visible = false;
                }
            }
            // During the drag, visible popup forms are raised above the main form and their
            // control panels are hidden; MainForm_ResizeEnd shows the panels again.
            this.BringToFront();
            if (QSAddExperimentForm1 != null && QSAddExperimentForm1.Visible)
            {
                QSAddExperimentForm1.AddExperimentControlPanel.Visible = false;
                QSAddExperimentForm1.BringToFront();
            }
            if (QSWellEditorForm1 != null && QSWellEditorForm1.Visible)
            {
                // WellEditorVisible records that the well editor was showing, so
                // MainForm_ResizeEnd can restore it even if it is hidden when the drag ends.
                WellEditorVisible = true;
                QSWellEditorForm1.panel1.Visible = false;           // get rid of control panel if popup is still showing (remove edit box)
                QSWellEditorForm1.BringToFront();
            }
            
            if (QSLoggingForm1 != null && QSLoggingForm1.Visible)
            {
                QSLoggingForm1.BringToFront();
            }
            if (QSUnchartedWellsMessageForm1 != null && QSUnchartedWellsMessageForm1.Visible)
            {
                QSUnchartedWellsMessageForm1.BringToFront();
            }

            // The starting size is saved so MainForm_ResizeEnd can tell whether the drag actually
            // changed the size or only moved the form.
            QSMainFormSize = this.Size;
        }

        // we handle main form's resizing, by detecting the mode and main form size, 
        //                                  re-adjust table control sizes, chart control size accordingly. 
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            QSResizeEnd = true;
            QSResizeBegin = false;

            bool doAll = true;
            Size diff = this.Size;
            Size sizeChange = new Size(diff.Width - QSMainFormSize.Width, this.Size.Height - QSMainFormSize.Height);

            // All three main panels are made visible again, whatever state MainForm_ResizeBegin
            // left them in.
            if (!panelTop.Visible)
            {
                panelTop.Visible = true;
            }
            if (!panelLeft.Visible)
            {
                panelLeft.Visible = true;
            }
            if (!panelBottomRight.Visible)
            {
                panelBottomRight.Visible = true;
            }

            this.BringToFront();
            if (QSAddExperimentForm1 != null)
            {
                if (QSAddExperimentForm1.Visible)
                {
                    QSAddExperimentForm1.AddExperimentControlPanel.Visible = true;
                    QSAddExperimentForm1.BringToFront();
                }
                if (doAll)
                {
                    // The add-experiment form keeps its vertical position, and its left edge is
                    // moved past the left panel and the button column. For example, a form X of
                    // 100, a panelLeft width of 200 and a button panel width of 60 give 100 + 200
                    // + 9 + 60 = 369.
                    QSAddExperimentForm1.Location = new Point(this.Location.X + panelLeft.Width + 9 + panelMainButtons.Width, QSAddExperimentForm1.Location.Y);
                }
            }
            if (QSWellEditorForm1 != null)
            {
                // The editor is restored if it is showing now or was recorded as showing when the
                // drag began.
                if (QSWellEditorForm1.Visible || WellEditorVisible)
                {
                    if (!QSWellEditorForm1.panel1.Visible)
                    {
                        QSWellEditorForm1.panel1.Visible = true;
                    }
                    if (!QSWellEditorForm1.Visible)
                    {
                        QSWellEditorForm1.Visible = true;
                        WellEditorVisible = false;
                    }
                    QSWellEditorForm1.BringToFront();
                    // SkipUpdate is set for the duration of this block and cleared at its end.
                    QSMainForm.QSWellEditorForm1.SkipUpdate = true;
                    if (!QSMainForm.QSWellEditorForm1.Visible)
                    {
                        if (!QSMainForm.QSWellEditorForm1.panel1.Visible)
                        {
                            QSMainForm.QSWellEditorForm1.panel1.Visible = true;
                        }
                        // The editor is laid over panelTop: 10 pixels right of and 31 pixels below
                        // the form origin plus panelTop's location, and 3 pixels narrower and 2
                        // pixels shorter than panelTop.
                        QSMainForm.QSWellEditorForm1.Location = new Point(QSMainForm.Location.X + QSMainForm.panelTop.Location.X + 10, QSMainForm.Location.Y + QSMainForm.panelTop.Location.Y + 31);
                        QSMainForm.QSWellEditorForm1.Size = new Size(QSMainForm.panelTop.Size.Width - 3, QSMainForm.panelTop.Size.Height - 2);
                        QSMainForm.QSWellEditorForm1.Show(this);
                        WellEditorVisible = false;
                    }
                    QSMainForm.QSWellEditorForm1.SkipUpdate = false;
                }
                if (doAll)
                {
                    // The editor is repositioned at the end of every resize, whether it is showing
                    // or not, so it keeps following panelTop.
                    QSMainForm.QSWellEditorForm1.Location = new Point(QSMainForm.Location.X + QSMainForm.panelTop.Location.X + 10, QSMainForm.Location.Y + QSMainForm.panelTop.Location.Y + 31);
                    QSMainForm.QSWellEditorForm1.Size = new Size(QSMainForm.panelTop.Size.Width - 3, QSMainForm.panelTop.Size.Height - 2);
                }
            }
            // The recorded editor visibility is cleared, so it applies to one drag only.
            WellEditorVisible = false;

            if (QSLoggingForm1 != null && QSLoggingForm1.Visible)
            {
                QSLoggingForm1.BringToFront();
            }
            if (QSUnchartedWellsMessageForm1 != null && QSUnchartedWellsMessageForm1.Visible)
            {
                QSUnchartedWellsMessageForm1.BringToFront();
            }
            // Mode-specific layout is redone only when the size differs from the one saved at
            // MainForm_ResizeBegin; a plain move skips it.
            if (QSMainFormSize != this.Size)
            {
                if (QSMode == AppMode.ANALYZE)
                {
                    // The size-changed handlers are called directly with null arguments to force a
                    // new layout at the final size.
                    QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.QSMiniPlateCtrl_SizeChanged(null, null);
                    if (QSAnalyzeChartsForm1 != null)
                    {
                        if (QSAnalyzeTableCtrl1 != null && QSAnalyzeMode == AnalyzeMode.ADVANCED)
                        {
                            // Scatter charts are refreshed only in ADVANCED analyze mode, and only
                            // once the charts form exists.
                            QSAnalyzeTableCtrl1.UpdateAnalyzeScatterCharts();
                        }
                    }
                }
                else if (QSMode == AppMode.SETUP)
                {
                    qsPlateCtrl1.QSPlateCtrl_SizeChanged(null, null);
                }
                else if (QSMode == AppMode.RUN)
                {
                    QSRunTableCtrl1.qsMiniPlateCtrl1.QSMiniPlateCtrl_SizeChanged(null, null);
                    qsPlateCtrl1.QSPlateCtrl_SizeChanged(null, null);

                    // RUN mode also calls ShowRunNormal after both plate controls have been
                    // resized.
                    ShowRunNormal();
                }
            }

            // The current size becomes the baseline that the next resize is compared against.
            QSMainFormSize = this.Size;
        }

        public static List<Control> GetAllTextResizableControls(Control container, List<Control> list)
        {
            // This walks the tree depth first: a matching control is added before its children,
            // and children are searched whether or not their parent matched. For example, a Label
            // inside a Panel is found, while the Panel itself is not added.
            foreach (Control c in container.Controls)
            {

                if (c is System.Windows.Forms.TextBox ||
                    c is System.Windows.Forms.RichTextBox ||
                    c is System.Windows.Forms.Label ||
                    c is ImageCombo ||
                    c is BorderlessButton ||
                    c is Button ||
                    c is CheckBox ||
                    c is ComboBox ||
                    c is ListBox ||
                    c is RadioButton)
                {
                    list.Add(c);
                }
                if (c.Controls.Count > 0)
                    list = GetAllTextResizableControls(c, list);
            }

            return list;
        }

        public static List<Control> GetAllTextResizableControls(Control container)
        {
            // Exclusions are removed from the finished list after the whole tree has been walked.
            List<Control> listRet = GetAllTextResizableControls(container, new List<Control>());
            RemoveExcludedControls(container, listRet);

            return listRet;
        }

        public static void RemoveExcludedControls(Control container, List<Control> controlList)
        {
            // Exclusions apply only when the container is the main form itself. While the
            // cartridge combo box is displayed, it and its label are removed from the list, so
            // they keep their current font size.
            if (container == QSMainForm)
            {
                if (controlList != null)
                {
                    if (Chemistry.DisplayCartridgePartNumberComboBox)
                    {
                        controlList.Remove(QSMainForm.labelCartridge);
                        controlList.Remove(QSMainForm.comboBoxCartridgePartNumber);
                    }
                }
            }
        }

        // We are trying to resize text on controls with appropriate scale, using the scale we calculated, we call this method
        // every time the main form or Ctrl is resized, from the resize event handlers.
        public static void AdjustTextSizeForAllControls(Control container)
        {
            // Each type check leads to the same SetFont call with the shared scaleRatioY. A listed
            // control that matches none of the checks, such as a RichTextBox (which does not
            // derive from TextBox), keeps its font.
            List<Control> list = GetAllTextResizableControls(container);

            foreach (Control ctrl in list)
            {
                if (ctrl is TextBox)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }
                if (ctrl is Label)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }
                if (ctrl is RadioButton)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }
                if (ctrl is ListBox)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }
                
                if (ctrl is ComboBox)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }
                if (ctrl is ImageCombo)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }
                if (ctrl is BorderlessButton)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }

                if (ctrl is Button)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }

                if (ctrl is RadioButton)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                    continue;
                }
                if (ctrl is CheckBox)
                {
                    ctrl.Font = SetFont(scaleRatioY, ctrl.Font);
                }
            }
        }

        // returns the relative position of a control to the form, that it's currently on
        private Point GetLocationRelativeToForm(Control c)
        {
            // The result is the sum of Left and Top for the control and each of its ancestors
            // below the top-level one. For example, a control at (5,10) in a panel at (20,30) on
            // the form gives (25,40).
            Point locationOnForm = new Point();
            for (Control current = c; current.Parent != null; current = current.Parent)
                locationOnForm.Offset(current.Left, current.Top);

            Point screenOffset = c.PointToScreen(Point.Empty);
            Point testPoint = this.PointToScreen(Point.Empty);
            Point testPointDiff = screenOffset - new Size(testPoint);

            Point locRelativeToForm = c.FindForm().PointToClient(c.Parent.PointToScreen(c.Location));
            return locationOnForm;

        }

        static Dictionary<string, ColorCompensationMatrix> DeepCopyColorCompensationMatricesArrayToDictionary(float[][] matricesArray, UInt16 matricesMask)
        {
            // Matrices in the array are packed: the array entries are assigned in order to the dye
            // sets whose mask bits are set, following DyeSet.DyeSets order. Null or empty input,
            // or a zero mask, gives an empty dictionary.
            Dictionary<string, ColorCompensationMatrix> matrixDictionary = new Dictionary<string, ColorCompensationMatrix>();

            if (matricesArray != null)
            {
                if (matricesMask != 0)
                {
                    int arrayUpperBound = matricesArray.GetLength(0);

                    if (arrayUpperBound > 0)
                    {
                        // Mask bits that no known dye set uses are cleared before matching.
                        matricesMask = (UInt16)((uint)matricesMask & DyeSet.GetMask(DyeSet.DyeSets));  // Ensure mask is in range

                        int dyeSetsCount = DyeSet.DyeSets.Count;

                        // i advances only when a matrix is taken and j advances on every dye set.
                        // The loop stops at the end of either list or at the first null array
                        // entry. For example, mask 5 with dye sets ordered 1, 2, 4 maps array[0]
                        // to the mask-1 set and array[1] to the mask-4 set.
                        for (int i = 0, j = 0; (j < dyeSetsCount) && (i < arrayUpperBound) && (matricesArray[i] != null); j++)
                        {
                            if ((matricesMask & DyeSet.DyeSets[j].Mask) != 0)
                            {
                                // Only masks 1, 2 and 4 build a matrix; a selected dye set with
                                // any other mask uses no array entry.
                                switch (DyeSet.DyeSets[j].Mask)
                                {
                                    case 1:     // FAM/VIC
                                        ColorCompensationMatrix ccMtxVic = new ColorCompensationMatrix(DyeSet.FamVic, matricesArray[i++], false);
                                        // Dictionary.Add throws on a repeated key, so the names of
                                        // the selected dye sets must be distinct.
                                        matrixDictionary.Add(DyeSet.DyeSets[j].Name, ccMtxVic);
                                        break;

                                    case 2:     // FAM/HEX
                                        ColorCompensationMatrix ccMtxHex = new ColorCompensationMatrix(DyeSet.FamHex, matricesArray[i++], false);
                                        matrixDictionary.Add(DyeSet.DyeSets[j].Name, ccMtxHex);
                                        break;

                                    case 4:     // EvaGreen
                                        ColorCompensationMatrix ccMtxEvagreen = new ColorCompensationMatrix(DyeSet.Eva, matricesArray[i++], false);
                                        matrixDictionary.Add(DyeSet.DyeSets[j].Name, ccMtxEvagreen);
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return (matrixDictionary);
        }

        Dictionary<string, ColorCompensationMatrix> DeepCopyColorCompensationMatricesDictionaryToDictionary(Dictionary<string, ColorCompensationMatrix> sourceMatrices)
        {
            Dictionary<string, ColorCompensationMatrix> ccMtxs;
            // Keys are kept, and each value becomes a new ColorCompensationMatrix built from the
            // source entry's DyeSet and Matrix. A null source gives an empty dictionary rather
            // than null.
            if (sourceMatrices != null)
            {
                ccMtxs = sourceMatrices.Keys.ToDictionary(
                                k => k,
                                k => new ColorCompensationMatrix(sourceMatrices[k].DyeSet, sourceMatrices[k].Matrix, false));
            }
            else
            {
                ccMtxs = new Dictionary<string, ColorCompensationMatrix>();
            }
            return (ccMtxs);
        }

        void ResetTableDisplay()
        {
            qsPlateCtrl1.ResetTableDisplay();
        }

        void SelectCartridgePartNumberFromWells(IEnumerable wells)
        {
        }


        void SelectComboBoxCartridgePartNumber(string cartridge)
        {
            comboBoxCartridgePartNumber.SelectedItem = cartridge;
        }

        private void comboBoxCartridgePartNumber_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        // Need to Export to BulkLateSetup Creator Tool so it can be access from there
        public string DropletGeneratorCartridge
        {

            // With no item selected, or a selected item that is not a string, the fixed default
            // part number is returned.
            get { return comboBoxCartridgePartNumber.SelectedItem as string ?? "186-4008"; }

        }

        private void DoBatchAnalysis()
        {
            // The log file is opened for appending, so earlier runs stay in it; the closing blank
            // lines separate this run from the next.
            try
            {
                using (FileStream stream = new FileStream(c_BatchAnalysisLogFile, FileMode.Append, FileAccess.Write))
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine("************");
                        writer.WriteLine("{0} - Batch Analysis Start", DateTime.Now.ToString());
                        // Flushing right after the start line writes it to the log before either
                        // analysis runs.
                        writer.Flush();
                        // Each analysis runs only if its input file exists: the 2D amplitude
                        // analysis first, then copy number, both logging through the same writer.
                        if (File.Exists(c_BatchAnalysis2DAmplitudeFile))
                        {
                            DoBatchAnalysis(AnalysisTypes.Amplitude2D, c_BatchAnalysis2DAmplitudeFile, writer);
                        }
                        if (File.Exists(c_BatchAnalysisCopyNumberFile))
                        {
                            DoBatchAnalysis(AnalysisTypes.CopyNumber, c_BatchAnalysisCopyNumberFile, writer);
                        }
                        writer.WriteLine(String.Format("{0} - Batch Analysis End", DateTime.Now.ToString()));
                        writer.WriteLine();
                        writer.WriteLine();
                        writer.Flush();
                        writer.Close();
                    }
                }
            }
            finally
            {
                // The finally block clears SelectMultipleWells and closes the form even when
                // logging or an analysis throws.
                SelectMultipleWells = false;
                Close();
            }
        }
    }
}
