/*
 * A WinForms user control that wraps one ObjectListView and uses it to list WellView rows for the
 * wells selected on the analyze plate. The constructor runs InitializeComponent and then
 * Initialize. After that the column set, header labels, widths and image keys are changed at
 * runtime by the Set and Adjust methods. LoadObjectListViewSelectedWells reads the selection from
 * MainForm.QSMainForm.QSAnalyzeTableCtrl1, empties the static WellView collections, rebuilds the
 * image list and loads the rows for the current display mode. Row selection is written back into
 * that analyze control's list. Header sorting is taken over in BeforeSorting, which calls
 * SortRowObjectsByValue; that method reloads the rows, orders them numerically where the text
 * parses, and pushes them back with SkipTableSort raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using BrightIdeasSoftware;

namespace ZenraBex
{
    public partial class QSTableCtrl : UserControl
    {
        /// <summary>
        /// While true, BeforeSorting cancels every sort request at once and does no work. In the
        /// shown code it is raised only by SortRowObjectsByValue, just before SetObjects, and
        /// lowered right after, so it is false at all other times. Leaving it true would turn every
        /// later header click into a no-op.
        /// </summary>
        public bool SkipTableSort = false;

        // The image list most recently built by SetExperimentImages.
        private ImageList experimentImageList = null;

        /// <summary>
        /// 110 - 10 evaluates to 100, the same width the designer gives the Experiment, Sample and
        /// Conc columns. AdjustColumnWidthsBasedOnApplicationSize shrinks those three columns from
        /// this value and restores them to it.
        /// </summary>
        public const int FIELD_WIDTHS_EXPNAME = 110 - 10;
        /// <summary>
        /// Equals the designer width of the Target column; it is both the base that
        /// AdjustColumnWidthsBasedOnApplicationSize shrinks from and the width it restores.
        /// </summary>
        public const int FIELD_WIDTHS_TARGET = 75;

        /// <summary>
        /// Builds the designer layout first and then applies the runtime tooltip and header-width
        /// settings, so a new instance is ready before any rows are loaded.
        /// </summary>
        public QSTableCtrl()
        {

            // InitializeComponent must come first because it creates the list view and every
            // OLVColumn field. Calling Initialize before it would dereference null columns.
            this.InitializeComponent();
            // Initialize is public and may be called again later; each call only repeats the same
            // tooltip delay and header-size resizing.
            this.Initialize();

        }

        /// <summary>
        /// Sets the cell tooltip delay and sizes a long list of columns to fit their header text,
        /// which replaces the small fixed widths (35 to 51 and so on) given in the designer.
        /// </summary>
        public void Initialize()
        {
            // AutoPopDelay is in milliseconds, so cell tooltips stay visible for 20 seconds. That
            // includes the status text supplied by objectListViewSelectedWells_CellToolTipShowing.
            this.objectListViewSelectedWells.CellToolTip.AutoPopDelay = 20000;

            //  Pre-set the column headers to their header size at initialization.
            olvColStatus.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            // Some columns are absent from this list and keep their designer widths: Well, the two
            // type columns, Experiment, Sample, Target, Conc, Supermix, ConcPerWell, the Linkage
            // range columns, Selected, SingleWell, MultiWellQuality and the empty column. Four of
            // those are later managed by AdjustColumnWidthsBasedOnApplicationSize.
            olvColRWConfMin.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWConfMax.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWConfMin68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWConfMax68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColConfMin.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColConfMax.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColConfMin68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColConfMax68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            // HeaderSize sizing measures only the header text, not the cell values, so a long
            // number under a short header such as Positives can be clipped until the user widens
            // the column.
            olvColPositive.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColNegative.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColPosPos.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColPosNeg.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColNegPos.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColNegNeg.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColUnassigned.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColClusterQuality.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColThresholdQuality.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColUseClusterAlgorithm.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColWasThresholded.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColBScore.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColLinkage.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAcceptedEvents.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColCNV.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWCNVMax.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWCNVMin.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWCNVMax68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWCNVMin68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColCNVMax.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColCNVMin.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColCNVMax68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColCNVMin68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColReferenceCopyNumber.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColTargetCopyNumber.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            // The Ratio header text can later change in SetRatioLabelText, which resizes this
            // column again to fit the new label.
            olvColRatio.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWRatioMax.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWRatioMin.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWRatioMax68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWRatioMin68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRatioMax.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRatioMin.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRatioMax68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRatioMin68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            // As with Ratio, SetRatio2LabelText may swap this header and then resize it again.
            olvColRatio2.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWRatio2Max.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWRatio2Min.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWRatio2Max68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRWRatio2Min68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRatio2Max.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRatio2Min.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRatio2Max68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColRatio2Min68.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColReferenceAssayNumber.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColTargetAssayNumber.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMode.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColThreshold.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAmplitudeMeanPositives.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAmplitudeMeanNegatives.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAmplitudeMean.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColExperimentComments.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            // MergedWells had a designer width of 240; after this call it is only as wide as its
            // header, so long merged-well lists in its cells are cut off visually.
            olvColMergedWells.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColWidthRejects.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColQualityRejects.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMinAmplitudeRejects.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColVerticalStreakRejects.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColWidthMean.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColWidthStdDev.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAmplitudeStdDev.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAmplitudeStdDevPositives.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAmplitudeStdDevNegatives.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColNumberOfRejectedEvents.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColNumberOfSaturatedEvents.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColClogged.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColStatusBits.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColStatusToolTip.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColPeakDetectionVersion.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColPostAnalysisVersion.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMinWidthGate.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMinWidthGateConfidence.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMaxWidthGate.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMaxWidthGateConfidence.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColWidthGateSigmaMultiplier.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMinQualityGate.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMinQualityGateConfidence.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColTriggerSigmaMultiplier.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColTriggerFixedOffset.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColFlowRate.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColSampleRate.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColTotalEvents.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColDropletVolume.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColMinAmplitude.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAmplitudeMax.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            olvColAmplitudeMin.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            // This is the last resize. The widths set here hold until the column set is rebuilt or
            // a Set*LabelText call resizes one header again.
            olvColVerticalStreaks.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Switches the Ratio header between its normal and inverted label and resizes it to the
        /// new text. Without the resize the column would keep the width of the previous label.
        /// Sorting is unaffected, because GetTableValueByColumn matches on AspectName "Ratio",
        /// which never changes here.
        /// </summary>
        public void SetRatioLabelText(bool invertedRatio = false)
        {
            // The default argument false selects the normal label, so a call with no arguments
            // restores the designer header.
            if (!invertedRatio)
            {
                // The four trailing spaces are part of the label. They make the header-sized
                // column wider than the bare word would, and they match the designer text exactly,
                // so switching back gives the original look.
                this.olvColRatio.Text = "Ratio    ";
                this.olvColRatio.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            else
            {
                // "InverseRatio" is longer than the padded normal label, so this branch widens the
                // column when the resize below runs.
                this.olvColRatio.Text = "InverseRatio";
                this.olvColRatio.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Does the same as SetRatioLabelText for the FractionalAbundance column: it changes only
        /// the header text and its width, while the AspectName "Ratio2" used for values and sorting
        /// stays the same.
        /// </summary>
        public void SetRatio2LabelText(bool invertedRatio = false)
        {
            if (!invertedRatio)
            {
                // Matches the designer text, so passing false, or nothing, undoes an earlier
                // inverted label.
                this.olvColRatio2.Text = "FractionalAbundance";
                this.olvColRatio2.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            else
            {
                // The inverted label is longer, so the header-size resize widens the column.
                this.olvColRatio2.Text = "InverseFractionalAbundance";
                this.olvColRatio2.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Builds a fresh 15 by 15 image list and installs it as the table's SmallImageList. It
        /// holds one image per experiment, keyed by experiment name, followed by every image in the
        /// main form's imageList1 under its own key. The image getters set up in
        /// LoadObjectListViewSelectedWells return such keys to pick the icon for each row.
        /// </summary>
        public void SetExperimentImages()
        {
            ImageList exImageList = new ImageList();
            // Math.Round of 15 is just 15. Images added to an ImageList are scaled to its
            // ImageSize, so every icon is drawn at 15 by 15 pixels whatever its source size.
            int imageWidth = (int)(Math.Round(15d, MidpointRounding.AwayFromZero));
            int imageHeight = (int)(Math.Round(15d, MidpointRounding.AwayFromZero));
            exImageList.ImageSize = new Size(imageWidth, imageHeight);
            // imageNumber always equals the index of the image just added. This holds because the
            // list starts empty and each loop pass adds exactly one image before naming it, so
            // SetKeyName labels the right entry.
            int imageNumber = 0;
       
            // Experiment images go in first. ImageList key lookup returns the first entry with a
            // matching key and ignores case, so an experiment whose name equals a key in
            // imageList1 shadows that later image. With an empty ExperimentList the loop does
            // nothing and only the imageList1 images remain.
            for (int i = 0; i < MainForm.QSMainForm.ExperimentList.Count; i++) 
            {
                exImageList.Images.Add(MainForm.QSMainForm.ExperimentList[i].Image);
                exImageList.Images.SetKeyName(imageNumber, MainForm.QSMainForm.ExperimentList[i].Name);
                imageNumber++;
            }

            // The main form's images are copied after the experiments under their original keys,
            // so any key valid in imageList1 also resolves here. This is how the TargetType image
            // getter can find its icons.
            for (int i = 0; i < MainForm.QSMainForm.imageList1.Images.Count; i++)
            {
                exImageList.Images.Add(MainForm.QSMainForm.imageList1.Images[i]);
                exImageList.Images.SetKeyName(imageNumber, MainForm.QSMainForm.imageList1.Images.Keys[i]);
                imageNumber++;
            }

            // The new list is installed before the old one is released. The view therefore never
            // points at a disposed list, even for a moment.
            this.objectListViewSelectedWells.SmallImageList = exImageList;
            // On the first call there is no previous list, so nothing is disposed. On later calls
            // only the list this control built itself is disposed, never the main form's
            // imageList1, whose images were only added to the new list.
            ImageList previousImageList = this.experimentImageList;
            this.experimentImageList = exImageList;
            if (previousImageList != null)
                previousImageList.Dispose();
        }

        /// <summary>
        /// Shrinks the Experiment, Sample, Conc and Target columns when the view is narrower than
        /// minimumBestViewSize, and restores their fixed widths when it is not. The whole shortfall
        /// is split evenly across the four columns.
        /// </summary>
        public void AdjustColumnWidthsBasedOnApplicationSize(int viewSize, int minimumBestViewSize)
        {
            // When viewSize equals minimumBestViewSize, the else branch runs, so widths are
            // restored rather than shrunk by zero.
            if (viewSize < minimumBestViewSize)
            {
                // Integer division splits the shortfall across the four columns. For example, a
                // view of 800 against a minimum of 1000 gives (1000 - 800) / 4 = 50, so the first
                // three columns become 100 - 50 = 50 and Target becomes 75 - 50 = 25. No floor is
                // applied: a shortfall of 400 takes the first three to 0, and one of 300 does the
                // same to Target.
                int smallest = (minimumBestViewSize - viewSize) / 4;
                this.olvColExperiment.Width = FIELD_WIDTHS_EXPNAME - smallest;
                this.olvColSampleName.Width = FIELD_WIDTHS_EXPNAME - smallest;
                this.olvColConcentration.Width = FIELD_WIDTHS_EXPNAME - smallest;
                this.olvColTarget.Width = FIELD_WIDTHS_TARGET - smallest;
            }
            else
            {
                // Each width is written only when it differs from the fixed value, so repeated
                // calls at a wide size leave the columns alone instead of reassigning the same
                // width every time.
                if (this.olvColExperiment.Width != FIELD_WIDTHS_EXPNAME)
                    this.olvColExperiment.Width = FIELD_WIDTHS_EXPNAME;
                if (this.olvColSampleName.Width != FIELD_WIDTHS_EXPNAME)
                    this.olvColSampleName.Width = FIELD_WIDTHS_EXPNAME;
                if (this.olvColConcentration.Width != FIELD_WIDTHS_EXPNAME)
                    this.olvColConcentration.Width = FIELD_WIDTHS_EXPNAME;
                if (this.olvColTarget.Width != FIELD_WIDTHS_TARGET)
                    this.olvColTarget.Width = FIELD_WIDTHS_TARGET;
            }
        }

        /// <summary>
        /// Rebuilds both the roster of known columns (AllColumns) and the visible, ordered set
        /// (Columns), in either a default or a full layout. Display order comes from Columns, not
        /// from AllColumns. ShowRatioExperimentType on the main form changes only where the
        /// Threshold column sits. Any manual column reordering or hiding is discarded because both
        /// collections are cleared first.
        /// </summary>
        public void SetTableColumns(bool ShowAllColumns = false)
        {
            //Sets the order of the columns in the results table for the default display of columns.

            if (!ShowAllColumns)
            {
                //Default worksheet view only showing commonly checked columns. Some columns should be left out.
                this.objectListViewSelectedWells.AllColumns.Clear();
                // AllColumns is ObjectListView's roster of columns it knows about for this table,
                // kept separately from the Columns collection actually shown. It is rebuilt from
                // scratch here, so columns registered by the designer but not re-added drop out of
                // the roster.
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColWell);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColExperimentType);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColExperiment);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColSampleName);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTargetType);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTarget);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColStatus);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConcentration);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColSupermix);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConcentrationPerWell);
                // The roster lists each Min before its Max, while the visible list below puts Max
                // first. The screen follows Columns, so this difference does not change what the
                // user sees.
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColPositive);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegative);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColPosPos);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColPosNeg);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegPos);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegNeg);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColLinkage);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAcceptedEvents);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNV);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColReferenceCopyNumber);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTargetCopyNumber);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Max);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Min);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Max);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Min);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColReferenceAssayNumber);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTargetAssayNumber);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColThreshold);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMeanPositives);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMeanNegatives);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMean);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColExperimentComments);
                // The default roster leaves out Unassigned, the cluster and threshold quality
                // columns, the reject, gate, trigger, flow and amplitude-range columns, the
                // version columns and the designer's empty trailing column.
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMergedWells);
                // Confidence at 68 percentage (1 sigma)
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMin68);
                // The 68 columns come last in both rosters, after MergedWells, which keeps the
                // 1-sigma bounds apart from the main confidence columns shown near the start.
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Max68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Min68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Max68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Min68);

                // Columns is rebuilt from empty, so the header order is exactly the array below.
                // The two arrays in this branch hold the same columns. They differ only in
                // Threshold: it follows TargetCopyNumber when ShowRatioExperimentType is false,
                // and follows TargetAssayNumber when it is true.
                this.objectListViewSelectedWells.Columns.Clear();
                // The flag is read from the main form at call time, so changing it has no visible
                // effect until this method runs again.
                if (!MainForm.QSMainForm.ShowRatioExperimentType)
                    this.objectListViewSelectedWells.Columns.AddRange(new ColumnHeader[]
                    {
                        this.olvColWell,
                        this.olvColExperimentType,
                        this.olvColExperiment,
                        this.olvColSampleName,
                        this.olvColTargetType,
                        this.olvColTarget,
                        this.olvColStatus,
                        this.olvColConcentration,
                        this.olvColSupermix,
                        this.olvColConcentrationPerWell,
                        this.olvColRWConfMax,
                        this.olvColRWConfMin,
                        this.olvColConfMax,
                        this.olvColConfMin,
                        this.olvColPositive,
                        this.olvColNegative,
                        this.olvColPosPos,
                        this.olvColPosNeg,
                        this.olvColNegPos,
                        this.olvColNegNeg,
                        this.olvColLinkage,
                        this.olvColAcceptedEvents,
                        this.olvColCNV,
                        this.olvColRWCNVMax,
                        this.olvColRWCNVMin,
                        this.olvColCNVMax,
                        this.olvColCNVMin,
                        this.olvColReferenceCopyNumber,
                        this.olvColTargetCopyNumber,
                        this.olvColThreshold,
                        this.olvColRatio,
                        this.olvColRWRatioMax,
                        this.olvColRWRatioMin,
                        this.olvColRatioMax,
                        this.olvColRatioMin,
                        this.olvColRatio2,
                        this.olvColRWRatio2Max,
                        this.olvColRWRatio2Min,
                        this.olvColRatio2Max,
                        this.olvColRatio2Min,
                        this.olvColReferenceAssayNumber,
                        this.olvColTargetAssayNumber,
                        this.olvColAmplitudeMeanPositives,
                        this.olvColAmplitudeMeanNegatives,
                        this.olvColAmplitudeMean,
                        this.olvColExperimentComments,
                        this.olvColMergedWells,
                        this.olvColRWConfMax68,
                        this.olvColRWConfMin68,
                        this.olvColConfMax68,
                        this.olvColConfMin68,
                        this.olvColRWCNVMax68,
                        this.olvColRWCNVMin68,
                        this.olvColCNVMax68,
                        this.olvColCNVMin68,
                        this.olvColRWRatioMax68,
                        this.olvColRWRatioMin68,
                        this.olvColRatioMax68,
                        this.olvColRatioMin68,
                        this.olvColRWRatio2Max68,
                        this.olvColRWRatio2Min68,
                        this.olvColRatio2Max68,
                        this.olvColRatio2Min68
                    });
                else
                    this.objectListViewSelectedWells.Columns.AddRange(new ColumnHeader[]
                    {
                        this.olvColWell,
                        this.olvColExperimentType,
                        this.olvColExperiment,
                        this.olvColSampleName,
                        this.olvColTargetType,
                        this.olvColTarget,
                        this.olvColStatus,
                        this.olvColConcentration,
                        this.olvColSupermix,
                        this.olvColConcentrationPerWell,
                        this.olvColRWConfMax,
                        this.olvColRWConfMin,
                        this.olvColConfMax,
                        this.olvColConfMin,
                        this.olvColPositive,
                        this.olvColNegative,
                        this.olvColPosPos,
                        this.olvColPosNeg,
                        this.olvColNegPos,
                        this.olvColNegNeg,
                        this.olvColLinkage,
                        this.olvColAcceptedEvents,
                        this.olvColCNV,
                        this.olvColRWCNVMax,
                        this.olvColRWCNVMin,
                        this.olvColCNVMax,
                        this.olvColCNVMin,
                        this.olvColReferenceCopyNumber,
                        this.olvColTargetCopyNumber,
                        this.olvColRatio,
                        this.olvColRWRatioMax,
                        this.olvColRWRatioMin,
                        this.olvColRatioMax,
                        this.olvColRatioMin,
                        this.olvColRatio2,
                        this.olvColRWRatio2Max,
                        this.olvColRWRatio2Min,
                        this.olvColRatio2Max,
                        this.olvColRatio2Min,
                        this.olvColReferenceAssayNumber,
                        this.olvColTargetAssayNumber,
                        this.olvColThreshold,
                        this.olvColAmplitudeMeanPositives,
                        this.olvColAmplitudeMeanNegatives,
                        this.olvColAmplitudeMean,
                        this.olvColExperimentComments,
                        this.olvColMergedWells,
                        this.olvColRWConfMax68,
                        this.olvColRWConfMin68,
                        this.olvColConfMax68,
                        this.olvColConfMin68,
                        this.olvColRWCNVMax68,
                        this.olvColRWCNVMin68,
                        this.olvColCNVMax68,
                        this.olvColCNVMin68,
                        this.olvColRWRatioMax68,
                        this.olvColRWRatioMin68,
                        this.olvColRatioMax68,
                        this.olvColRatioMin68,
                        this.olvColRWRatio2Max68,
                        this.olvColRWRatio2Min68,
                        this.olvColRatio2Max68,
                        this.olvColRatio2Min68
                    });
            }
            else
            {
                // Full layout: the default roster plus the quality, reject, width and amplitude
                // statistics, status, version, gate, trigger, rate, event and droplet columns. It
                // still omits Unassigned, LinkageMax and LinkageMin, Mode, AutomaticWellDetection,
                // ThresholdAuto, ThresholdManual, Selected, SingleWell, MultiWellQuality and the
                // empty column.
                this.objectListViewSelectedWells.AllColumns.Clear();
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColWell);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColExperimentType);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColExperiment);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColSampleName);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTargetType);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTarget);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColStatus);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConcentration);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColSupermix);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConcentrationPerWell);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColPositive);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegative);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColPosPos);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColPosNeg);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegPos);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegNeg);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColLinkage);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAcceptedEvents);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNV);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColReferenceCopyNumber);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTargetCopyNumber);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Max);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Min);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Max);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Min);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColReferenceAssayNumber);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTargetAssayNumber);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMeanPositives);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMeanNegatives);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMean);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColExperimentComments);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMergedWells);
                // In the roster, ClusterQuality precedes Threshold and ThresholdQuality follows
                // it, the same order the non-ratio visible layout uses below.
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColClusterQuality);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColThreshold);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColThresholdQuality);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColUseClusterAlgorithm);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColWasThresholded);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColBScore);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColWidthRejects);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColQualityRejects);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMinAmplitudeRejects);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColVerticalStreakRejects);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColWidthMean);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColWidthStdDev);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeStdDev);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeStdDevPositives);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeStdDevNegatives);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColNumberOfRejectedEvents);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColNumberOfSaturatedEvents);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColClogged);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColStatusBits);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColStatusToolTip);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColPeakDetectionVersion);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColPostAnalysisVersion);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMinWidthGate);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMinWidthGateConfidence);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMaxWidthGate);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMaxWidthGateConfidence);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColWidthGateSigmaMultiplier);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMinQualityGate);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMinQualityGateConfidence);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTriggerSigmaMultiplier);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTriggerFixedOffset);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColFlowRate);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColSampleRate);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColTotalEvents);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColDropletVolume);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColMinAmplitude);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMax);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMin);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColVerticalStreaks);

                // As in the default layout, the sixteen 68 columns are appended after every other
                // column.
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMax68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMin68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Max68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Min68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Max68);
                this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Min68);

                // The visible set is rebuilt from empty. As in the default branch, only Threshold
                // moves: between ClusterQuality and ThresholdQuality when ShowRatioExperimentType
                // is false, and straight after TargetAssayNumber when it is true, with the two
                // quality columns then adjacent.
                this.objectListViewSelectedWells.Columns.Clear();
                // Apart from that one column, both arrays end with the same diagnostic block and
                // then the 68 block.
                if (!MainForm.QSMainForm.ShowRatioExperimentType)
                    this.objectListViewSelectedWells.Columns.AddRange(new ColumnHeader[]
                    {
                        this.olvColWell,
                        this.olvColExperimentType,
                        this.olvColExperiment,
                        this.olvColSampleName,
                        this.olvColTargetType,
                        this.olvColTarget,
                        this.olvColStatus,
                        this.olvColConcentration,
                        this.olvColSupermix,
                        this.olvColConcentrationPerWell,
                        this.olvColRWConfMax,
                        this.olvColRWConfMin,
                        this.olvColConfMax,
                        this.olvColConfMin,
                        this.olvColPositive,
                        this.olvColNegative,
                        this.olvColPosPos,
                        this.olvColPosNeg,
                        this.olvColNegPos,
                        this.olvColNegNeg,
                        this.olvColLinkage,
                        this.olvColAcceptedEvents,
                        this.olvColCNV,
                        this.olvColRWCNVMax,
                        this.olvColRWCNVMin,
                        this.olvColCNVMax,
                        this.olvColCNVMin,
                        this.olvColReferenceCopyNumber,
                        this.olvColTargetCopyNumber,
                        this.olvColRatio,
                        this.olvColRWRatioMax,
                        this.olvColRWRatioMin,
                        this.olvColRatioMax,
                        this.olvColRatioMin,
                        this.olvColRatio2,
                        this.olvColRWRatio2Max,
                        this.olvColRWRatio2Min,
                        this.olvColRatio2Max,
                        this.olvColRatio2Min,
                        this.olvColReferenceAssayNumber,
                        this.olvColTargetAssayNumber,
                        this.olvColAmplitudeMeanPositives,
                        this.olvColAmplitudeMeanNegatives,
                        this.olvColAmplitudeMean,
                        this.olvColExperimentComments,
                        this.olvColMergedWells,
                        this.olvColClusterQuality,
                        this.olvColThreshold,
                        this.olvColThresholdQuality,
                        this.olvColUseClusterAlgorithm,
                        this.olvColWasThresholded,
                        this.olvColBScore,
                        this.olvColWidthRejects,
                        this.olvColQualityRejects,
                        this.olvColMinAmplitudeRejects,
                        this.olvColVerticalStreakRejects,
                        this.olvColWidthMean,
                        this.olvColWidthStdDev,
                        this.olvColAmplitudeStdDev,
                        this.olvColAmplitudeStdDevPositives,
                        this.olvColAmplitudeStdDevNegatives,
                        this.olvColNumberOfRejectedEvents,
                        this.olvColNumberOfSaturatedEvents,
                        this.olvColClogged,
                        this.olvColStatusBits,
                        this.olvColStatusToolTip,
                        this.olvColPeakDetectionVersion,
                        this.olvColPostAnalysisVersion,
                        this.olvColMinWidthGate,
                        this.olvColMinWidthGateConfidence,
                        this.olvColMaxWidthGate,
                        this.olvColMaxWidthGateConfidence,
                        this.olvColWidthGateSigmaMultiplier,
                        this.olvColMinQualityGate,
                        this.olvColMinQualityGateConfidence,
                        this.olvColTriggerSigmaMultiplier,
                        this.olvColTriggerFixedOffset,
                        this.olvColFlowRate,
                        this.olvColSampleRate,
                        this.olvColTotalEvents,
                        this.olvColDropletVolume,
                        this.olvColMinAmplitude,
                        this.olvColAmplitudeMax,
                        this.olvColAmplitudeMin,
                        this.olvColVerticalStreaks,
                        this.olvColRWConfMax68,
                        this.olvColRWConfMin68,
                        this.olvColConfMax68,
                        this.olvColConfMin68,
                        this.olvColRWCNVMax68,
                        this.olvColRWCNVMin68,
                        this.olvColCNVMax68,
                        this.olvColCNVMin68,
                        this.olvColRWRatioMax68,
                        this.olvColRWRatioMin68,
                        this.olvColRatioMax68,
                        this.olvColRatioMin68,
                        this.olvColRWRatio2Max68,
                        this.olvColRWRatio2Min68,
                        this.olvColRatio2Max68,
                        this.olvColRatio2Min68
                    });
                else
                    this.objectListViewSelectedWells.Columns.AddRange(new ColumnHeader[]
                    {
                        this.olvColWell,
                        this.olvColExperimentType,
                        this.olvColExperiment,
                        this.olvColSampleName,
                        this.olvColTargetType,
                        this.olvColTarget,
                        this.olvColStatus,
                        this.olvColConcentration,
                        this.olvColSupermix,
                        this.olvColConcentrationPerWell,
                        this.olvColRWConfMax,
                        this.olvColRWConfMin,
                        this.olvColConfMax,
                        this.olvColConfMin,
                        this.olvColPositive,
                        this.olvColNegative,
                        this.olvColPosPos,
                        this.olvColPosNeg,
                        this.olvColNegPos,
                        this.olvColNegNeg,
                        this.olvColLinkage,
                        this.olvColAcceptedEvents,
                        this.olvColCNV,
                        this.olvColRWCNVMax,
                        this.olvColRWCNVMin,
                        this.olvColCNVMax,
                        this.olvColCNVMin,
                        this.olvColReferenceCopyNumber,
                        this.olvColTargetCopyNumber,
                        this.olvColRatio,
                        this.olvColRWRatioMax,
                        this.olvColRWRatioMin,
                        this.olvColRatioMax,
                        this.olvColRatioMin,
                        this.olvColRatio2,
                        this.olvColRWRatio2Max,
                        this.olvColRWRatio2Min,
                        this.olvColRatio2Max,
                        this.olvColRatio2Min,
                        this.olvColReferenceAssayNumber,
                        this.olvColTargetAssayNumber,
                        this.olvColThreshold,
                        this.olvColAmplitudeMeanPositives,
                        this.olvColAmplitudeMeanNegatives,
                        this.olvColAmplitudeMean,
                        this.olvColExperimentComments,
                        this.olvColMergedWells,
                        this.olvColClusterQuality,
                        this.olvColThresholdQuality,
                        this.olvColUseClusterAlgorithm,
                        this.olvColWasThresholded,
                        this.olvColBScore,
                        this.olvColWidthRejects,
                        this.olvColQualityRejects,
                        this.olvColMinAmplitudeRejects,
                        this.olvColVerticalStreakRejects,
                        this.olvColWidthMean,
                        this.olvColWidthStdDev,
                        this.olvColAmplitudeStdDev,
                        this.olvColAmplitudeStdDevPositives,
                        this.olvColAmplitudeStdDevNegatives,
                        this.olvColNumberOfRejectedEvents,
                        this.olvColNumberOfSaturatedEvents,
                        this.olvColClogged,
                        this.olvColStatusBits,
                        this.olvColStatusToolTip,
                        this.olvColPeakDetectionVersion,
                        this.olvColPostAnalysisVersion,
                        this.olvColMinWidthGate,
                        this.olvColMinWidthGateConfidence,
                        this.olvColMaxWidthGate,
                        this.olvColMaxWidthGateConfidence,
                        this.olvColWidthGateSigmaMultiplier,
                        this.olvColMinQualityGate,
                        this.olvColMinQualityGateConfidence,
                        this.olvColTriggerSigmaMultiplier,
                        this.olvColTriggerFixedOffset,
                        this.olvColFlowRate,
                        this.olvColSampleRate,
                        this.olvColTotalEvents,
                        this.olvColDropletVolume,
                        this.olvColMinAmplitude,
                        this.olvColAmplitudeMax,
                        this.olvColAmplitudeMin,
                        this.olvColVerticalStreaks,
                        this.olvColRWConfMax68,
                        this.olvColRWConfMin68,
                        this.olvColConfMax68,
                        this.olvColConfMin68,
                        this.olvColRWCNVMax68,
                        this.olvColRWCNVMin68,
                        this.olvColCNVMax68,
                        this.olvColCNVMin68,
                        this.olvColRWRatioMax68,
                        this.olvColRWRatioMin68,
                        this.olvColRatioMax68,
                        this.olvColRatioMin68,
                        this.olvColRWRatio2Max68,
                        this.olvColRWRatio2Min68,
                        this.olvColRatio2Max68,
                        this.olvColRatio2Min68
                    });
            }
        }

        /// <summary>
        /// Reloads the table from the current plate selection. The order is: apply default merging
        /// for the selection, empty the shared WellView lists, rebuild the image list, clear rows
        /// and sort state, set the image getters, load rows for the display mode, and optionally
        /// refresh the plate controls' icons. SortRowObjectsByValue calls this first, so every
        /// custom sort starts from the same freshly loaded, unsorted rows.
        /// </summary>
        public void LoadObjectListViewSelectedWells(bool UpdateImages = false)
        {
            // When QSAnalyzeCharts reports it is inside its shared initialization, nothing is
            // touched, not even visibility, and the table keeps its previous rows.
            if (QSAnalyzeCharts.InSharedInitializeMethod)
                return;

            // The list is hidden while it is emptied and refilled, and made visible again at the
            // end. The intermediate states are therefore not painted.
            this.objectListViewSelectedWells.Visible = false;
            // The local alias refers to the same control as the field, so every change below
            // affects this instance's list.
            ObjectListView ListView = objectListViewSelectedWells;

            // This runs before the selection is read, so anything it changes on the analyze
            // control is already in place when the selection list is inspected.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.UpdateMergedGUIInAnalyzeMode();
            int i = 0, j = 0;
            // A null or empty selection skips the default merge step entirely. The rows loaded
            // below then reflect whatever merge state already exists.
            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0))
            {
                // Collects the w member of each selected plate control, in selection order. This
                // list is used only on the non-GUI path below.
                System.Collections.ArrayList Wells = new System.Collections.ArrayList();

                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                    Wells.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w);

                // With ShowGUI set, the analyze control applies the default merge from its own
                // selection. Otherwise the main form does it from the collected Wells, and the
                // flag is passed along.
                if (MainForm.QSMainForm.ShowGUI)
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
                else
                    MainForm.QSMainForm.SetDefaultMergedWellsBasedOnAnalyzeSelection(Wells, MainForm.QSMainForm.ShowGUI);
            }

            // These collections are static on WellView, so clearing them here empties them for
            // every QSTableCtrl instance, not just this one.
            WellView.AllMergedFAMVICWells.Clear();
            WellView.AllFAMVICWells.Clear();

            // The image list is rebuilt before any rows are set, so the keys returned by the image
            // getters below already resolve when the rows are first drawn.
            this.SetExperimentImages();


            // Dropping the rows and the selection, then clearing the primary, secondary and
            // selected columns, means the new rows appear in the order the WellView getter returns
            // them. Turning sort indicators off also removes any header arrow left by an earlier
            // sort.
            ListView.ClearObjects();
            ListView.SelectObject(null);
            ListView.PrimarySortColumn = null;
            ListView.SecondarySortColumn = null;
            ListView.SelectedColumn = null;
            ListView.ShowSortIndicators = false;
            // Forces the emptied control to repaint before the static lists are cleared and
            // refilled.
            ListView.Update();

            // The second set of clears covers the checked, per-channel and merged lists too. After
            // this point every WellView collection named here is empty until the getter calls
            // below fill what they use.
            WellView.AllFAMWellsForObjectListViewChecked.Clear();
            WellView.AllVICWellsForObjectListViewChecked.Clear();
            WellView.AllFAMVICWells.Clear();
            WellView.AllFAMWells.Clear();
            WellView.AllVICWells.Clear();
            WellView.AllMergedFAMVICWells.Clear();
            WellView.AllMergedFAMWells.Clear();
            WellView.AllMergedVICWells.Clear();

            // A string returned from an ObjectListView ImageGetter is used as a key into the
            // SmallImageList. ExperimentName therefore selects the experiment image keyed by that
            // name in SetExperimentImages, and a name with no matching key shows no icon.
            this.olvColExperimentType.ImageGetter = delegate(object x)
            {
                if (x is WellView)
                {
                    WellView Temp = (WellView)x;
                    return Temp.ExperimentName;
                }
                else
                {
                    // Rows always come from the WellView getters below, whose results also assign
                    // to List<WellView> in SortRowObjectsByValue. So this throw is reached only if
                    // some other object type is put into the list.
                    throw new ArgumentException("Should be Well");
                }
            };

            // TargetType is used as the image key for this column. It must match a key copied from
            // the main form's imageList1, or an experiment name, for an icon to appear.
            this.olvColTargetType.ImageGetter = delegate(object x)
            {
                if (x is WellView)
                {
                    WellView Temp = (WellView)x;
                    return Temp.TargetType;
                }
                else
                {
                    throw new ArgumentException("Should be Well");
                }
            };

            // A selection of zero or one well forces the single-well rows whatever
            // tableDisplayMode says. Only with two or more selected wells do MERGED and BOTH take
            // effect.
            if (MainForm.QSMainForm.tableDisplayMode == MainForm.TableDisplayMode.SINGLE
                || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count <= 1)
            {
                // AlternatingFAMVICWells is passed through unchanged to each getter and controls
                // the row layout they produce.
                ListView.SetObjects(WellView.GetFAMVICSelectedWells(MainForm.QSMainForm.AlternatingFAMVICWells));
            }                
            else if (MainForm.QSMainForm.tableDisplayMode == MainForm.TableDisplayMode.MERGED)
            {
                // Merged mode with two or more selected wells lists only the merged rows.
                ListView.SetObjects(WellView.GetMergedFAMVICSelectedWells(MainForm.QSMainForm.AlternatingFAMVICWells));
            }                
            else if (MainForm.QSMainForm.tableDisplayMode == MainForm.TableDisplayMode.BOTH)
            {
                // BOTH mode loads the combined merged and single rows. The flag is forwarded as it
                // stands.
                if (MainForm.QSMainForm.AlternatingFAMVICWells)
                    ListView.SetObjects(WellView.GetMergedAndSingleFAMVICSelectedWells(MainForm.QSMainForm.AlternatingFAMVICWells));
                else
                    ListView.SetObjects(WellView.GetMergedAndSingleFAMVICSelectedWells(MainForm.QSMainForm.AlternatingFAMVICWells));
            }

            // When requested, the icons of the plate controls behind the listed rows are redrawn.
            // First this is done for every control in a merged group, then for every selected
            // control. The table's own rows are not changed by this block.
            if (UpdateImages)
            {
                //Set the correct icon for each well

                if (MainForm.QSMainForm.MergedList.Count > 0)
                {
                    // The outer loops walk each merged group and each member in it. For every
                    // member the whole FAMVICSelectedWells list is scanned, so the cost is members
                    // times rows.
                    for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count; i++)
                    {
                        for (j = 0; j < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i].Count; j++)
                        {
                            // A control that backs several rows matches once per row, and its
                            // images are reset once for each match.
                            foreach (WellView w in WellView.FAMVICSelectedWells)
                            {
                                if (w.Ctrl == MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i][j])
                                {
                                    // The control is hidden while its two channel images and its
                                    // experiment image are reset, and shown again at the end of
                                    // the block, so the partial redraw is not painted.
                                    w.Ctrl.Visible = false;
                                    // Both channel images are set before the experiment image. The
                                    // false argument is passed the same way in this loop and in
                                    // the selection loop below.
                                    MainForm.QSMainForm.SetTargetTypeImage(w.Ctrl, "Ch1");
                                    MainForm.QSMainForm.SetTargetTypeImage(w.Ctrl, "Ch2");
                                    MainForm.QSMainForm.SetExperimentImage(w.Ctrl, false);

                                    // Each picture box is written only when it is hidden, so
                                    // already-visible boxes are left as they are. After this block
                                    // all three boxes are visible.
                                    if (w.Ctrl.FAMPictureBox.Visible == false)
                                        w.Ctrl.FAMPictureBox.Visible = true;
                                    if (w.Ctrl.VICPictureBox.Visible == false)
                                        w.Ctrl.VICPictureBox.Visible = true;
                                    if (w.Ctrl.ExperimentPictureBox.Visible == false)
                                        w.Ctrl.ExperimentPictureBox.Visible = true;

                                    w.Ctrl.Visible = true;                                    
                                }
                            }
                        }
                    }
                }

                // The selected controls get the same refresh. A control that is both in a merged
                // group and selected is refreshed twice in one call.
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    foreach (WellView w in WellView.FAMVICSelectedWells)
                    {
                        if (w.Ctrl == MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i])
                        {
                            w.Ctrl.Visible = false;
                            MainForm.QSMainForm.SetTargetTypeImage(w.Ctrl, "Ch1");
                            MainForm.QSMainForm.SetTargetTypeImage(w.Ctrl, "Ch2");
                            MainForm.QSMainForm.SetExperimentImage(w.Ctrl, false);

                            if (w.Ctrl.FAMPictureBox.Visible == false)
                                w.Ctrl.FAMPictureBox.Visible = true;
                            if (w.Ctrl.VICPictureBox.Visible == false)
                                w.Ctrl.VICPictureBox.Visible = true;
                            if (w.Ctrl.ExperimentPictureBox.Visible == false)
                                w.Ctrl.ExperimentPictureBox.Visible = true;

                            w.Ctrl.Visible = true;
                        }
                    }
                }
            }

            // The table is shown again and repainted only after all rows and icons are in place.
            ListView.Visible = true;
            ListView.Update();
        }

        /// <summary>
        /// Replaces the cell tooltip only for the Status column, using the row's StatusToolTip.
        /// Every other column keeps ObjectListView's default tooltip, and the 20-second delay set
        /// in Initialize applies to all of them.
        /// </summary>
        private void objectListViewSelectedWells_CellToolTipShowing (object sender, ToolTipShowingEventArgs e)
        {
            //Changes the text of the tooltip to whatever they want.

            if ((e.Column == this.olvColStatus) &&
                (e.Model is WellView) && (e.Model != null))
            {
                // e.Text is set only for Status cells. Leaving it unchanged for other columns
                // keeps their default tooltip text.
                e.Text = ((WellView)e.Model).StatusToolTip;
            }
        }

        /// <summary>
        /// Mirrors the table's row selection into the analyze control's
        /// tableSelectedAnalyzePlateWellList and toggles the related buttons and panels on that
        /// control.
        /// </summary>
        private void objectListViewSelectedWells_SelectionChanged(object sender, EventArgs e)
        {
            // selList refers to the analyze control's own list, which is edited in place rather
            // than replaced. Other code holding that list sees the new selection at once.
            List<QSMiniWellInfoCtrl> selList = MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableSelectedAnalyzePlateWellList;
            int j;
            // With at least one row selected, the analyze control's panel1 is enabled and its
            // table-select button is shown. Clearing the selection hides the button and re-enables
            // the table GUI with a true first argument.
            if (objectListViewSelectedWells.SelectedObjects.Count > 0)
            {
                if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.CHARTS)
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.EnableAnalyzeTableGUI(false, false, true);
                else
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.EnableAnalyzeTableGUI(false, false, true);

                // panel1 is enabled explicitly after the EnableAnalyzeTableGUI call, so it ends up
                // enabled whatever that call did to it.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.panel1.Enabled = true;         

                // The count is read once. All indexing below uses this snapshot of
                // SelectedObjects.
                int iSelectedCount = objectListViewSelectedWells.SelectedObjects.Count;
                WellView w = null;
                List<WellView> objList = (List<WellView>)objectListViewSelectedWells.Objects;

                // Holds the control of every selected row, duplicates included. It serves only as
                // the membership test for the pruning pass that follows the loop.
                List<QSMiniWellInfoCtrl> fullSelectList = new List<QSMiniWellInfoCtrl>();
            
                // Controls not yet in selList are appended in selection order, and ones already
                // present keep their position. Two selected rows backed by the same control add it
                // only once. The loop after this one runs backward, so RemoveAt never shifts an
                // index still to be visited, and selList ends up holding exactly the selected
                // controls.
                for (j = 0; j < iSelectedCount; j++)
                {
                    w = (WellView)objectListViewSelectedWells.SelectedObjects[j];
                    fullSelectList.Add(w.Ctrl);

                    if (!selList.Contains(w.Ctrl))
                        selList.Add(w.Ctrl);
                }

                // REMOVE THE DESELECTED LIST CTRL ITEMS MANUALLY NOW
                for (int i = selList.Count - 1; i >= 0; i--)
                    if (!fullSelectList.Contains(selList[i]))
                        selList.RemoveAt(i);

                // The table-select button is shown only while at least one row is selected. The
                // empty-selection branch below hides it again.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonTableSelect.Visible = true;
            }
            else
            {
                // Clearing in place keeps the same list object that other code reads. An empty
                // table selection therefore leaves the analyze control with no table-selected
                // wells.
                selList.Clear();
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonTableSelect.Visible = false;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.EnableAnalyzeTableGUI(true, false, true);
            }
        }

        //------------------------ Custom Sorter sorting Code BEGIN---------------------

        public string GetTableValueByColumn(OLVColumn ColumnToSort, WellView tempWellView)
        {
            // Maps a column to the sortable text of one row by its AspectName, not its header
            // text, so relabelling a header never changes sorting. Matching is exact and
            // case-sensitive. A new column sorts by its own values only once a case with its exact
            // AspectName is added here.
            string Value = ""; //placeholder
            // Every branch returns a string, so SortRowObjectsByValue always works from text and
            // decides per value whether it parses as a number.
            switch (ColumnToSort.AspectName)
            {
                // The identity columns come first: well, experiment, sample, target and status
                // values are returned unchanged, so they sort numerically only when their text
                // parses as a number.
                case "Well":
                    return tempWellView.Well;
                case "ExperimentType":
                    return tempWellView.ExperimentType;
                case "Experiment":
                    return tempWellView.Experiment;
                case "SampleName":
                    return tempWellView.SampleName;                    
                case "TargetType":
                    return tempWellView.TargetType;
                case "Target":
                    return tempWellView.Target;
                case "Status":
                    return tempWellView.Status;
                case "ClusterQuality":
                    return tempWellView.ClusterQuality;
                case "ThresholdQuality":
                    return tempWellView.ThresholdQuality;
                case "UseClusterAlgorithm":
                    return tempWellView.UseClusterAlgorithm;
                case "WasThresholded":
                    return tempWellView.WasThresholded;                
                // The concentration and confidence-bound cases return the row's text as stored.
                // Whether it sorts as a number depends on that text parsing in en-US format.
                case "Conc":
                    return tempWellView.Conc;
                case "ConcPerWell":
                    return tempWellView.ConcPerWell;
                case "Supermix":
                    return tempWellView.Supermix;
                case "RWConfMin":
                    return tempWellView.RWConfMin;
                case "RWConfMax":
                    return tempWellView.RWConfMax;
                case "RWConfMin68":
                    return tempWellView.RWConfMin68;
                case "RWConfMax68":
                    return tempWellView.RWConfMax68;
                case "ConfMin":
                    return tempWellView.ConfMin;
                case "ConfMax":
                    return tempWellView.ConfMax;
                case "ConfMin68":
                    return tempWellView.ConfMin68;
                case "ConfMax68":
                    return tempWellView.ConfMax68;
                case "Positive":
                    return tempWellView.Positive;
                case "Negative":
                    return tempWellView.Negative;
                case "AcceptedEvents":
                    return tempWellView.AcceptedEvents;
                case "CNV":
                    return tempWellView.CNV;
                case "RWCNVMax":
                    return tempWellView.RWCNVMax;
                case "RWCNVMin":
                    return tempWellView.RWCNVMin;
                case "RWCNVMax68":
                    return tempWellView.RWCNVMax68;
                case "RWCNVMin68":
                    return tempWellView.RWCNVMin68;
                case "CNVMax":
                    return tempWellView.CNVMax;
                case "CNVMin":
                    return tempWellView.CNVMin;                
                case "CNVMax68":
                    return tempWellView.CNVMax68;
                case "CNVMin68":
                    return tempWellView.CNVMin68;
                case "ReferenceCopyNumber":
                    return tempWellView.ReferenceCopyNumber;
                case "TargetCopyNumber":
                    return tempWellView.TargetCopyNumber;
                case "Ratio":
                    return tempWellView.Ratio;
                case "RWRatioMax":
                    return tempWellView.RWRatioMax;
                case "RWRatioMin":
                    return tempWellView.RWRatioMin;
                case "RWRatioMax68":
                    return tempWellView.RWRatioMax68;
                case "RWRatioMin68":
                    return tempWellView.RWRatioMin68;
                case "RatioMax":
                    return tempWellView.RatioMax;
                case "RatioMin":
                    return tempWellView.RatioMin;                
                case "RatioMax68":
                    return tempWellView.RatioMax68;
                case "RatioMin68":
                    return tempWellView.RatioMin68;
                case "Ratio2":
                    return tempWellView.Ratio2;
                case "RWRatio2Max":
                    return tempWellView.RWRatio2Max;
                case "RWRatio2Min":
                    return tempWellView.RWRatio2Min;
                case "RWRatio2Max68":
                    return tempWellView.RWRatio2Max68;
                case "RWRatio2Min68":
                    return tempWellView.RWRatio2Min68;
                case "Ratio2Max":
                    return tempWellView.Ratio2Max;
                case "Ratio2Min":
                    return tempWellView.Ratio2Min;
                case "Ratio2Max68":
                    return tempWellView.Ratio2Max68;
                case "Ratio2Min68":
                    return tempWellView.Ratio2Min68;
                case "ReferenceAssayNumber":
                    return tempWellView.ReferenceAssayNumber;
                case "TargetAssayNumber":
                    return tempWellView.TargetAssayNumber;
                case "Mode":
                    return tempWellView.Mode;
                case "Threshold":
                    return tempWellView.Threshold;
                case "AmplitudeMeanPositives":
                    return tempWellView.AmplitudeMeanPositives;
                case "AmplitudeMeanNegatives":
                    return tempWellView.AmplitudeMeanNegatives;
                case "AmplitudeMean":
                    return tempWellView.AmplitudeMean;
                case "ExperimentComments":
                    return tempWellView.ExperimentComments;
                case "MergedWells":
                    return tempWellView.MergedWells;



                // The reject, statistics, gate, trigger and rate cases cover columns that appear
                // only in the full layout of SetTableColumns, but they are matched the same way as
                // the rest.
                case "WidthRejects":
                    return tempWellView.WidthRejects;
                case "QualityRejects":
                    return tempWellView.QualityRejects;
                case "MinAmplitudeRejects":
                    return tempWellView.MinAmplitudeRejects;
                case "VerticalStreakRejects":
                    return tempWellView.VerticalStreakRejects;
                case "WidthMean":
                    return tempWellView.WidthMean;
                case "WidthStdDev":
                    return tempWellView.WidthStdDev;
                case "AmplitudeStdDev":
                    return tempWellView.AmplitudeStdDev;
                case "AmplitudeStdDevPositives":
                    return tempWellView.AmplitudeStdDevPositives;
                case "AmplitudeStdDevNegatives":
                    return tempWellView.AmplitudeStdDevNegatives;
                case "NumberOfRejectedEvents":
                    return tempWellView.NumberOfRejectedEvents;
                case "NumberOfSaturatedEvents":
                    return tempWellView.NumberOfSaturatedEvents;
                case "AutomaticWellDetection":
                    return tempWellView.AutomaticWellDetection;
                case "ThresholdAuto":
                    return tempWellView.ThresholdAuto;
                case "ThresholdManual":
                    return tempWellView.ThresholdManual;
                case "Selected":
                    return tempWellView.Selected;
                case "Clogged":
                    return tempWellView.Clogged;
                case "StatusBits":
                    return tempWellView.StatusBitsString;
                case "StatusToolTipString":
                    return tempWellView.StatusToolTipString;
                case "PeakDetectionVersion":
                    return tempWellView.PeakDetectionVersion;
                case "PostAnalysisVersion":
                    return tempWellView.PostAnalysisVersion;
                case "MinWidthGate":
                    return tempWellView.MinWidthGate;
                case "MinWidthGateConfidence":
                    return tempWellView.MinWidthGateConfidence;
                case "MaxWidthGate":
                    return tempWellView.MaxWidthGate;
                case "MaxWidthGateConfidence":
                    return tempWellView.MaxWidthGateConfidence;
                case "WidthGateSigmaMultiplier":
                    return tempWellView.WidthGateSigmaMultiplier;
                case "MinQualityGate":
                    return tempWellView.MinQualityGate;
                case "MinQualityGateConfidence":
                    return tempWellView.MinQualityGateConfidence;
                case "TriggerSigmaMultiplier":
                    return tempWellView.TriggerSigmaMultiplier;
                case "TriggerFixedOffset":
                    return tempWellView.TriggerFixedOffset;
                case "FlowRate":
                    return tempWellView.FlowRate;
                case "SampleRate":
                    return tempWellView.SampleRate;
                case "SingleWell":
                    return tempWellView.SingleWell;
                case "TotalEvents":
                    return tempWellView.TotalEvents;

                // The two-channel count cases are listed apart from the others, but the switch
                // order does not matter, because each AspectName matches at most one case.
                case "PosPos":
                    return tempWellView.PosPos;
                case "PosNeg":
                    return tempWellView.PosNeg;
                case "NegPos":
                    return tempWellView.NegPos;
                case "NegNeg":
                    return tempWellView.NegNeg;
                case "Unassigned":
                    return tempWellView.Unassigned;
                case "BScore":
                    return tempWellView.BScore;
                case "Linkage":
                    return tempWellView.Linkage;
                case "LinkageMax":
                    return tempWellView.LinkageMax;
                case "LinkageMin":
                    return tempWellView.LinkageMin;
                case "MulitWellClusterQuality":
                    return tempWellView.MultiWellClusterQuality;
                case "MulitWellThresholdQuality":
                    return tempWellView.MultiWellThresholdQuality;
                case "DropletVolume":
                    return tempWellView.DropletVolume;
                case "MinAmplitude":
                    return tempWellView.MinAmplitude;
                case "AmplitudeMax":
                    return tempWellView.AmplitudeMax;
                case "AmplitudeMin":
                    return tempWellView.AmplitudeMin;
                case "VerticalStreaks":
                    return tempWellView.VerticalStreaks;
                // An unmatched aspect returns "". All rows then land in the text bucket under
                // the same key and keep their loaded order in either direction.
                default:
                    return Value;
            }
        }        

        /// <summary>
        /// Sorts the rows by one column, ascending or descending, and reloads the table with the
        /// result. It first reloads the table so it starts from clean state, then picks the same
        /// row list LoadObjectListViewSelectedWells would show. Each row's text is split into
        /// numeric values, ordered by number, and other text, ordered by the default string
        /// comparer. The ordered list is pushed into the table that matches QSAnalyzeMode.
        /// </summary>
        public void SortRowObjectsByValue(OLVColumn ColumnToSort, SortOrder sortOrder)
        {
            // htIntegers holds one row per key, with the key being the parsed number scaled to a
            // long. htStrings groups rows that share the same text under one key, in visit order.
            SortedDictionary<long, WellView> htIntegers = new SortedDictionary<long, WellView>();
            SortedDictionary<string, List<WellView>> htStrings = new SortedDictionary<string, List<WellView>>();

            // The table chosen here depends on QSAnalyzeMode, not on which instance received the
            // click. Its reload also clears the rows, the selection and the sort indicators before
            // the new order is applied.
            if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.CHARTS)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
            else
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);

            // This choice gives the same result as the one in LoadObjectListViewSelectedWells,
            // just tested in another order. MERGED with two or more selected wells gives merged
            // rows, SINGLE or at most one selected well gives single rows, and BOTH otherwise
            // gives the combined list.
            List<WellView> tobeList = null;

            if (MainForm.QSMainForm.tableDisplayMode == MainForm.TableDisplayMode.MERGED
                && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                tobeList = WellView.GetMergedFAMVICSelectedWells(MainForm.QSMainForm.AlternatingFAMVICWells);
            }
            else if (MainForm.QSMainForm.tableDisplayMode == MainForm.TableDisplayMode.SINGLE
                || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count <= 1)
            {
                tobeList = WellView.GetFAMVICSelectedWells(MainForm.QSMainForm.AlternatingFAMVICWells);
            }
            else 
            {
                if (MainForm.QSMainForm.tableDisplayMode == MainForm.TableDisplayMode.BOTH)
                    tobeList = WellView.GetMergedAndSingleFAMVICSelectedWells(MainForm.QSMainForm.AlternatingFAMVICWells);
            }

            WellView w = null;

            long k = 0;
            double number = 0;
            int j = 0;
            string key;

            // A fixed en-US culture makes "2.5" parse the same under any UI culture, while "2,5"
            // does not parse and sorts as text. NumberStyles.Float allows surrounding spaces, a
            // sign, a decimal point and an exponent, but no thousands separators, so "1,234" is
            // also treated as text.
            CultureInfo ci = CultureInfo.CreateSpecificCulture("en-US");

            // The final order is built here. Numbers and text are concatenated into this one list,
            // whose order becomes the table's row order.
            List<WellView> list = new List<WellView>();

            // Ascending visits rows in loaded order and places every numeric row before every text
            // row.
            if (sortOrder == SortOrder.Ascending)
            {
                for (j = 0; j < tobeList.Count; j++)
                {
                    w = tobeList[j];

                    key = GetTableValueByColumn(ColumnToSort, w);

                    // SortedDictionary does not accept a null key, so a null value is turned into
                    // "" and sorts with the empty text rows.
                    if (key == null)
                        key = "";

                    bool IsNumeric = Double.TryParse(key, NumberStyles.Float, ci, out number);

                    if (IsNumeric) 
                    {
                        // Scaling by one million keeps six decimal places before the cast drops
                        // the rest toward zero. For example, 2.5 becomes 2500000 and 2.4999999
                        // becomes 2499999. Values that differ only after the sixth decimal place
                        // land on the same key.
                        k = (long)(number * 1000000);

                        while (htIntegers.ContainsKey(k)) k++;
                        // A taken key is bumped by one until a free one is found. Two rows both at
                        // 3 get 3000000 and 3000001, in visit order, so equal numbers keep their
                        // loaded order.
                        htIntegers.Add(k, w);
                    }
                    else
                    {
                        if (!htStrings.ContainsKey(key)) htStrings.Add(key, new List<WellView>());
                        // Rows with equal text share one key and keep the order they were visited
                        // in.
                        htStrings[key].Add(w);
                    }
                }


                // Keys come out in ascending numeric order, so the smallest value is first.
                // Negative numbers, which scale to negative keys, come before zero.
                foreach (long o in htIntegers.Keys)
                {
                    w = htIntegers[o];
                    list.Add(w);
                }

                // Text rows follow all numeric rows, ordered by key with the default string
                // comparer. The empty key, used for null or blank values, comes first among them.
                foreach (string o in htStrings.Keys)
                {
                    list.AddRange(htStrings[o]);
                }
            }
                    
            // Descending walks the rows from last to first. It then reverses both the text groups
            // and the numeric keys, so text rows come before numeric ones and the largest number
            // ends the list.
            if (sortOrder == SortOrder.Descending)
            {
                // Visiting backward and then reversing the output leaves equal values in loaded
                // order. For example, rows A and B both at 3 are visited B then A, giving B
                // 3000000 and A 3000001, and the reversed output yields A then B.
                for (j = tobeList.Count - 1; j >= 0; j--)
                {
                    w = tobeList[j];

                    key = GetTableValueByColumn(ColumnToSort, w);

                    if (key == null)
                        key = "";

                    bool IsNumeric = Double.TryParse(key, NumberStyles.Float, ci, out number);

                    if (IsNumeric)
                    {
                        k = (long)(number * 1000000);

                        while (htIntegers.ContainsKey(k)) k++;
                        htIntegers.Add(k, w);
                    }
                    else
                    {
                        if (!htStrings.ContainsKey(key)) htStrings.Add(key, new List<WellView>());
                        htStrings[key].Add(w);
                    }
                }


                // Text groups are emitted from the highest key down. Each group is reversed to
                // undo the backward visit, so rows with equal text appear in loaded order.
                foreach (KeyValuePair<string, List<WellView>> pair in htStrings.Reverse())
                {
                    list.AddRange(Enumerable.Reverse(pair.Value));
                }
                
                // Numbers follow the text rows, from the largest key down, with bumped duplicates
                // coming out in loaded order as traced above.
                foreach (KeyValuePair<long, WellView> pair in htIntegers.Reverse())
                {
                    w = pair.Value;
                    list.Add(w);
                }
            }

            // Only the CHARTS and ADVANCED modes receive the sorted list; in any other mode the
            // list is built and then dropped. The rows are cleared before SetObjects so the new
            // order replaces the old one completely.
            if (MainForm.QSMainForm.QSAnalyzeMode == (MainForm.AnalyzeMode.CHARTS))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.objectListViewSelectedWells.ClearObjects();

                // By setting this flag to true, we avoid getting into an infinite loop since the sort event is fired when we set an
                // object list source.
                SkipTableSort = true;
                // This is where the re-entrant sort request arrives. With SkipTableSort raised,
                // BeforeSorting cancels it, so the custom order just built stays in place.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.objectListViewSelectedWells.SetObjects(list);
                SkipTableSort = false;
            }
            else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
            {
                // The advanced-mode table gets the same clear, raise, set and lower sequence as
                // the charts table.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.objectListViewSelectedWells.ClearObjects();

                // By setting this flag to true, we avoid getting into an infinite loop since the sort event is fired when we set an
                // object list source.
                SkipTableSort = true;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.objectListViewSelectedWells.SetObjects(list);
                SkipTableSort = false;
            }
        }

        /// <summary>
        /// Handles every sort request from the table. It cancels requests that arrive while
        /// SkipTableSort is raised. Requests with a real column and direction go to
        /// SortRowObjectsByValue and are then cancelled, so ObjectListView's own string ordering
        /// never runs.
        /// </summary>
        private void objectListViewSelectedWells_BeforeSorting(object sender, BeforeSortingEventArgs e)
        {
            // This method overrides the normal sorting behaviour of object list view and instead first parses the values to sort
            // If values are numbers, they are actually sorted as numbers, whereas the normal sorting functionality would sort 
            // numeric values as strings. ie "10" would be less than "20".

            ObjectListView olv = (ObjectListView)sender;

            // Cancelling here stops the sort triggered by SortRowObjectsByValue's own SetObjects
            // call, which would otherwise start a fresh custom sort over and over.
            if (this.SkipTableSort)
            {
                e.Canceled = true;
                return;
            }

            // With no column, or with SortOrder.None, the event is left uncancelled, and
            // ObjectListView goes ahead with its own handling for that request.
            if ((e.ColumnToSort != null) && (e.SortOrder != SortOrder.None))
            {
                SortRowObjectsByValue(e.ColumnToSort, e.SortOrder);

                // Because the built-in sort is cancelled, the last sort column and order are
                // recorded here by hand. ObjectListView works out the direction of the next click
                // on the same header from these values.
                olv.LastSortColumn = e.ColumnToSort;
                olv.LastSortOrder = e.SortOrder;

                // Cancelling is required after the custom sort. Otherwise ObjectListView would
                // sort the rows again as strings and undo the numeric order.
                e.Canceled = true;
            }
        }

        //------------------------ Custom Sorter sorting Code END----------------------

        public void CopyListViewItems(QSTableCtrl origTable)
        {
        }
    }
}
