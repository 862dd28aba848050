/*
 * Supports the analysis charts control. It scales chart title fonts to the window scale and chart
 * size, fills axis limit text boxes from a ZedGraph axis scale, and copies a pane to the clipboard
 * as an enhanced metafile. It also decides which chart buttons are enabled from the assay types of
 * the selected wells. The two option methods read the main form's shared selected-well list. When
 * that list is empty, they first ask the main form to select the first well with peak data, and
 * then look only at that first entry. DisplayCorrectChartOptions may rewrite the main form's
 * current chart type to one the available dyes support before it enables or disables buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
    {

        #region Chart Helper Functions

        /// <summary>
        /// Replaces the graph pane's title and axis title fonts with bold black fonts. Their sizes
        /// are multiples of the vertical scale ratio and step down as the chart gets shorter or
        /// narrower. Nothing changes for a hidden chart, or while the main window is neither
        /// maximized nor flagged by the resize-end flag, so the fonts keep whatever values they had
        /// before.
        /// </summary>
        public static void AdjustChartTitles(QSZedChart chart)
        {
            // The pane title and size-dependent axis titles use 1.3 times the vertical ratio; with
            // a ratio of 1.0 the pane title becomes 1.3 * 12 = 15.6 points.
            float scale = (float)(MainForm.scaleRatioY * 1.3);
            if (MainForm.QSResizeEnd || MainForm.QSMainForm.WindowState == FormWindowState.Maximized)
            {
                if (chart.Visible)
                {
                    chart.GraphPane.XAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", MainForm.scaleRatioY * 12, Color.Black, true, false, false);
                    chart.GraphPane.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 12, Color.Black, true, false, false);

                    // Thresholds are strict, so a height of exactly 300 uses the 11 multiplier.
                    // For example, height 250 gives scale * 11, which is 14.3 points at ratio 1.0,
                    // and any height of 202 or less gets scale * 9.
                    if (chart.Size.Height > 300)
                        chart.GraphPane.YAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 12, Color.Black, true, false, false);
                    else if (chart.Size.Height > 230)
                        chart.GraphPane.YAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 11, Color.Black, true, false, false);
                    else if (chart.Size.Height > 202)
                        chart.GraphPane.YAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 10, Color.Black, true, false, false);
                    else
                        chart.GraphPane.YAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 9, Color.Black, true, false, false);

                    // This width ladder sets the final X axis title font. For example, width 400
                    // falls to the second branch and gets scale * 10 (13 points at ratio 1.0), and
                    // width exactly 450 also lands there.
                    if (chart.Size.Width > 450)
                        chart.GraphPane.XAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 12, Color.Black, true, false, false);
                    else if (chart.Size.Width > 350)
                        chart.GraphPane.XAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 10, Color.Black, true, false, false);
                    else if (chart.Size.Width > 300)
                        chart.GraphPane.XAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 9, Color.Black, true, false, false);
                    else
                        chart.GraphPane.XAxis.Title.FontSpec = new FontSpec("Microsoft Sans Serif", scale * 8, Color.Black, true, false, false);

                    // The angle must be set after the title FontSpec assignments above, because
                    // each new FontSpec replaces the object whose angle would otherwise be
                    // changed.
                    chart.GraphPane.YAxis.Title.FontSpec.Angle = 180;
                    chart.GraphPane.YAxis.Scale.FontSpec.Angle = 90;
                }
            }
        }

        /// <summary>
        /// This function will round each value in chart to the appropriate number of significant
        /// figures and fill out the text fields with the appropriate values.
        /// </summary>        
        public static void setChartDefaultSettings(TextBox textBoxMax, TextBox textBoxMin, TextBox textBoxInterval,
            out double max, out double min, out double interval, Axis axis)
        {
            // Out parameters must be assigned on every path; these zeroes are overwritten by each
            // branch below.
            max = 0;
            min = 0;
            interval = 0;

            // The maximum is cut to 5 significant figures. On a linear axis it is then rounded to a
            // whole number. For example, 1234.5678 becomes 1234.6 and then 1235, and a maximum below
            // 0.5 becomes 0. A log-axis maximum keeps its fraction.
            if (axis.Scale.IsLog)
                max = MathHelper.RoundToSignificantFigures(axis.Scale.Max, 5);
            else
                max = Math.Round(MathHelper.RoundToSignificantFigures(axis.Scale.Max, 5));

            // The "g7" format prints at most seven significant digits and switches to exponent
            // notation for large magnitudes, so 1235 shows as "1235" while 12346000 shows as
            // "1.2346E+07".
            textBoxMax.Text = max.ToString("g7");

            // A log axis cannot show zero or negative values, so its minimum is kept positive
            // here, while a linear minimum is rounded like the maximum.
            if (axis.Scale.IsLog)
            {
                min = MathHelper.RoundToSignificantFigures(axis.Scale.Min, 5);
                // When rounding yields exactly zero, the minimum becomes MinChartScaleLogDefault,
                // unless that constant is itself below zero.
                if (min == 0)
                {
                    min = Math.Max(MinChartScaleLogDefault, min);
                }
                else
                {
                    // Any nonzero minimum below 1E-10, including a negative one, is raised to
                    // 1E-10; for example, -5 becomes 1E-10 while 0.5 stays 0.5.
                    min = Math.Max(1E-10, min);
                }
            }
            else
            {
                // Math.Round uses round-half-to-even here, so a minimum of 12.5 becomes 12 and
                // 13.5 becomes 14.
                min = Math.Round(MathHelper.RoundToSignificantFigures(axis.Scale.Min, 5));
            }
            textBoxMin.Text = min.ToString("g7");

            // A MajorStep of zero has no step to show, so the interval is derived as one fifth of
            // the raw axis span, computed from the unrounded Max and Min rather than the rounded
            // text box values.
            if (axis.Scale.MajorStep == 0)
            {
                // For example, a span from 0 to 1000 gives 200, and a span from 3 to 10 gives 1.4.
                interval = MathHelper.RoundToSignificantFigures((axis.Scale.Max - axis.Scale.Min) / 5.0, 5);
                if (axis.Scale.IsLog)
                {
                    // A log axis interval is never below 0.1; for example, a span from 0.1 to 0.3
                    // gives 0.04, which is raised to 0.1.
                    interval = Math.Max(0.1, interval);
                }
                textBoxInterval.Text = interval.ToString("g7");
                // Returning here keeps the MajorStep path below from overwriting the derived
                // interval.
                return;
            }

            // The step keeps five significant figures on both axis kinds and is not rounded to a
            // whole number, so a linear step of 2.5 stays 2.5.
            if (axis.Scale.IsLog)
                interval = MathHelper.RoundToSignificantFigures(axis.Scale.MajorStep, 5);
            else
                interval = MathHelper.RoundToSignificantFigures(axis.Scale.MajorStep, 5);
            textBoxInterval.Text = interval.ToString("g7");
        }

        /// <summary>
        /// Records the pane into an enhanced metafile and places it on the clipboard through the
        /// helper, then tells the user with a message box.
        /// </summary>
        private void CopyToClip(GraphPane thePane)
        {
            // A device context from this control serves only as the reference surface for the new
            // metafile.
            Graphics g = this.CreateGraphics();
            IntPtr hdc = g.GetHdc();

            System.Drawing.Imaging.Metafile metaFile = new System.Drawing.Imaging.Metafile(hdc, System.Drawing.Imaging.EmfType.EmfOnly);
            // The reference HDC and its Graphics are released once the metafile exists, because
            // drawing goes into a separate Graphics made from the metafile.
            g.ReleaseHdc(hdc);
            g.Dispose();
            // Drawing through this Graphics records the pane's drawing calls into the metafile
            // rather than painting them on screen.
            Graphics gMeta = Graphics.FromImage(metaFile);

            thePane.Draw(gMeta);

            // The metafile Graphics is disposed before the metafile is handed to the clipboard, so
            // the recording is complete when it is placed there.
            gMeta.Dispose();

            ClipboardMetafileHelper.PutEnhMetafileOnClipboard(this.Handle, metaFile);

            MessageBox.Show("Copied to ClipBoard");
        }

        /// <summary>
        /// Acts only when the main form's chart type is FAM versus VIC. With more than one well
        /// selected and single-select thresholding on for FAM or VIC, it asks the user to resolve
        /// the conflict. Otherwise it enables the threshold radio button.
        /// </summary>
        public void FAMvsVICSetupCheck(bool IsZedGraph = true)
        {
            //If the current mode is FAM.VS.VIC, check to make sure that the FAM Versus VIC option was selected
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    // The per-assay flags are indexed by the Assay value, so the FAM and VIC
                    // entries are checked separately; either one being set triggers the prompt.
                    if (singleSelectThresholding[(int)Assay.FAM] || singleSelectThresholding[(int)Assay.VIC])
                    {
                        // The No button is the default, so pressing Enter keeps the current
                        // single-select setting.
                        DialogResult result = MessageBox.Show(this,
                            "You currently have the FAM and/or VIC single select threshold option selected" +
                            "\n(shown in the FAM and VIC amplitude charts).\nYou can either :" +
                            "\n(Yes) Change to multi well select threshold option have the thresholding option available;" +
                            "\nor\n(No) Keep this selection and show the FAM versus VIC charts but not have the thresholding option available." +
                            "\nDo you want to switch to the  multi well select threshold option?", "Single Select Threshold Option",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        // Yes turns off both single-select flags before SetFAMvsVICMode runs, so
                        // that method sees multi-well thresholding; it returns without touching
                        // the threshold radio button here.
                        if (result == DialogResult.Yes)
                        {
                            singleSelectThresholding[(int)Assay.FAM] = false;
                            singleSelectThresholding[(int)Assay.VIC] = false;

                            SetFAMvsVICMode();
                            return;

                        }
                        else if (result == DialogResult.No)
                        {
                            // SkipUpdate is forced true only while the select radio button is
                            // checked, and then restored to its earlier value rather than to
                            // false. Any code that honors the flag therefore skips its update for
                            // this one change.
                            bool oldValue = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                            if (!qsFAMvsVICZedChartCtrl1.radioButton1FAMvsVICSelect.Checked)
                            {
                                qsFAMvsVICZedChartCtrl1.radioButton1FAMvsVICSelect.Checked = true;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = oldValue;
                            // The manual clustering control's selection button is set again for
                            // its current selection mode with false, after the radio change and
                            // before the mode is applied.
                            MainForm.QSMainForm.manualClusteringCtrl0.SetSelectionModeButton(
                               ManualClusteringCtrl.currentSelectionMode, false);
                            SetFAMvsVICMode();
                            return;
                        }
                        return;
                    }
                }
                // Reached with zero or one selected well, or with neither single-select flag set;
                // in those cases thresholding on the FAM versus VIC chart is offered.
                qsFAMvsVICZedChartCtrl1.radioButton2FAMvsVICThreshold.Enabled = true;
            }
        }

        /// <summary>
        /// Reports four flags for the wells currently selected in the analysis table. All four stay
        /// false when the list is null, or when it is empty and no well gets selected. The flags
        /// are ORed over every selected well. HasBothFAMandVIC needs FAM and VIC used in the same
        /// well, so a FAM-only well plus a VIC-only well gives HASFAM and HASVIC true but
        /// HasBothFAMandVIC false.
        /// </summary>
        public void FindCorrectChartOptions(out bool HASCNV, out bool HASFAM, out bool HASVIC, out bool HasBothFAMandVIC)
        {
            HASCNV = false;
            HASFAM = false;
            HASVIC = false;
            HasBothFAMandVIC = false;

            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList == null)
            {
                return;
            }
            // This initial value is replaced by FindExperimentType's out result before it is
            // compared.
            string experimentType = "Absolute Quantification";
            //This finds the well that will be displayed
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                for (int i=0; i<MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    // The experiment type is looked up per well from its experiment name, so wells
                    // from different experiments are judged separately.
                    MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentName, out experimentType);

                    //Show CNVs if the Well holds CNV data
                    if (experimentType == "Copy Number Variation")
                    {
                        // && binds tighter than ||, so this matches three FAM/VIC pairs:
                        // Unknown/Unknown, Unknown/Reference or Reference/Unknown. A
                        // Reference/Reference well does not set the CNV flag.
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] == Well.Type_Unknown) &&
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] == Well.Type_Unknown) ||
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] == Well.Type_Unknown) &&
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] == Well.Type_Reference) ||
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] == Well.Type_Reference) &&
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] == Well.Type_Unknown))
                        {
                            HASCNV = true;
                        }
                    }
                    //Show FAM and FAM vs. VIC Charts only if the FAM data is there
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] != Well.Type_NotUsed)
                    {
                        HASFAM = true;
                    }
                    //Show VIC and FAM vs. VIC Charts only if the VIC data is there
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] != Well.Type_NotUsed)
                    {
                        HASVIC = true;
                    }
                    //Show FAM vs. VIC Chart only if both FAM and VIC data is there
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] != Well.Type_NotUsed
                        && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] != Well.Type_NotUsed)
                    {
                        HasBothFAMandVIC = true;
                    }
                }
            }
            else
            {
                // With nothing selected, the main form is asked to select a well with peak data,
                // and the count is checked again because that selection may still leave the list
                // empty.
                MainForm.QSMainForm.SelectFirstWellWithPeakData();

                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    // Only the first entry is examined in this branch, even if the selection call
                    // added more than one well.
                    MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.ExperimentName, out experimentType);

                    //Show CNVs if the Well holds CNV data
                    if (experimentType == "Copy Number Variation")
                    {
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] == Well.Type_Unknown) &&
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] == Well.Type_Unknown) ||
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] == Well.Type_Unknown) &&
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] == Well.Type_Reference) ||
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] == Well.Type_Reference) &&
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] == Well.Type_Unknown))
                        {
                            HASCNV = true;
                        }
                    }
                    //Show FAM and FAM vs. VIC Charts only if the FAM data is there
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] != Well.Type_NotUsed)
                    {
                        HASFAM = true;
                    }
                    //Show VIC and FAM vs. VIC Charts only if the VIC data is there
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] != Well.Type_NotUsed)
                    {
                        HASVIC = true;
                    }
                    //Show FAM vs. VIC Chart only if both FAM and VIC data is there
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] != Well.Type_NotUsed
                        && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] != Well.Type_NotUsed)
                    {
                        HasBothFAMandVIC = true;
                    }
                }
            }
        }

        /// <summary>
        /// Computes the same four dye flags as FindCorrectChartOptions, using the same rules,
        /// including auto-selecting a well when the list is empty. It then enables the six chart
        /// buttons from them and may move the main form's chart type to one the available dyes
        /// support. A null selection list leaves every flag false, so all six buttons end up
        /// disabled.
        /// </summary>
        public void DisplayCorrectChartOptions(bool IsZedGraph = false)
        {
            bool HASCNV = false;
            bool HASFAM = false;
            bool HASVIC = false;
            bool HasBothFAMandVIC = false;

            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null)
            {
                string experimentType = "Absolute Quantification";

                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                    {
                        MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentName, out experimentType);

                        //Show CNVs if the Well holds CNV data
                        if (experimentType == "Copy Number Variation")
                        {
                            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] == Well.Type_Unknown) &&
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] == Well.Type_Unknown) ||
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] == Well.Type_Unknown) &&
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] == Well.Type_Reference) ||
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] == Well.Type_Reference) &&
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] == Well.Type_Unknown))
                            {
                                HASCNV = true;
                            }
                        }
                        //Show FAM and FAM vs. VIC Charts only if the FAM data is there
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] != Well.Type_NotUsed)
                        {
                            HASFAM = true;
                        }
                        //Show VIC and FAM vs. VIC Charts only if the VIC data is there
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] != Well.Type_NotUsed)
                        {
                            HASVIC = true;
                        }
                        //Show FAM vs. VIC Chart only if both FAM and VIC data is there
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.FAM] != Well.Type_NotUsed
                            && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[(int)Assay.VIC] != Well.Type_NotUsed)
                        {
                            HasBothFAMandVIC = true;
                        }
                    }
                }
                else
                {
                    MainForm.QSMainForm.SelectFirstWellWithPeakData();

                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                    {
                        MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.ExperimentName, out experimentType);

                        //Show CNVs if the Well holds CNV data
                        if (experimentType == "Copy Number Variation")
                        {
                            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] == Well.Type_Unknown) &&
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] == Well.Type_Unknown) ||
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] == Well.Type_Unknown) &&
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] == Well.Type_Reference) ||
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] == Well.Type_Reference) &&
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] == Well.Type_Unknown))
                            {
                                HASCNV = true;
                            }
                        }
                        //Show FAM and FAM vs. VIC Charts only if the FAM data is there
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] != Well.Type_NotUsed)
                        {
                            HASFAM = true;
                        }
                        //Show VIC and FAM vs. VIC Charts only if the VIC data is there
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] != Well.Type_NotUsed)
                        {
                            HASVIC = true;
                        }
                        //Show FAM vs. VIC Chart only if both FAM and VIC data is there
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.FAM] != Well.Type_NotUsed
                            && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[(int)Assay.VIC] != Well.Type_NotUsed)
                        {
                            HasBothFAMandVIC = true;
                        }
                    }
                }
            }

            // Runs before any flag-based enabling below.
            UpdateChartButtonsSelection(IsZedGraph);

            // The CNV button is set here and then set again in every branch below. The FAM-only,
            // VIC-only and no-dye branches force it off regardless of HASCNV.
            EnableButton(borderlessButtonCNV, HASCNV);
            if (HASFAM)
            {
                if (HASVIC)
                {
                    // At least one well uses both dyes, so every chart button is enabled and the
                    // chart type is left as it is.
                    if (HasBothFAMandVIC)
                    {
                        EnableButton(borderlessButtonFAMVICZed, true);
                        EnableButton(borderlessButtonFAMvsVICZed, HasBothFAMandVIC);
                        EnableButton(borderlessButtonFAMVICConcentration, true);
                        EnableButton(borderlessButtonCNV, HASCNV);
                        EnableButton(borderlessButtonRatio, true);
                        EnableButton(borderlessButtonEvents, true);
                    }
                    else
                    {
                        // FAM and VIC both occur, but never in the same well. The FAM versus VIC
                        // button is therefore disabled, and a current chart type of FAM versus
                        // VIC, FAM/VIC or VIC is changed to FAM/VIC.
                        EnableButton(borderlessButtonFAMVICZed, true);
                        if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC ||
                            MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM_VIC;
                        }
                        EnableButton(borderlessButtonFAMvsVICZed, HasBothFAMandVIC);
                        EnableButton(borderlessButtonFAMVICConcentration, true);
                        EnableButton(borderlessButtonCNV, HASCNV);
                        EnableButton(borderlessButtonRatio, true);
                        EnableButton(borderlessButtonEvents, true);
                    }
                }
                else
                {
                    // Only FAM is present. A VIC-dependent chart type falls back to FAM and
                    // threshold mode is set off, while a concentration type involving VIC falls
                    // back to FAM concentration.
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM;
                        MainForm.QSMainForm.manualClusteringCtrl0.SetToThresholdMode(false);
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM_CONCENTRATION;
                    }
                    EnableButton(borderlessButtonFAMVICZed, true);
                    EnableButton(borderlessButtonFAMvsVICZed, false);
                    EnableButton(borderlessButtonFAMVICConcentration, true);
                    // CNV and ratio charts need both dyes, so they are disabled in the FAM-only
                    // case.
                    EnableButton(borderlessButtonCNV, false);
                    EnableButton(borderlessButtonRatio, false);
                    EnableButton(borderlessButtonEvents, true);

                }
            }
            else
            {
                // Mirrors the FAM-only case for VIC only. FAM-dependent chart types fall back to
                // VIC, and FAM concentration types fall back to VIC concentration.
                if (HASVIC)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.VIC;
                        MainForm.QSMainForm.manualClusteringCtrl0.SetToThresholdMode(false);
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.VIC_CONCENTRATION;
                    }
                    EnableButton(borderlessButtonFAMVICZed, true);
                    EnableButton(borderlessButtonFAMvsVICZed, false);
                    EnableButton(borderlessButtonFAMVICConcentration, true);
                    EnableButton(borderlessButtonCNV, false);
                    EnableButton(borderlessButtonRatio, false);
                    EnableButton(borderlessButtonEvents, true);

                }
                else
                {
                    // No well uses either dye, so all six buttons are disabled and the current
                    // chart type is left unchanged.
                    EnableButton(borderlessButtonFAMVICZed, false);
                    EnableButton(borderlessButtonFAMvsVICZed, false);
                    EnableButton(borderlessButtonFAMVICConcentration, false);
                    EnableButton(borderlessButtonCNV, false);
                    EnableButton(borderlessButtonRatio, false);
                    EnableButton(borderlessButtonEvents, false);
                }
            }
        }
        #endregion
    }
}
