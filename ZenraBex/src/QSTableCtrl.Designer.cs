namespace ZenraBex
{
    partial class QSTableCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrightIdeasSoftware.FilterMenuBuilder filterMenuBuilder1 = new BrightIdeasSoftware.FilterMenuBuilder();
            this.panelMainTableCtrl = new System.Windows.Forms.Panel();
            this.objectListViewSelectedWells = new BrightIdeasSoftware.ObjectListView();
            this.olvColWell = new BrightIdeasSoftware.OLVColumn();
            this.olvColExperimentType = new BrightIdeasSoftware.OLVColumn();
            this.olvColExperiment = new BrightIdeasSoftware.OLVColumn();
            this.olvColSampleName = new BrightIdeasSoftware.OLVColumn();
            this.olvColTargetType = new BrightIdeasSoftware.OLVColumn();
            this.olvColTarget = new BrightIdeasSoftware.OLVColumn();
            this.olvColStatus = new BrightIdeasSoftware.OLVColumn();
            this.statusRendererWellView1 = new StatusRendererWellView();
            this.olvColConcentration = new BrightIdeasSoftware.OLVColumn();
            this.olvColConcentrationPerWell = new BrightIdeasSoftware.OLVColumn();
            this.concentrationRendererWellView1 = new ConcentrationRendererWellView();
            this.olvColSupermix = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWConfMax = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWConfMin = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWConfMax68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWConfMin68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColConfMax = new BrightIdeasSoftware.OLVColumn();
            this.olvColConfMin = new BrightIdeasSoftware.OLVColumn();
            this.olvColConfMax68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColConfMin68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColPositive = new BrightIdeasSoftware.OLVColumn();
            this.olvColNegative = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosPos = new BrightIdeasSoftware.OLVColumn();
            this.olvColPosNeg = new BrightIdeasSoftware.OLVColumn();
            this.olvColNegPos = new BrightIdeasSoftware.OLVColumn();
            this.olvColNegNeg = new BrightIdeasSoftware.OLVColumn();
            this.olvColUnassigned = new BrightIdeasSoftware.OLVColumn();
            this.olvColLinkage = new BrightIdeasSoftware.OLVColumn();
            this.olvColAcceptedEvents = new BrightIdeasSoftware.OLVColumn();
            this.olvColCNV = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWCNVMax = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWCNVMin = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWCNVMax68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWCNVMin68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColCNVMax = new BrightIdeasSoftware.OLVColumn();
            this.olvColCNVMin = new BrightIdeasSoftware.OLVColumn();
            this.olvColCNVMax68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColCNVMin68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColReferenceCopyNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColTargetCopyNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatio = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWRatioMax = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWRatioMin = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWRatioMax68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWRatioMin68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatioMax = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatioMin = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatioMax68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatioMin68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatio2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWRatio2Max = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWRatio2Min = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWRatio2Max68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRWRatio2Min68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatio2Max = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatio2Min = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatio2Max68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColRatio2Min68 = new BrightIdeasSoftware.OLVColumn();
            this.olvColReferenceAssayNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColTargetAssayNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColAmplitudeMeanPositives = new BrightIdeasSoftware.OLVColumn();
            this.olvColAmplitudeMeanNegatives = new BrightIdeasSoftware.OLVColumn();
            this.olvColAmplitudeMean = new BrightIdeasSoftware.OLVColumn();
            this.olvColExperimentComments = new BrightIdeasSoftware.OLVColumn();
            this.olvColMergedWells = new BrightIdeasSoftware.OLVColumn();
            this.olvColClusterQuality = new BrightIdeasSoftware.OLVColumn();
            this.olvColThreshold = new BrightIdeasSoftware.OLVColumn();
            this.olvColThresholdQuality = new BrightIdeasSoftware.OLVColumn();
            this.olvColUseClusterAlgorithm = new BrightIdeasSoftware.OLVColumn();
            this.olvColWasThresholded = new BrightIdeasSoftware.OLVColumn();
            this.olvColBScore = new BrightIdeasSoftware.OLVColumn();
            this.olvColWidthRejects = new BrightIdeasSoftware.OLVColumn();
            this.olvColQualityRejects = new BrightIdeasSoftware.OLVColumn();
            this.olvColMinAmplitudeRejects = new BrightIdeasSoftware.OLVColumn();
            this.olvColVerticalStreakRejects = new BrightIdeasSoftware.OLVColumn();
            this.olvColWidthMean = new BrightIdeasSoftware.OLVColumn();
            this.olvColWidthStdDev = new BrightIdeasSoftware.OLVColumn();
            this.olvColAmplitudeStdDev = new BrightIdeasSoftware.OLVColumn();
            this.olvColAmplitudeStdDevPositives = new BrightIdeasSoftware.OLVColumn();
            this.olvColAmplitudeStdDevNegatives = new BrightIdeasSoftware.OLVColumn();
            this.olvColNumberOfRejectedEvents = new BrightIdeasSoftware.OLVColumn();
            this.olvColNumberOfSaturatedEvents = new BrightIdeasSoftware.OLVColumn();
            this.olvColClogged = new BrightIdeasSoftware.OLVColumn();
            this.olvColStatusBits = new BrightIdeasSoftware.OLVColumn();
            this.olvColStatusToolTip = new BrightIdeasSoftware.OLVColumn();
            this.olvColPeakDetectionVersion = new BrightIdeasSoftware.OLVColumn();
            this.olvColPostAnalysisVersion = new BrightIdeasSoftware.OLVColumn();
            this.olvColMinWidthGate = new BrightIdeasSoftware.OLVColumn();
            this.olvColMinWidthGateConfidence = new BrightIdeasSoftware.OLVColumn();
            this.olvColMaxWidthGate = new BrightIdeasSoftware.OLVColumn();
            this.olvColMaxWidthGateConfidence = new BrightIdeasSoftware.OLVColumn();
            this.olvColWidthGateSigmaMultiplier = new BrightIdeasSoftware.OLVColumn();
            this.olvColMinQualityGate = new BrightIdeasSoftware.OLVColumn();
            this.olvColMinQualityGateConfidence = new BrightIdeasSoftware.OLVColumn();
            this.olvColTriggerSigmaMultiplier = new BrightIdeasSoftware.OLVColumn();
            this.olvColTriggerFixedOffset = new BrightIdeasSoftware.OLVColumn();
            this.olvColFlowRate = new BrightIdeasSoftware.OLVColumn();
            this.olvColSampleRate = new BrightIdeasSoftware.OLVColumn();
            this.olvColTotalEvents = new BrightIdeasSoftware.OLVColumn();
            this.olvColDropletVolume = new BrightIdeasSoftware.OLVColumn();
            this.olvColMinAmplitude = new BrightIdeasSoftware.OLVColumn();
            this.olvColAmplitudeMax = new BrightIdeasSoftware.OLVColumn();
            this.olvColAmplitudeMin = new BrightIdeasSoftware.OLVColumn();
            this.olvColVerticalStreaks = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnEmpty = new BrightIdeasSoftware.OLVColumn();
            this.olvColLinkageMax = new BrightIdeasSoftware.OLVColumn();
            this.olvColLinkageMin = new BrightIdeasSoftware.OLVColumn();
            this.olvColMode = new BrightIdeasSoftware.OLVColumn();
            this.olvColAutomaticWellDetection = new BrightIdeasSoftware.OLVColumn();
            this.olvColThresholdAuto = new BrightIdeasSoftware.OLVColumn();
            this.olvColThresholdManual = new BrightIdeasSoftware.OLVColumn();
            this.olvColSelected = new BrightIdeasSoftware.OLVColumn();
            this.olvColSingleWell = new BrightIdeasSoftware.OLVColumn();
            this.olvColMultiWellQuality = new BrightIdeasSoftware.OLVColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMainTableCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewSelectedWells)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMainTableCtrl
            // 
            this.panelMainTableCtrl.Controls.Add(this.objectListViewSelectedWells);
            this.panelMainTableCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainTableCtrl.Location = new System.Drawing.Point(0, 0);
            this.panelMainTableCtrl.Name = "panelMainTableCtrl";
            this.panelMainTableCtrl.Size = new System.Drawing.Size(185, 67);
            this.panelMainTableCtrl.TabIndex = 0;
            // 
            // objectListViewSelectedWells
            // 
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
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMax68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWConfMin68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMax);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMin);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMax68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColConfMin68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColPositive);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegative);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColPosPos);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColPosNeg);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegPos);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColNegNeg);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColUnassigned);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColLinkage);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColAcceptedEvents);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNV);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMax);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMin);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMax68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWCNVMin68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMax);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMin);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMax68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColCNVMin68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColReferenceCopyNumber);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColTargetCopyNumber);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMax);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMin);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMax68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatioMin68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMax);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMin);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMax68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatioMin68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Max);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Min);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Max68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRWRatio2Min68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Max);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Min);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Max68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColRatio2Min68);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColReferenceAssayNumber);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColTargetAssayNumber);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMeanPositives);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMeanNegatives);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColAmplitudeMean);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColExperimentComments);
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColMergedWells);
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
            this.objectListViewSelectedWells.AllColumns.Add(this.olvColumnEmpty);
            this.objectListViewSelectedWells.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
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
            this.olvColRWConfMax68,
            this.olvColRWConfMin68,
            this.olvColConfMax,
            this.olvColConfMin,
            this.olvColConfMax68,
            this.olvColConfMin68,
            this.olvColPositive,
            this.olvColNegative,
            this.olvColPosPos,
            this.olvColPosNeg,
            this.olvColNegPos,
            this.olvColNegNeg,
            this.olvColUnassigned,
            this.olvColLinkage,
            this.olvColAcceptedEvents,
            this.olvColCNV,
            this.olvColRWCNVMax,
            this.olvColRWCNVMin,
            this.olvColRWCNVMax68,
            this.olvColRWCNVMin68,
            this.olvColCNVMax,
            this.olvColCNVMin,
            this.olvColCNVMax68,
            this.olvColCNVMin68,
            this.olvColReferenceCopyNumber,
            this.olvColTargetCopyNumber,
            this.olvColRatio,
            this.olvColRWRatioMax,
            this.olvColRWRatioMin,
            this.olvColRWRatioMax68,
            this.olvColRWRatioMin68,
            this.olvColRatioMax,
            this.olvColRatioMin,
            this.olvColRatioMax68,
            this.olvColRatioMin68,
            this.olvColRatio2,
            this.olvColRWRatio2Max,
            this.olvColRWRatio2Min,
            this.olvColRWRatio2Max68,
            this.olvColRWRatio2Min68,
            this.olvColRatio2Max,
            this.olvColRatio2Min,
            this.olvColRatio2Max68,
            this.olvColRatio2Min68,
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
            this.olvColumnEmpty});
            this.objectListViewSelectedWells.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewSelectedWells.Dock = System.Windows.Forms.DockStyle.Fill;
            filterMenuBuilder1.MaxObjectsToConsider = 10000;
            filterMenuBuilder1.TreatNullAsDataValue = true;
            this.objectListViewSelectedWells.ExcelFilterer = filterMenuBuilder1;
            this.objectListViewSelectedWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objectListViewSelectedWells.FullRowSelect = true;
            this.objectListViewSelectedWells.GridLines = true;
            this.objectListViewSelectedWells.GroupWithItemCountFormat = "";
            this.objectListViewSelectedWells.HeaderUsesThemes = false;
            this.objectListViewSelectedWells.IncludeColumnHeadersInCopy = true;
            this.objectListViewSelectedWells.Location = new System.Drawing.Point(0, 0);
            this.objectListViewSelectedWells.Margin = new System.Windows.Forms.Padding(1);
            this.objectListViewSelectedWells.Name = "objectListViewSelectedWells";
            this.objectListViewSelectedWells.OwnerDraw = true;
            this.objectListViewSelectedWells.ShowFilterMenuOnRightClick = false;
            this.objectListViewSelectedWells.ShowGroups = false;
            this.objectListViewSelectedWells.ShowImagesOnSubItems = true;
            this.objectListViewSelectedWells.ShowItemCountOnGroups = true;
            this.objectListViewSelectedWells.ShowItemToolTips = true;
            this.objectListViewSelectedWells.Size = new System.Drawing.Size(185, 67);
            this.objectListViewSelectedWells.TabIndex = 1;
            this.objectListViewSelectedWells.TintSortColumn = true;
            this.objectListViewSelectedWells.UseAlternatingBackColors = true;
            this.objectListViewSelectedWells.UseCompatibleStateImageBehavior = false;
            this.objectListViewSelectedWells.View = System.Windows.Forms.View.Details;
            this.objectListViewSelectedWells.BeforeSorting += new System.EventHandler<BrightIdeasSoftware.BeforeSortingEventArgs>(this.objectListViewSelectedWells_BeforeSorting);
            this.objectListViewSelectedWells.CellToolTipShowing += new System.EventHandler<BrightIdeasSoftware.ToolTipShowingEventArgs>(this.objectListViewSelectedWells_CellToolTipShowing);
            this.objectListViewSelectedWells.SelectionChanged += new System.EventHandler(this.objectListViewSelectedWells_SelectionChanged);
            // 
            // olvColWell
            // 
            this.olvColWell.AspectName = "Well";
            this.olvColWell.IsEditable = false;
            this.olvColWell.Text = "Well    ";
            this.olvColWell.ValueBasedFilter = null;
            this.olvColWell.Width = 40;
            // 
            // olvColExperimentType
            // 
            this.olvColExperimentType.AspectName = "ExperimentType";
            this.olvColExperimentType.IsEditable = false;
            this.olvColExperimentType.Text = "ExptType";
            this.olvColExperimentType.ValueBasedFilter = null;
            this.olvColExperimentType.Width = 17;
            // 
            // olvColExperiment
            // 
            this.olvColExperiment.AspectName = "Experiment";
            this.olvColExperiment.IsEditable = false;
            this.olvColExperiment.Text = "Experiment";
            this.olvColExperiment.ValueBasedFilter = null;
            this.olvColExperiment.Width = 100;
            // 
            // olvColSampleName
            // 
            this.olvColSampleName.AspectName = "SampleName";
            this.olvColSampleName.IsEditable = false;
            this.olvColSampleName.Text = "Sample";
            this.olvColSampleName.ValueBasedFilter = null;
            this.olvColSampleName.Width = 100;
            // 
            // olvColTargetType
            // 
            this.olvColTargetType.AspectName = "TargetType";
            this.olvColTargetType.IsEditable = false;
            this.olvColTargetType.Text = "TargetType";
            this.olvColTargetType.ValueBasedFilter = null;
            this.olvColTargetType.Width = 17;
            // 
            // olvColTarget
            // 
            this.olvColTarget.AspectName = "Target";
            this.olvColTarget.IsEditable = false;
            this.olvColTarget.Text = "Target";
            this.olvColTarget.ValueBasedFilter = null;
            this.olvColTarget.Width = 75;
            // 
            // olvColStatus
            // 
            this.olvColStatus.AspectName = "Status";
            this.olvColStatus.IsEditable = false;
            this.olvColStatus.Renderer = this.statusRendererWellView1;
            this.olvColStatus.Text = "Status    ";
            this.olvColStatus.ValueBasedFilter = null;
            this.olvColStatus.Width = 39;
            // 
            // olvColConcentration
            // 
            this.olvColConcentration.AspectName = "Conc";
            this.olvColConcentration.IsEditable = false;
            this.olvColConcentration.Renderer = this.concentrationRendererWellView1;
            this.olvColConcentration.Text = "Conc(copies/µL)";
            this.olvColConcentration.ValueBasedFilter = null;
            this.olvColConcentration.Width = 100;
            // 
            // olvColConcentrationPerWell
            // 
            this.olvColConcentrationPerWell.AspectName = "ConcPerWell";
            this.olvColConcentrationPerWell.IsEditable = false;
            this.olvColConcentrationPerWell.Text = "Copies/20µLWell";
            this.olvColConcentrationPerWell.ValueBasedFilter = null;
            this.olvColConcentrationPerWell.Width = 120;
            // 
            // olvColSupermix
            // 
            this.olvColSupermix.AspectName = "Supermix";
            this.olvColSupermix.IsEditable = false;
            this.olvColSupermix.Text = "Supermix";
            this.olvColSupermix.ValueBasedFilter = null;
            this.olvColSupermix.Width = 150;
            // 
            // olvColRWConfMax
            // 
            this.olvColRWConfMax.AspectName = "RWConfMax";
            this.olvColRWConfMax.IsEditable = false;
            this.olvColRWConfMax.Text = "TotalConfMax";
            this.olvColRWConfMax.ValueBasedFilter = null;
            this.olvColRWConfMax.Width = 51;
            // 
            // olvColRWConfMin
            // 
            this.olvColRWConfMin.AspectName = "RWConfMin";
            this.olvColRWConfMin.IsEditable = false;
            this.olvColRWConfMin.Text = "TotalConfMin";
            this.olvColRWConfMin.ValueBasedFilter = null;
            this.olvColRWConfMin.Width = 48;
            // 
            // olvColRWConfMax68
            // 
            this.olvColRWConfMax68.AspectName = "RWConfMax68";
            this.olvColRWConfMax68.IsEditable = false;
            this.olvColRWConfMax68.Text = "TotalConfMax68";
            this.olvColRWConfMax68.ValueBasedFilter = null;
            this.olvColRWConfMax68.Width = 51;
            // 
            // olvColRWConfMin68
            // 
            this.olvColRWConfMin68.AspectName = "RWConfMin68";
            this.olvColRWConfMin68.IsEditable = false;
            this.olvColRWConfMin68.Text = "TotalConfMin68";
            this.olvColRWConfMin68.ValueBasedFilter = null;
            this.olvColRWConfMin68.Width = 48;
            // 
            // olvColConfMax
            // 
            this.olvColConfMax.AspectName = "ConfMax";
            this.olvColConfMax.IsEditable = false;
            this.olvColConfMax.Text = "PoissonConfMax";
            this.olvColConfMax.ValueBasedFilter = null;
            this.olvColConfMax.Width = 51;
            // 
            // olvColConfMin
            // 
            this.olvColConfMin.AspectName = "ConfMin";
            this.olvColConfMin.IsEditable = false;
            this.olvColConfMin.Text = "PoissonConfMin";
            this.olvColConfMin.ValueBasedFilter = null;
            this.olvColConfMin.Width = 48;
            // 
            // olvColConfMax68
            // 
            this.olvColConfMax68.AspectName = "ConfMax68";
            this.olvColConfMax68.IsEditable = false;
            this.olvColConfMax68.Text = "PoissonConfMax68";
            this.olvColConfMax68.ValueBasedFilter = null;
            this.olvColConfMax68.Width = 51;
            // 
            // olvColConfMin68
            // 
            this.olvColConfMin68.AspectName = "ConfMin68";
            this.olvColConfMin68.IsEditable = false;
            this.olvColConfMin68.Text = "PoissonConfMin68";
            this.olvColConfMin68.ValueBasedFilter = null;
            this.olvColConfMin68.Width = 48;
            // 
            // olvColPositive
            // 
            this.olvColPositive.AspectName = "Positive";
            this.olvColPositive.IsEditable = false;
            this.olvColPositive.Text = "Positives";
            this.olvColPositive.ValueBasedFilter = null;
            this.olvColPositive.Width = 35;
            // 
            // olvColNegative
            // 
            this.olvColNegative.AspectName = "Negative";
            this.olvColNegative.IsEditable = false;
            this.olvColNegative.Text = "Negatives";
            this.olvColNegative.ValueBasedFilter = null;
            this.olvColNegative.Width = 35;
            // 
            // olvColPosPos
            // 
            this.olvColPosPos.AspectName = "PosPos";
            this.olvColPosPos.IsEditable = false;
            this.olvColPosPos.Text = "Ch1+Ch2+";
            this.olvColPosPos.ValueBasedFilter = null;
            this.olvColPosPos.Width = 40;
            // 
            // olvColPosNeg
            // 
            this.olvColPosNeg.AspectName = "PosNeg";
            this.olvColPosNeg.IsEditable = false;
            this.olvColPosNeg.Text = "Ch1+Ch2-";
            this.olvColPosNeg.ValueBasedFilter = null;
            this.olvColPosNeg.Width = 40;
            // 
            // olvColNegPos
            // 
            this.olvColNegPos.AspectName = "NegPos";
            this.olvColNegPos.IsEditable = false;
            this.olvColNegPos.Text = "Ch1-Ch2+";
            this.olvColNegPos.ValueBasedFilter = null;
            this.olvColNegPos.Width = 40;
            // 
            // olvColNegNeg
            // 
            this.olvColNegNeg.AspectName = "NegNeg";
            this.olvColNegNeg.IsEditable = false;
            this.olvColNegNeg.Text = "Ch1-Ch2-";
            this.olvColNegNeg.ValueBasedFilter = null;
            this.olvColNegNeg.Width = 40;
            // 
            // olvColUnassigned
            // 
            this.olvColUnassigned.AspectName = "Unassigned";
            this.olvColUnassigned.IsEditable = false;
            this.olvColUnassigned.Text = "Unassigned";
            this.olvColUnassigned.ValueBasedFilter = null;
            this.olvColUnassigned.Width = 40;
            // 
            // olvColLinkage
            // 
            this.olvColLinkage.AspectName = "Linkage";
            this.olvColLinkage.IsEditable = false;
            this.olvColLinkage.Text = "Linkage";
            this.olvColLinkage.ValueBasedFilter = null;
            this.olvColLinkage.Width = 40;
            // 
            // olvColAcceptedEvents
            // 
            this.olvColAcceptedEvents.AspectName = "AcceptedEvents";
            this.olvColAcceptedEvents.IsEditable = false;
            this.olvColAcceptedEvents.Text = "AcceptedDroplets";
            this.olvColAcceptedEvents.ValueBasedFilter = null;
            this.olvColAcceptedEvents.Width = 40;
            // 
            // olvColCNV
            // 
            this.olvColCNV.AspectName = "CNV";
            this.olvColCNV.IsEditable = false;
            this.olvColCNV.Text = "CNV";
            this.olvColCNV.ValueBasedFilter = null;
            this.olvColCNV.Width = 40;
            // 
            // olvColRWCNVMax
            // 
            this.olvColRWCNVMax.AspectName = "RWCNVMax";
            this.olvColRWCNVMax.IsEditable = false;
            this.olvColRWCNVMax.Text = "TotalCNVMax";
            this.olvColRWCNVMax.ValueBasedFilter = null;
            this.olvColRWCNVMax.Width = 40;
            // 
            // olvColRWCNVMin
            // 
            this.olvColRWCNVMin.AspectName = "RWCNVMin";
            this.olvColRWCNVMin.IsEditable = false;
            this.olvColRWCNVMin.Text = "TotalCNVMin";
            this.olvColRWCNVMin.ValueBasedFilter = null;
            this.olvColRWCNVMin.Width = 40;
            // 
            // olvColRWCNVMax68
            // 
            this.olvColRWCNVMax68.AspectName = "RWCNVMax68";
            this.olvColRWCNVMax68.IsEditable = false;
            this.olvColRWCNVMax68.Text = "TotalCNVMax68";
            this.olvColRWCNVMax68.ValueBasedFilter = null;
            this.olvColRWCNVMax68.Width = 40;
            // 
            // olvColRWCNVMin68
            // 
            this.olvColRWCNVMin68.AspectName = "RWCNVMin68";
            this.olvColRWCNVMin68.IsEditable = false;
            this.olvColRWCNVMin68.Text = "TotalCNVMin68";
            this.olvColRWCNVMin68.ValueBasedFilter = null;
            this.olvColRWCNVMin68.Width = 40;
            // 
            // olvColCNVMax
            // 
            this.olvColCNVMax.AspectName = "CNVMax";
            this.olvColCNVMax.IsEditable = false;
            this.olvColCNVMax.Text = "PoissonCNVMax";
            this.olvColCNVMax.ValueBasedFilter = null;
            this.olvColCNVMax.Width = 40;
            // 
            // olvColCNVMin
            // 
            this.olvColCNVMin.AspectName = "CNVMin";
            this.olvColCNVMin.IsEditable = false;
            this.olvColCNVMin.Text = "PoissonCNVMin";
            this.olvColCNVMin.ValueBasedFilter = null;
            this.olvColCNVMin.Width = 40;
            // 
            // olvColCNVMax68
            // 
            this.olvColCNVMax68.AspectName = "CNVMax68";
            this.olvColCNVMax68.IsEditable = false;
            this.olvColCNVMax68.Text = "PoissonCNVMax68";
            this.olvColCNVMax68.ValueBasedFilter = null;
            this.olvColCNVMax68.Width = 80;
            // 
            // olvColCNVMin68
            // 
            this.olvColCNVMin68.AspectName = "CNVMin68";
            this.olvColCNVMin68.IsEditable = false;
            this.olvColCNVMin68.Text = "PoissonCNVMin68";
            this.olvColCNVMin68.ValueBasedFilter = null;
            this.olvColCNVMin68.Width = 80;
            // 
            // olvColReferenceCopyNumber
            // 
            this.olvColReferenceCopyNumber.AspectName = "ReferenceCopyNumber";
            this.olvColReferenceCopyNumber.IsEditable = false;
            this.olvColReferenceCopyNumber.Text = "ReferenceCopies";
            this.olvColReferenceCopyNumber.ValueBasedFilter = null;
            this.olvColReferenceCopyNumber.Width = 40;
            // 
            // olvColTargetCopyNumber
            // 
            this.olvColTargetCopyNumber.AspectName = "TargetCopyNumber";
            this.olvColTargetCopyNumber.IsEditable = false;
            this.olvColTargetCopyNumber.Text = "UnknownCopies";
            this.olvColTargetCopyNumber.ValueBasedFilter = null;
            this.olvColTargetCopyNumber.Width = 40;
            // 
            // olvColRatio
            // 
            this.olvColRatio.AspectName = "Ratio";
            this.olvColRatio.IsEditable = false;
            this.olvColRatio.Text = "Ratio    ";
            this.olvColRatio.ValueBasedFilter = null;
            this.olvColRatio.Width = 50;
            // 
            // olvColRWRatioMax
            // 
            this.olvColRWRatioMax.AspectName = "RWRatioMax";
            this.olvColRWRatioMax.IsEditable = false;
            this.olvColRWRatioMax.Text = "TotalRatioMax";
            this.olvColRWRatioMax.ValueBasedFilter = null;
            this.olvColRWRatioMax.Width = 40;
            // 
            // olvColRWRatioMin
            // 
            this.olvColRWRatioMin.AspectName = "RWRatioMin";
            this.olvColRWRatioMin.IsEditable = false;
            this.olvColRWRatioMin.Text = "TotalRatioMin";
            this.olvColRWRatioMin.ValueBasedFilter = null;
            this.olvColRWRatioMin.Width = 40;
            // 
            // olvColRWRatioMax68
            // 
            this.olvColRWRatioMax68.AspectName = "RWRatioMax68";
            this.olvColRWRatioMax68.IsEditable = false;
            this.olvColRWRatioMax68.Text = "TotalRatioMax68";
            this.olvColRWRatioMax68.ValueBasedFilter = null;
            this.olvColRWRatioMax68.Width = 40;
            // 
            // olvColRWRatioMin68
            // 
            this.olvColRWRatioMin68.AspectName = "RWRatioMin68";
            this.olvColRWRatioMin68.IsEditable = false;
            this.olvColRWRatioMin68.Text = "TotalRatioMin68";
            this.olvColRWRatioMin68.ValueBasedFilter = null;
            this.olvColRWRatioMin68.Width = 40;
            // 
            // olvColRatioMax
            // 
            this.olvColRatioMax.AspectName = "RatioMax";
            this.olvColRatioMax.IsEditable = false;
            this.olvColRatioMax.Text = "PoissonRatioMax";
            this.olvColRatioMax.ValueBasedFilter = null;
            this.olvColRatioMax.Width = 40;
            // 
            // olvColRatioMin
            // 
            this.olvColRatioMin.AspectName = "RatioMin";
            this.olvColRatioMin.IsEditable = false;
            this.olvColRatioMin.Text = "PoissonRatioMin";
            this.olvColRatioMin.ValueBasedFilter = null;
            this.olvColRatioMin.Width = 40;
            // 
            // olvColRatioMax68
            // 
            this.olvColRatioMax68.AspectName = "RatioMax68";
            this.olvColRatioMax68.IsEditable = false;
            this.olvColRatioMax68.Text = "PoissonRatioMax68";
            this.olvColRatioMax68.ValueBasedFilter = null;
            this.olvColRatioMax68.Width = 40;
            // 
            // olvColRatioMin68
            // 
            this.olvColRatioMin68.AspectName = "RatioMin68";
            this.olvColRatioMin68.IsEditable = false;
            this.olvColRatioMin68.Text = "PoissonRatioMin68";
            this.olvColRatioMin68.ValueBasedFilter = null;
            this.olvColRatioMin68.Width = 40;
            // 
            // olvColRatio2
            // 
            this.olvColRatio2.AspectName = "Ratio2";
            this.olvColRatio2.IsEditable = false;
            this.olvColRatio2.Text = "FractionalAbundance";
            this.olvColRatio2.ValueBasedFilter = null;
            this.olvColRatio2.Width = 50;
            // 
            // olvColRWRatio2Max
            // 
            this.olvColRWRatio2Max.AspectName = "RWRatio2Max";
            this.olvColRWRatio2Max.IsEditable = false;
            this.olvColRWRatio2Max.Text = "TotalFractionalAbundanceMax";
            this.olvColRWRatio2Max.ValueBasedFilter = null;
            this.olvColRWRatio2Max.Width = 40;
            // 
            // olvColRWRatio2Min
            // 
            this.olvColRWRatio2Min.AspectName = "RWRatio2Min";
            this.olvColRWRatio2Min.IsEditable = false;
            this.olvColRWRatio2Min.Text = "TotalFractionalAbundanceMin";
            this.olvColRWRatio2Min.ValueBasedFilter = null;
            this.olvColRWRatio2Min.Width = 40;
            // 
            // olvColRWRatio2Max68
            // 
            this.olvColRWRatio2Max68.AspectName = "RWRatio2Max68";
            this.olvColRWRatio2Max68.IsEditable = false;
            this.olvColRWRatio2Max68.Text = "TotalFractionalAbundanceMax68";
            this.olvColRWRatio2Max68.ValueBasedFilter = null;
            this.olvColRWRatio2Max68.Width = 40;
            // 
            // olvColRWRatio2Min68
            // 
            this.olvColRWRatio2Min68.AspectName = "RWRatio2Min68";
            this.olvColRWRatio2Min68.IsEditable = false;
            this.olvColRWRatio2Min68.Text = "TotalFractionalAbundanceMin68";
            this.olvColRWRatio2Min68.ValueBasedFilter = null;
            this.olvColRWRatio2Min68.Width = 40;
            // 
            // olvColRatio2Max
            // 
            this.olvColRatio2Max.AspectName = "Ratio2Max";
            this.olvColRatio2Max.IsEditable = false;
            this.olvColRatio2Max.Text = "PoissonFractionalAbundanceMax";
            this.olvColRatio2Max.ValueBasedFilter = null;
            this.olvColRatio2Max.Width = 40;
            // 
            // olvColRatio2Min
            // 
            this.olvColRatio2Min.AspectName = "Ratio2Min";
            this.olvColRatio2Min.IsEditable = false;
            this.olvColRatio2Min.Text = "PoissonFractionalAbundanceMin";
            this.olvColRatio2Min.ValueBasedFilter = null;
            this.olvColRatio2Min.Width = 40;
            // 
            // olvColRatio2Max68
            // 
            this.olvColRatio2Max68.AspectName = "Ratio2Max68";
            this.olvColRatio2Max68.IsEditable = false;
            this.olvColRatio2Max68.Text = "PoissonFractionalAbundanceMax68";
            this.olvColRatio2Max68.ValueBasedFilter = null;
            this.olvColRatio2Max68.Width = 40;
            // 
            // olvColRatio2Min68
            // 
            this.olvColRatio2Min68.AspectName = "Ratio2Min68";
            this.olvColRatio2Min68.IsEditable = false;
            this.olvColRatio2Min68.Text = "PoissonFractionalAbundanceMin68";
            this.olvColRatio2Min68.ValueBasedFilter = null;
            this.olvColRatio2Min68.Width = 40;
            // 
            // olvColReferenceAssayNumber
            // 
            this.olvColReferenceAssayNumber.AspectName = "ReferenceAssayNumber";
            this.olvColReferenceAssayNumber.IsEditable = false;
            this.olvColReferenceAssayNumber.Text = "ReferenceAssayNumber";
            this.olvColReferenceAssayNumber.ValueBasedFilter = null;
            this.olvColReferenceAssayNumber.Width = 40;
            // 
            // olvColTargetAssayNumber
            // 
            this.olvColTargetAssayNumber.AspectName = "TargetAssayNumber";
            this.olvColTargetAssayNumber.IsEditable = false;
            this.olvColTargetAssayNumber.Text = "TargetAssayNumber";
            this.olvColTargetAssayNumber.ValueBasedFilter = null;
            this.olvColTargetAssayNumber.Width = 40;
            // 
            // olvColAmplitudeMeanPositives
            // 
            this.olvColAmplitudeMeanPositives.AspectName = "AmplitudeMeanPositives";
            this.olvColAmplitudeMeanPositives.IsEditable = false;
            this.olvColAmplitudeMeanPositives.Text = "MeanAmplitudeofPositives";
            this.olvColAmplitudeMeanPositives.ValueBasedFilter = null;
            this.olvColAmplitudeMeanPositives.Width = 40;
            // 
            // olvColAmplitudeMeanNegatives
            // 
            this.olvColAmplitudeMeanNegatives.AspectName = "AmplitudeMeanNegatives";
            this.olvColAmplitudeMeanNegatives.IsEditable = false;
            this.olvColAmplitudeMeanNegatives.Text = "MeanAmplitudeofNegatives";
            this.olvColAmplitudeMeanNegatives.ValueBasedFilter = null;
            this.olvColAmplitudeMeanNegatives.Width = 40;
            // 
            // olvColAmplitudeMean
            // 
            this.olvColAmplitudeMean.AspectName = "AmplitudeMean";
            this.olvColAmplitudeMean.IsEditable = false;
            this.olvColAmplitudeMean.Text = "MeanAmplitudeTotal";
            this.olvColAmplitudeMean.ValueBasedFilter = null;
            this.olvColAmplitudeMean.Width = 40;
            // 
            // olvColExperimentComments
            // 
            this.olvColExperimentComments.AspectName = "ExperimentComments";
            this.olvColExperimentComments.IsEditable = false;
            this.olvColExperimentComments.Text = "ExperimentComments";
            this.olvColExperimentComments.ValueBasedFilter = null;
            this.olvColExperimentComments.Width = 40;
            // 
            // olvColMergedWells
            // 
            this.olvColMergedWells.AspectName = "MergedWells";
            this.olvColMergedWells.IsEditable = false;
            this.olvColMergedWells.Text = "MergedWells";
            this.olvColMergedWells.ValueBasedFilter = null;
            this.olvColMergedWells.Width = 240;
            // 
            // olvColClusterQuality
            // 
            this.olvColClusterQuality.AspectName = "ClusterQuality";
            this.olvColClusterQuality.IsEditable = false;
            this.olvColClusterQuality.Text = "DataClusterQuality";
            this.olvColClusterQuality.ValueBasedFilter = null;
            this.olvColClusterQuality.Width = 36;
            // 
            // olvColThreshold
            // 
            this.olvColThreshold.AspectName = "Threshold";
            this.olvColThreshold.IsEditable = false;
            this.olvColThreshold.Text = "Threshold";
            this.olvColThreshold.ValueBasedFilter = null;
            this.olvColThreshold.Width = 40;
            // 
            // olvColThresholdQuality
            // 
            this.olvColThresholdQuality.AspectName = "ThresholdQuality";
            this.olvColThresholdQuality.IsEditable = false;
            this.olvColThresholdQuality.Text = "DataThresholdQuality";
            this.olvColThresholdQuality.ValueBasedFilter = null;
            this.olvColThresholdQuality.Width = 36;
            // 
            // olvColUseClusterAlgorithm
            // 
            this.olvColUseClusterAlgorithm.AspectName = "UseClusterAlgorithm";
            this.olvColUseClusterAlgorithm.IsEditable = false;
            this.olvColUseClusterAlgorithm.Text = "UseClusterAlgorithm";
            this.olvColUseClusterAlgorithm.ValueBasedFilter = null;
            this.olvColUseClusterAlgorithm.Width = 36;
            // 
            // olvColWasThresholded
            // 
            this.olvColWasThresholded.AspectName = "WasThresholded";
            this.olvColWasThresholded.IsEditable = false;
            this.olvColWasThresholded.Text = "WasThresholded";
            this.olvColWasThresholded.ValueBasedFilter = null;
            this.olvColWasThresholded.Width = 36;
            // 
            // olvColBScore
            // 
            this.olvColBScore.AspectName = "BScore";
            this.olvColBScore.IsEditable = false;
            this.olvColBScore.Text = "BScore";
            this.olvColBScore.ValueBasedFilter = null;
            this.olvColBScore.Width = 40;
            // 
            // olvColWidthRejects
            // 
            this.olvColWidthRejects.AspectName = "WidthRejects";
            this.olvColWidthRejects.IsEditable = false;
            this.olvColWidthRejects.Text = "SpreadRejects";
            this.olvColWidthRejects.ValueBasedFilter = null;
            this.olvColWidthRejects.Width = 40;
            // 
            // olvColQualityRejects
            // 
            this.olvColQualityRejects.AspectName = "QualityRejects";
            this.olvColQualityRejects.IsEditable = false;
            this.olvColQualityRejects.Text = "QualityRejects";
            this.olvColQualityRejects.ValueBasedFilter = null;
            this.olvColQualityRejects.Width = 40;
            // 
            // olvColMinAmplitudeRejects
            // 
            this.olvColMinAmplitudeRejects.AspectName = "MinAmplitudeRejects";
            this.olvColMinAmplitudeRejects.IsEditable = false;
            this.olvColMinAmplitudeRejects.Text = "MinAmplitudeRejects";
            this.olvColMinAmplitudeRejects.ValueBasedFilter = null;
            this.olvColMinAmplitudeRejects.Width = 40;
            // 
            // olvColVerticalStreakRejects
            // 
            this.olvColVerticalStreakRejects.AspectName = "VerticalStreakRejects";
            this.olvColVerticalStreakRejects.IsEditable = false;
            this.olvColVerticalStreakRejects.Text = "VerticalStreakRejects";
            this.olvColVerticalStreakRejects.ValueBasedFilter = null;
            this.olvColVerticalStreakRejects.Width = 40;
            // 
            // olvColWidthMean
            // 
            this.olvColWidthMean.AspectName = "WidthMean";
            this.olvColWidthMean.IsEditable = false;
            this.olvColWidthMean.Text = "SpreadMean";
            this.olvColWidthMean.ValueBasedFilter = null;
            this.olvColWidthMean.Width = 40;
            // 
            // olvColWidthStdDev
            // 
            this.olvColWidthStdDev.AspectName = "WidthStdDev";
            this.olvColWidthStdDev.IsEditable = false;
            this.olvColWidthStdDev.Text = "SpreadStdDev";
            this.olvColWidthStdDev.ValueBasedFilter = null;
            this.olvColWidthStdDev.Width = 40;
            // 
            // olvColAmplitudeStdDev
            // 
            this.olvColAmplitudeStdDev.AspectName = "AmplitudeStdDev";
            this.olvColAmplitudeStdDev.IsEditable = false;
            this.olvColAmplitudeStdDev.Text = "StdDevAmplitudeTotal";
            this.olvColAmplitudeStdDev.ValueBasedFilter = null;
            this.olvColAmplitudeStdDev.Width = 40;
            // 
            // olvColAmplitudeStdDevPositives
            // 
            this.olvColAmplitudeStdDevPositives.AspectName = "AmplitudeStdDevPositives";
            this.olvColAmplitudeStdDevPositives.IsEditable = false;
            this.olvColAmplitudeStdDevPositives.Text = "StdDevAmplitudeofPositives";
            this.olvColAmplitudeStdDevPositives.ValueBasedFilter = null;
            this.olvColAmplitudeStdDevPositives.Width = 40;
            // 
            // olvColAmplitudeStdDevNegatives
            // 
            this.olvColAmplitudeStdDevNegatives.AspectName = "AmplitudeStdDevNegatives";
            this.olvColAmplitudeStdDevNegatives.IsEditable = false;
            this.olvColAmplitudeStdDevNegatives.Text = "StdDevAmplitudeofNegatives";
            this.olvColAmplitudeStdDevNegatives.ValueBasedFilter = null;
            this.olvColAmplitudeStdDevNegatives.Width = 40;
            // 
            // olvColNumberOfRejectedEvents
            // 
            this.olvColNumberOfRejectedEvents.AspectName = "NumberOfRejectedEvents";
            this.olvColNumberOfRejectedEvents.IsEditable = false;
            this.olvColNumberOfRejectedEvents.Text = "NumberOfRejectedEvents";
            this.olvColNumberOfRejectedEvents.ValueBasedFilter = null;
            this.olvColNumberOfRejectedEvents.Width = 40;
            // 
            // olvColNumberOfSaturatedEvents
            // 
            this.olvColNumberOfSaturatedEvents.AspectName = "NumberOfSaturatedEvents";
            this.olvColNumberOfSaturatedEvents.IsEditable = false;
            this.olvColNumberOfSaturatedEvents.Text = "NumberOfSaturatedEvents";
            this.olvColNumberOfSaturatedEvents.ValueBasedFilter = null;
            this.olvColNumberOfSaturatedEvents.Width = 40;
            // 
            // olvColClogged
            // 
            this.olvColClogged.AspectName = "Clogged";
            this.olvColClogged.IsEditable = false;
            this.olvColClogged.Text = "Clogged";
            this.olvColClogged.ValueBasedFilter = null;
            this.olvColClogged.Width = 40;
            // 
            // olvColStatusBits
            // 
            this.olvColStatusBits.AspectName = "StatusBitsString";
            this.olvColStatusBits.IsEditable = false;
            this.olvColStatusBits.Text = "StatusBits";
            this.olvColStatusBits.ValueBasedFilter = null;
            this.olvColStatusBits.Width = 40;
            // 
            // olvColStatusToolTip
            // 
            this.olvColStatusToolTip.AspectName = "StatusToolTipString";
            this.olvColStatusToolTip.IsEditable = false;
            this.olvColStatusToolTip.Text = "StatusToolTip";
            this.olvColStatusToolTip.ValueBasedFilter = null;
            this.olvColStatusToolTip.Width = 40;
            // 
            // olvColPeakDetectionVersion
            // 
            this.olvColPeakDetectionVersion.AspectName = "PeakDetectionVersion";
            this.olvColPeakDetectionVersion.IsEditable = false;
            this.olvColPeakDetectionVersion.Text = "PeakDetectionVersion";
            this.olvColPeakDetectionVersion.ValueBasedFilter = null;
            this.olvColPeakDetectionVersion.Width = 40;
            // 
            // olvColPostAnalysisVersion
            // 
            this.olvColPostAnalysisVersion.AspectName = "PostAnalysisVersion";
            this.olvColPostAnalysisVersion.IsEditable = false;
            this.olvColPostAnalysisVersion.Text = "PostAnalysisVersion";
            this.olvColPostAnalysisVersion.ValueBasedFilter = null;
            this.olvColPostAnalysisVersion.Width = 40;
            // 
            // olvColMinWidthGate
            // 
            this.olvColMinWidthGate.AspectName = "MinWidthGate";
            this.olvColMinWidthGate.IsEditable = false;
            this.olvColMinWidthGate.Text = "MinSpreadGate";
            this.olvColMinWidthGate.ValueBasedFilter = null;
            this.olvColMinWidthGate.Width = 40;
            // 
            // olvColMinWidthGateConfidence
            // 
            this.olvColMinWidthGateConfidence.AspectName = "MinWidthGateConfidence";
            this.olvColMinWidthGateConfidence.IsEditable = false;
            this.olvColMinWidthGateConfidence.Text = "MinSpreadGateConfidence";
            this.olvColMinWidthGateConfidence.ValueBasedFilter = null;
            this.olvColMinWidthGateConfidence.Width = 40;
            // 
            // olvColMaxWidthGate
            // 
            this.olvColMaxWidthGate.AspectName = "MaxWidthGate";
            this.olvColMaxWidthGate.IsEditable = false;
            this.olvColMaxWidthGate.Text = "MaxSpreadGate";
            this.olvColMaxWidthGate.ValueBasedFilter = null;
            this.olvColMaxWidthGate.Width = 40;
            // 
            // olvColMaxWidthGateConfidence
            // 
            this.olvColMaxWidthGateConfidence.AspectName = "MaxWidthGateConfidence";
            this.olvColMaxWidthGateConfidence.IsEditable = false;
            this.olvColMaxWidthGateConfidence.Text = "MaxSpreadGateConfidence";
            this.olvColMaxWidthGateConfidence.ValueBasedFilter = null;
            this.olvColMaxWidthGateConfidence.Width = 40;
            // 
            // olvColWidthGateSigmaMultiplier
            // 
            this.olvColWidthGateSigmaMultiplier.AspectName = "WidthGateSigmaMultiplier";
            this.olvColWidthGateSigmaMultiplier.IsEditable = false;
            this.olvColWidthGateSigmaMultiplier.Text = "SpreadGateSigmaMultiplier";
            this.olvColWidthGateSigmaMultiplier.ValueBasedFilter = null;
            this.olvColWidthGateSigmaMultiplier.Width = 40;
            // 
            // olvColMinQualityGate
            // 
            this.olvColMinQualityGate.AspectName = "MinQualityGate";
            this.olvColMinQualityGate.IsEditable = false;
            this.olvColMinQualityGate.Text = "MinQualityGate";
            this.olvColMinQualityGate.ValueBasedFilter = null;
            this.olvColMinQualityGate.Width = 40;
            // 
            // olvColMinQualityGateConfidence
            // 
            this.olvColMinQualityGateConfidence.AspectName = "MinQualityGateConfidence";
            this.olvColMinQualityGateConfidence.IsEditable = false;
            this.olvColMinQualityGateConfidence.Text = "MinQualityGateConfidence";
            this.olvColMinQualityGateConfidence.ValueBasedFilter = null;
            this.olvColMinQualityGateConfidence.Width = 40;
            // 
            // olvColTriggerSigmaMultiplier
            // 
            this.olvColTriggerSigmaMultiplier.AspectName = "TriggerSigmaMultiplier";
            this.olvColTriggerSigmaMultiplier.IsEditable = false;
            this.olvColTriggerSigmaMultiplier.Text = "TriggerSigmaMultiplier";
            this.olvColTriggerSigmaMultiplier.ValueBasedFilter = null;
            this.olvColTriggerSigmaMultiplier.Width = 40;
            // 
            // olvColTriggerFixedOffset
            // 
            this.olvColTriggerFixedOffset.AspectName = "TriggerFixedOffset";
            this.olvColTriggerFixedOffset.IsEditable = false;
            this.olvColTriggerFixedOffset.Text = "TriggerFixedOffset";
            this.olvColTriggerFixedOffset.ValueBasedFilter = null;
            this.olvColTriggerFixedOffset.Width = 40;
            // 
            // olvColFlowRate
            // 
            this.olvColFlowRate.AspectName = "FlowRate";
            this.olvColFlowRate.IsEditable = false;
            this.olvColFlowRate.Text = "FlowRate";
            this.olvColFlowRate.ValueBasedFilter = null;
            this.olvColFlowRate.Width = 40;
            // 
            // olvColSampleRate
            // 
            this.olvColSampleRate.AspectName = "SampleRate";
            this.olvColSampleRate.IsEditable = false;
            this.olvColSampleRate.Text = "SampleRate";
            this.olvColSampleRate.ValueBasedFilter = null;
            this.olvColSampleRate.Width = 40;
            // 
            // olvColTotalEvents
            // 
            this.olvColTotalEvents.AspectName = "TotalEvents";
            this.olvColTotalEvents.IsEditable = false;
            this.olvColTotalEvents.Text = "TotalDroplets";
            this.olvColTotalEvents.ValueBasedFilter = null;
            this.olvColTotalEvents.Width = 40;
            // 
            // olvColDropletVolume
            // 
            this.olvColDropletVolume.AspectName = "DropletVolume";
            this.olvColDropletVolume.IsEditable = false;
            this.olvColDropletVolume.Text = "DropletVolume";
            this.olvColDropletVolume.ValueBasedFilter = null;
            this.olvColDropletVolume.Width = 40;
            // 
            // olvColMinAmplitude
            // 
            this.olvColMinAmplitude.AspectName = "MinAmplitude";
            this.olvColMinAmplitude.IsEditable = false;
            this.olvColMinAmplitude.Text = "TriggerMinAmplitude";
            this.olvColMinAmplitude.ValueBasedFilter = null;
            this.olvColMinAmplitude.Width = 40;
            // 
            // olvColAmplitudeMax
            // 
            this.olvColAmplitudeMax.AspectName = "AmplitudeMax";
            this.olvColAmplitudeMax.IsEditable = false;
            this.olvColAmplitudeMax.Text = "AmplitudeMax";
            this.olvColAmplitudeMax.ValueBasedFilter = null;
            this.olvColAmplitudeMax.Width = 40;
            // 
            // olvColAmplitudeMin
            // 
            this.olvColAmplitudeMin.AspectName = "AmplitudeMin";
            this.olvColAmplitudeMin.IsEditable = false;
            this.olvColAmplitudeMin.Text = "AmplitudeMin";
            this.olvColAmplitudeMin.ValueBasedFilter = null;
            this.olvColAmplitudeMin.Width = 40;
            // 
            // olvColVerticalStreaks
            // 
            this.olvColVerticalStreaks.AspectName = "VerticalStreaks";
            this.olvColVerticalStreaks.IsEditable = false;
            this.olvColVerticalStreaks.Text = "VerticalStreaks";
            this.olvColVerticalStreaks.ValueBasedFilter = null;
            this.olvColVerticalStreaks.Width = 40;
            // 
            // olvColumnEmpty
            // 
            this.olvColumnEmpty.IsEditable = false;
            this.olvColumnEmpty.Text = "";
            this.olvColumnEmpty.ValueBasedFilter = null;
            // 
            // olvColLinkageMax
            // 
            this.olvColLinkageMax.AspectName = "LinkageMax";
            this.olvColLinkageMax.IsEditable = false;
            this.olvColLinkageMax.Text = "LinkageMax";
            this.olvColLinkageMax.ValueBasedFilter = null;
            this.olvColLinkageMax.Width = 40;
            // 
            // olvColLinkageMin
            // 
            this.olvColLinkageMin.AspectName = "LinkageMin";
            this.olvColLinkageMin.IsEditable = false;
            this.olvColLinkageMin.Text = "LinkageMin";
            this.olvColLinkageMin.ValueBasedFilter = null;
            this.olvColLinkageMin.Width = 40;
            // 
            // olvColMode
            // 
            this.olvColMode.AspectName = "Mode";
            this.olvColMode.IsEditable = false;
            this.olvColMode.Text = "Mode";
            this.olvColMode.ValueBasedFilter = null;
            this.olvColMode.Width = 40;
            // 
            // olvColAutomaticWellDetection
            // 
            this.olvColAutomaticWellDetection.AspectName = "AutomaticWellDetection";
            this.olvColAutomaticWellDetection.IsEditable = false;
            this.olvColAutomaticWellDetection.Text = "AutomaticWellDetection";
            this.olvColAutomaticWellDetection.ValueBasedFilter = null;
            this.olvColAutomaticWellDetection.Width = 40;
            // 
            // olvColThresholdAuto
            // 
            this.olvColThresholdAuto.AspectName = "ThresholdAuto";
            this.olvColThresholdAuto.IsEditable = false;
            this.olvColThresholdAuto.Text = "ThresholdAuto";
            this.olvColThresholdAuto.ValueBasedFilter = null;
            this.olvColThresholdAuto.Width = 40;
            // 
            // olvColThresholdManual
            // 
            this.olvColThresholdManual.AspectName = "ThresholdManual";
            this.olvColThresholdManual.IsEditable = false;
            this.olvColThresholdManual.Text = "ThresholdManual";
            this.olvColThresholdManual.ValueBasedFilter = null;
            this.olvColThresholdManual.Width = 40;
            // 
            // olvColSelected
            // 
            this.olvColSelected.AspectName = "Selected";
            this.olvColSelected.IsEditable = false;
            this.olvColSelected.Text = "Selected";
            this.olvColSelected.ValueBasedFilter = null;
            this.olvColSelected.Width = 40;
            // 
            // olvColSingleWell
            // 
            this.olvColSingleWell.AspectName = "SingleWell";
            this.olvColSingleWell.IsEditable = false;
            this.olvColSingleWell.Text = "SingleWell";
            this.olvColSingleWell.ValueBasedFilter = null;
            this.olvColSingleWell.Width = 40;
            // 
            // olvColMultiWellQuality
            // 
            this.olvColMultiWellQuality.AspectName = "MultiWellQuality";
            this.olvColMultiWellQuality.IsEditable = false;
            this.olvColMultiWellQuality.Text = "MultiWellQuality";
            this.olvColMultiWellQuality.ValueBasedFilter = null;
            this.olvColMultiWellQuality.Width = 40;
            // 
            // QSTableCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainTableCtrl);
            this.Name = "QSTableCtrl";
            this.Size = new System.Drawing.Size(185, 67);
            this.panelMainTableCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewSelectedWells)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelMainTableCtrl;
        public BrightIdeasSoftware.ObjectListView objectListViewSelectedWells;
        private BrightIdeasSoftware.OLVColumn olvColWell;
        private BrightIdeasSoftware.OLVColumn olvColExperimentType;
        private BrightIdeasSoftware.OLVColumn olvColExperiment;
        private BrightIdeasSoftware.OLVColumn olvColSampleName;
        private BrightIdeasSoftware.OLVColumn olvColTargetType;
        private BrightIdeasSoftware.OLVColumn olvColTarget;
        private BrightIdeasSoftware.OLVColumn olvColStatus;
        private BrightIdeasSoftware.OLVColumn olvColConcentration;
        private BrightIdeasSoftware.OLVColumn olvColSupermix;
        private BrightIdeasSoftware.OLVColumn olvColConcentrationPerWell;
        private BrightIdeasSoftware.OLVColumn olvColRWConfMin;
        private BrightIdeasSoftware.OLVColumn olvColRWConfMax;
        private BrightIdeasSoftware.OLVColumn olvColRWConfMin68;
        private BrightIdeasSoftware.OLVColumn olvColRWConfMax68;
        private BrightIdeasSoftware.OLVColumn olvColConfMin;
        private BrightIdeasSoftware.OLVColumn olvColConfMax;
        private BrightIdeasSoftware.OLVColumn olvColConfMin68;
        private BrightIdeasSoftware.OLVColumn olvColConfMax68;
        private BrightIdeasSoftware.OLVColumn olvColPositive;
        private BrightIdeasSoftware.OLVColumn olvColNegative;
        private BrightIdeasSoftware.OLVColumn olvColPosPos;
        private BrightIdeasSoftware.OLVColumn olvColPosNeg;
        private BrightIdeasSoftware.OLVColumn olvColNegPos;
        private BrightIdeasSoftware.OLVColumn olvColNegNeg;
        private BrightIdeasSoftware.OLVColumn olvColUnassigned;
        private BrightIdeasSoftware.OLVColumn olvColLinkage;
        private BrightIdeasSoftware.OLVColumn olvColLinkageMax;
        private BrightIdeasSoftware.OLVColumn olvColLinkageMin;
        private BrightIdeasSoftware.OLVColumn olvColAcceptedEvents;
        private BrightIdeasSoftware.OLVColumn olvColCNV;
        private BrightIdeasSoftware.OLVColumn olvColRWCNVMax;
        private BrightIdeasSoftware.OLVColumn olvColRWCNVMin;
        private BrightIdeasSoftware.OLVColumn olvColRWCNVMax68;
        private BrightIdeasSoftware.OLVColumn olvColRWCNVMin68;
        private BrightIdeasSoftware.OLVColumn olvColCNVMax;
        private BrightIdeasSoftware.OLVColumn olvColCNVMin;
        private BrightIdeasSoftware.OLVColumn olvColCNVMax68;
        private BrightIdeasSoftware.OLVColumn olvColCNVMin68;
        private BrightIdeasSoftware.OLVColumn olvColReferenceCopyNumber;
        private BrightIdeasSoftware.OLVColumn olvColTargetCopyNumber;
        private BrightIdeasSoftware.OLVColumn olvColRatio;
        private BrightIdeasSoftware.OLVColumn olvColRWRatioMax;
        private BrightIdeasSoftware.OLVColumn olvColRWRatioMin;
        private BrightIdeasSoftware.OLVColumn olvColRWRatioMax68;
        private BrightIdeasSoftware.OLVColumn olvColRWRatioMin68;
        private BrightIdeasSoftware.OLVColumn olvColRatioMax;
        private BrightIdeasSoftware.OLVColumn olvColRatioMin;
        private BrightIdeasSoftware.OLVColumn olvColRatioMax68;
        private BrightIdeasSoftware.OLVColumn olvColRatioMin68;
        private BrightIdeasSoftware.OLVColumn olvColRatio2;
        private BrightIdeasSoftware.OLVColumn olvColRWRatio2Max;
        private BrightIdeasSoftware.OLVColumn olvColRWRatio2Min;
        private BrightIdeasSoftware.OLVColumn olvColRWRatio2Max68;
        private BrightIdeasSoftware.OLVColumn olvColRWRatio2Min68;
        private BrightIdeasSoftware.OLVColumn olvColRatio2Max;
        private BrightIdeasSoftware.OLVColumn olvColRatio2Min;
        private BrightIdeasSoftware.OLVColumn olvColRatio2Max68;
        private BrightIdeasSoftware.OLVColumn olvColRatio2Min68;
        private BrightIdeasSoftware.OLVColumn olvColReferenceAssayNumber;
        private BrightIdeasSoftware.OLVColumn olvColTargetAssayNumber;
        private BrightIdeasSoftware.OLVColumn olvColMode;
        private BrightIdeasSoftware.OLVColumn olvColThreshold;
        private BrightIdeasSoftware.OLVColumn olvColAmplitudeMeanPositives;
        private BrightIdeasSoftware.OLVColumn olvColAmplitudeMeanNegatives;
        private BrightIdeasSoftware.OLVColumn olvColAmplitudeMean;
        private BrightIdeasSoftware.OLVColumn olvColExperimentComments;
        private BrightIdeasSoftware.OLVColumn olvColMergedWells;
        private BrightIdeasSoftware.OLVColumn olvColClusterQuality;
        private BrightIdeasSoftware.OLVColumn olvColThresholdQuality;
        private BrightIdeasSoftware.OLVColumn olvColUseClusterAlgorithm;
        private BrightIdeasSoftware.OLVColumn olvColWasThresholded;
        private BrightIdeasSoftware.OLVColumn olvColBScore;
        private BrightIdeasSoftware.OLVColumn olvColWidthRejects;
        private BrightIdeasSoftware.OLVColumn olvColQualityRejects;
        private BrightIdeasSoftware.OLVColumn olvColMinAmplitudeRejects;
        private BrightIdeasSoftware.OLVColumn olvColVerticalStreakRejects;
        private BrightIdeasSoftware.OLVColumn olvColWidthMean;
        private BrightIdeasSoftware.OLVColumn olvColWidthStdDev;
        private BrightIdeasSoftware.OLVColumn olvColAmplitudeStdDev;
        private BrightIdeasSoftware.OLVColumn olvColAmplitudeStdDevPositives;
        private BrightIdeasSoftware.OLVColumn olvColAmplitudeStdDevNegatives;
        private BrightIdeasSoftware.OLVColumn olvColNumberOfRejectedEvents;
        private BrightIdeasSoftware.OLVColumn olvColNumberOfSaturatedEvents;
        private BrightIdeasSoftware.OLVColumn olvColAutomaticWellDetection;
        private BrightIdeasSoftware.OLVColumn olvColThresholdAuto;
        private BrightIdeasSoftware.OLVColumn olvColThresholdManual;
        private BrightIdeasSoftware.OLVColumn olvColSelected;
        private BrightIdeasSoftware.OLVColumn olvColClogged;
        private BrightIdeasSoftware.OLVColumn olvColStatusBits;
        private BrightIdeasSoftware.OLVColumn olvColStatusToolTip;
        private BrightIdeasSoftware.OLVColumn olvColPeakDetectionVersion;
        private BrightIdeasSoftware.OLVColumn olvColPostAnalysisVersion;
        private BrightIdeasSoftware.OLVColumn olvColMinWidthGate;
        private BrightIdeasSoftware.OLVColumn olvColMinWidthGateConfidence;
        private BrightIdeasSoftware.OLVColumn olvColMaxWidthGate;
        private BrightIdeasSoftware.OLVColumn olvColMaxWidthGateConfidence;
        private BrightIdeasSoftware.OLVColumn olvColWidthGateSigmaMultiplier;
        private BrightIdeasSoftware.OLVColumn olvColMinQualityGate;
        private BrightIdeasSoftware.OLVColumn olvColMinQualityGateConfidence;
        private BrightIdeasSoftware.OLVColumn olvColTriggerSigmaMultiplier;
        private BrightIdeasSoftware.OLVColumn olvColTriggerFixedOffset;
        private BrightIdeasSoftware.OLVColumn olvColFlowRate;
        private BrightIdeasSoftware.OLVColumn olvColSampleRate;
        private BrightIdeasSoftware.OLVColumn olvColSingleWell;
        private BrightIdeasSoftware.OLVColumn olvColTotalEvents;
        private BrightIdeasSoftware.OLVColumn olvColMultiWellQuality;
        private BrightIdeasSoftware.OLVColumn olvColDropletVolume;
        private BrightIdeasSoftware.OLVColumn olvColMinAmplitude;
        private BrightIdeasSoftware.OLVColumn olvColAmplitudeMax;
        private BrightIdeasSoftware.OLVColumn olvColAmplitudeMin;
        private BrightIdeasSoftware.OLVColumn olvColVerticalStreaks;
        private BrightIdeasSoftware.OLVColumn olvColumnEmpty;
        private ConcentrationRendererWellView concentrationRendererWellView1;
        private System.Windows.Forms.ToolTip toolTip1;
        private StatusRendererWellView statusRendererWellView1;
    }
}
