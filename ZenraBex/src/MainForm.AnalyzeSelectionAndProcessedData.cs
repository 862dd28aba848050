/*
 * Derives per-channel display flags from the wells selected in the analyze table, adds wells to
 * that selection, colors mini well controls by which assay channels they use, and moves processed
 * results from a QLB file into wells. ReadProcessedData fills a ProcessedData holder for indexes 0
 * to 95, and can also fill the form's own peak, gating and cluster arrays.
 * CopyProcessedDataIntoWell then copies one index of that holder into a Well, block by block.
 * Per-channel arrays use index 0 and 1, which the flag names call FAM and VIC. ProcessDir,
 * separately, prints file paths of a directory tree to the console.
 */
using QLShared;
using ZenraBex.AmbientContext;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
	public partial class MainForm : Form, IAmbientContext
	{
		/// <summary>
		/// Both flags start false and become true as soon as any selected well has
		/// UseClusterAlgorithm off for that channel. For example, wells with {true,false} and
		/// {true,true} give FAM false and VIC true. An empty selection leaves both false.
		/// </summary>
		public void SetDisplayModeForSelectedWells()
		{
			this.DefaultFAMThresholdsModeSet = false;
			this.DefaultVICThresholdsModeSet = false;
			QSMiniWellInfoCtrl qSMiniWellInfoCtrl = null;
			for (int i = 0; i < this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
			{
				qSMiniWellInfoCtrl = this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
				for (int j = 0; j < 2; j++)
				{
					if (!qSMiniWellInfoCtrl.w.UseClusterAlgorithm[j])
					{
						if (j == 0)
						{
							this.DefaultFAMThresholdsModeSet = true;
						}
						else if (j == 1)
						{
							this.DefaultVICThresholdsModeSet = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// This is the inverse pattern of the method above: both flags start true and are cleared
		/// when any selected well uses a manual setting on that channel. An empty selection leaves
		/// both true.
		/// </summary>
		public void SetUseManualClusterForAllSelectedWells()
		{
			this.DefaultFAMAutoClustersSet = true;
			this.DefaultVICAutoClustersSet = true;
			QSMiniWellInfoCtrl qSMiniWellInfoCtrl = null;
			for (int i = 0; i < this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
			{
				qSMiniWellInfoCtrl = this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
				for (int j = 0; j < 2; j++)
				{
					if (qSMiniWellInfoCtrl.w.UseManualSetting[j])
					{
						if (j == 0)
						{
							this.DefaultFAMAutoClustersSet = false;
						}
						else if (j == 1)
						{
							this.DefaultVICAutoClustersSet = false;
						}
					}
				}
			}
		}

		public void SetGUIDefaultsBasedOnSelectedAnalyzePlateWellList(bool forceUpdate = false, bool IsZedGraph = true)
		{
		}

		/// <summary>
		/// Returns true when the control is non-null and its well uses at least one channel.
		/// Otherwise it returns CurrentlyHaveAnalyzedList unchanged, so a caller can fold the
		/// result over many wells and learn whether any was added.
		/// </summary>
		public bool setupSelectedAnalyzePlateWellList(QSMiniWellInfoCtrl tempMiniWellCtrl, bool CurrentlyHaveAnalyzedList)
		{
			bool result = CurrentlyHaveAnalyzedList;
			if (tempMiniWellCtrl != null && (tempMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed || tempMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed))
			{
				// The Contains check keeps the list free of duplicates. A well already listed
				// keeps its position, but it is still selected and its dirty flags are still
				// cleared below.
				if (!this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Contains(tempMiniWellCtrl))
				{
					// SelectedPos records the order of addition offset by 100, so the third well
					// added gets 102. The byte cast wraps once the list already holds 156 entries,
					// because 100 + 156 is 256, which becomes 0.
					tempMiniWellCtrl.w.SelectedPos = (byte)(100 + this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count);
					this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Add(tempMiniWellCtrl);
				}
				tempMiniWellCtrl.select();
				tempMiniWellCtrl.dirty = false;
				tempMiniWellCtrl.dirtySelection = false;
				result = true;
			}
			return result;
		}

		public void setupAnalyzedMiniWellDisplay(QSMiniWellInfoCtrl tempMiniWellCtrl)
		{
			if (tempMiniWellCtrl != null)
			{
				// Enabled and the border are reset first, so a control reused for an unused well
				// drops any earlier border. Enabled then ends up decided only by the branch below.
				tempMiniWellCtrl.Enabled = true;
				tempMiniWellCtrl.BorderStyle = BorderStyle.None;
				Color color = Color.White;
				tempMiniWellCtrl.Enabled = false;
				// With both channels in use the background is aquamarine, with only channel 0
				// light sky blue, and with only channel 1 light green. A well using neither
				// channel keeps a white background, no border, and stays disabled.
				if (tempMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed && tempMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
				{
					tempMiniWellCtrl.BorderStyle = BorderStyle.FixedSingle;
					color = Color.Aquamarine;
					tempMiniWellCtrl.Enabled = true;
				}
				else if (tempMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
				{
					tempMiniWellCtrl.BorderStyle = BorderStyle.FixedSingle;
					color = Color.LightSkyBlue;
					tempMiniWellCtrl.Enabled = true;
				}
				else if (tempMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
				{
					color = Color.LightGreen;
					tempMiniWellCtrl.BorderStyle = BorderStyle.FixedSingle;
					tempMiniWellCtrl.Enabled = true;
				}
				else
				{
					tempMiniWellCtrl.Enabled = false;
				}
				tempMiniWellCtrl.setLabelForegroundColors(Color.Black);
				tempMiniWellCtrl.setLabelBackgroundColors(color);
			}
		}

		private void AnalysisButton_Click(object sender, EventArgs e)
		{
			// The button analyzes on the ZedGraph charts.
			InitAnalyze(false, true);
		}

		/// <summary>
		/// Prints every file path in sourceDir and then recurses into subdirectories. A first call
		/// with level 0 lists the start directory plus four nested levels, because level 5 stops at
		/// the check below.
		/// </summary>
		public static void ProcessDir(string sourceDir, int recursionLvl)
		{
			if (recursionLvl <= 4)
			{
				string[] files = System.IO.Directory.GetFiles(sourceDir);
				string[] array = files;
				for (int i = 0; i < array.Length; i++)
				{
					string path = array[i];
					Console.WriteLine(path);
				}
				string[] directories = System.IO.Directory.GetDirectories(sourceDir);
				string[] array2 = directories;
				for (int j = 0; j < array2.Length; j++)
				{
					string text = array2[j];
					// Reparse points such as symbolic links and junctions are not followed, so a
					// link pointing back up the tree cannot cause repeated traversal.
					if ((System.IO.File.GetAttributes(text) & System.IO.FileAttributes.ReparsePoint) != System.IO.FileAttributes.ReparsePoint)
					{
						MainForm.ProcessDir(text, recursionLvl + 1);
					}
				}
			}
		}

		/// <summary>
		/// For each index, a block is read only when its directory entry has a non-zero offset.
		/// Quantitation data and adaptive width gating bins instead require a non-zero value count.
		/// The result is the return value of the last read that ran, so a later true replaces an
		/// earlier false, and false comes back when nothing was read.
		/// </summary>
		private bool ReadProcessedData(QLBFileAccess qlb, MainForm.ProcessedData data, bool setMainFormMembers)
		{
			bool result = false;
			for (uint num = 0u; num < 96u; num += 1u)
			{
				if (qlb.FileContent.PeakProcessingDetail_Entry[num].ValueOffset != 0u)
				{
					result = qlb.ReadPeakProcessingDetail(num, ref data.PeakProcessingDetail[num], ref data.ColorCompensationMatrixApplied[num]);
				}
				if (qlb.FileContent.PeakProcessingDetailMinAmplitude_Entry[num].ValueOffset != 0u)
				{
					result = qlb.ReadPeakProcessingDetailMinAmplitude(num, ref data.PeakProcessingDetailMinAmplitude[num]);
				}
				if (qlb.FileContent.QuantitationProcessingDetail_Entry[num].ValueOffset != 0u)
				{
					result = qlb.ReadQuantitationProcessingDetail(num, ref data.QuantitationProcessingDetail[num]);
				}
				if (qlb.FileContent.QuantitationData_Entry[num].ValueCount > 0u)
				{
					result = qlb.ReadQuantitationData(num, ref data.QuantitationData[num], ref data.NumberOfRejectedEvents[num], ref data.NumberOfSaturatedEvents[num]);
				}
				if (qlb.FileContent.BaselineInfo_Entry[num].ValueOffset != 0u)
				{
					result = qlb.ReadBaselineInfo(num, ref data.BaselineInfo[num]);
				}
				if (qlb.FileContent.UserQuality_Entry[num].ValueOffset != 0u)
				{
					result = qlb.ReadUserQuality(num, ref data.UserQuality[num]);
				}
				if (qlb.FileContent.SignalProcessingDecisionTreeBitfields_Entry[num].ValueOffset != 0u)
				{
					result = qlb.ReadSignalProcessingDecisionTreeBitfields(num, ref data.SignalProcessingDecisionTreeBitfields[num]);
				}
				// When setMainFormMembers is false, the form's PeakDataSet, EventGatingFlagsSet
				// and EventClusterCallsSet arrays are left untouched. When it is true, these
				// blocks go into the form rather than into data.
				if (setMainFormMembers)
				{
					if (qlb.FileContent.PeakData_Entry[num].ValueOffset != 0u)
					{
						result = qlb.ReadPeakData(num, ref this.PeakDataSet[num]);
					}
					if (qlb.FileContent.EventGatingFlags_Entry[num].ValueOffset != 0u)
					{
						result = qlb.ReadEventGatingFlags(num, ref this.EventGatingFlagsSet[num]);
					}
					if (qlb.FileContent.EventClusterCalls_Entry[num].ValueOffset != 0u)
					{
						result = qlb.ReadEventClusterCalls(num, ref this.EventClusterCallsSet[num]);
					}
				}
				if (qlb.FileContent.AdaptiveWidthGatingBins_Entry[num].ValueCount > 0u)
				{
					result = qlb.ReadAdaptiveWidthGatingBins(num, ref data.AdaptiveWidthGatingBins[num]);
				}
			}
			return result;
		}

		/// <summary>
		/// Each block is copied only when its entry for WellIndex is non-null. A block that was
		/// never read therefore leaves the well's earlier values in place. The first index of each
		/// per-well entry is channel 0 and the second is channel 1.
		/// </summary>
		private static void CopyProcessedDataIntoWell(Well w, MainForm.ProcessedData data, int WellIndex, bool checkManualThresholds, bool copySums)
		{
			if (data.QuantitationData[WellIndex] != null)
			{
				w.NumberOfRejectedEvents = data.NumberOfRejectedEvents[WellIndex];
				w.NumberOfSaturatedEvents = data.NumberOfSaturatedEvents[WellIndex];
				w.Concentration[0] = data.QuantitationData[WellIndex][0].Concentration;
				w.MinConfidenceInterval[0] = data.QuantitationData[WellIndex][0].ConfidenceLowerBound;
				w.MaxConfidenceInterval[0] = data.QuantitationData[WellIndex][0].ConfidenceUpperBound;
				// The 68% interval bounds are not taken from the file. They are reset to 0
				// whenever quantitation data is present.
				w.MinConfidenceInterval68[0] = 0f;
				w.MaxConfidenceInterval68[0] = 0f;
				w.Concentration[1] = data.QuantitationData[WellIndex][1].Concentration;
				w.MinConfidenceInterval[1] = data.QuantitationData[WellIndex][1].ConfidenceLowerBound;
				w.MaxConfidenceInterval[1] = data.QuantitationData[WellIndex][1].ConfidenceUpperBound;
				w.MinConfidenceInterval68[1] = 0f;
				w.MaxConfidenceInterval68[1] = 0f;
			}
			if (data.QuantitationProcessingDetail[WellIndex] != null)
			{
				w.WidthGateSigmaMultiplier[0] = data.QuantitationProcessingDetail[WellIndex][0].WidthGateSigmaMultiplier;
				w.MinWidthGate[0] = data.QuantitationProcessingDetail[WellIndex][0].MinWidthGate;
				w.MinWidthGateConfidence[0] = data.QuantitationProcessingDetail[WellIndex][0].MinWidthGateConfidence;
				w.MaxWidthGate[0] = data.QuantitationProcessingDetail[WellIndex][0].MaxWidthGate;
				w.MaxWidthGateConfidence[0] = data.QuantitationProcessingDetail[WellIndex][0].MaxWidthGateConfidence;
				w.MinQualityGate[0] = data.QuantitationProcessingDetail[WellIndex][0].MinQualityGate;
				w.MinQualityGateConfidence[0] = data.QuantitationProcessingDetail[WellIndex][0].MinQualityGateConfidence;
				// Negative thresholds are clamped to zero, so -3.5 is stored as 0 while 120 stays
				// 120.
				w.Threshold[0] = Math.Max(0f, data.QuantitationProcessingDetail[WellIndex][0].Threshold);
				w.ThresholdConfidence[0] = data.QuantitationProcessingDetail[WellIndex][0].ThresholdConfidence;
				w.ManualThreshold[0] = data.QuantitationProcessingDetail[WellIndex][0].ManualThreshold;
				w.MultiWellThreshold[0] = data.QuantitationProcessingDetail[WellIndex][0].MultiWellThreshold;
				w.MultiWellThresholdConfidence[0] = data.QuantitationProcessingDetail[WellIndex][0].MultiWellThresholdConfidence;
				w.MultiWellManualThreshold[0] = data.QuantitationProcessingDetail[WellIndex][0].MultiWellManualThreshold;
				// The well stores the opposite of the file's flag: UseAutoThreshold true becomes
				// UseManualSetting false.
				w.UseManualSetting[0] = !data.QuantitationProcessingDetail[WellIndex][0].UseAutoThreshold;
				w.UseSingleWell[0] = data.QuantitationProcessingDetail[WellIndex][0].UseSingleWell;
				w.WidthGateSigmaMultiplier[1] = data.QuantitationProcessingDetail[WellIndex][1].WidthGateSigmaMultiplier;
				w.MinWidthGate[1] = data.QuantitationProcessingDetail[WellIndex][1].MinWidthGate;
				w.MinWidthGateConfidence[1] = data.QuantitationProcessingDetail[WellIndex][1].MinWidthGateConfidence;
				w.MaxWidthGate[1] = data.QuantitationProcessingDetail[WellIndex][1].MaxWidthGate;
				w.MaxWidthGateConfidence[1] = data.QuantitationProcessingDetail[WellIndex][1].MaxWidthGateConfidence;
				w.MinQualityGate[1] = data.QuantitationProcessingDetail[WellIndex][1].MinQualityGate;
				w.MinQualityGateConfidence[1] = data.QuantitationProcessingDetail[WellIndex][1].MinQualityGateConfidence;
				w.Threshold[1] = Math.Max(0f, data.QuantitationProcessingDetail[WellIndex][1].Threshold);
				w.ThresholdConfidence[1] = data.QuantitationProcessingDetail[WellIndex][1].ThresholdConfidence;
				w.ManualThreshold[1] = data.QuantitationProcessingDetail[WellIndex][1].ManualThreshold;
				w.MultiWellThreshold[1] = data.QuantitationProcessingDetail[WellIndex][1].MultiWellThreshold;
				w.MultiWellThresholdConfidence[1] = data.QuantitationProcessingDetail[WellIndex][1].MultiWellThresholdConfidence;
				w.MultiWellManualThreshold[1] = data.QuantitationProcessingDetail[WellIndex][1].MultiWellManualThreshold;
				w.UseManualSetting[1] = !data.QuantitationProcessingDetail[WellIndex][1].UseAutoThreshold;
				w.UseSingleWell[1] = data.QuantitationProcessingDetail[WellIndex][1].UseSingleWell;
				if (checkManualThresholds)
				{
					// This case applies only when checkManualThresholds is set and the channel
					// uses the automatic threshold. A manual threshold of exactly 0 is then
					// treated as absent, and both it and the multi-well manual threshold become
					// null. A 0 on a channel in manual mode is kept.
					if (w.ManualThreshold[0].HasValue && !w.UseManualSetting[0] && w.ManualThreshold[0].Value == 0f)
					{
						w.ManualThreshold[0] = null;
						w.MultiWellManualThreshold[0] = null;
					}
					if (w.ManualThreshold[1].HasValue && !w.UseManualSetting[1] && w.ManualThreshold[1].Value == 0f)
					{
						w.ManualThreshold[1] = null;
						w.MultiWellManualThreshold[1] = null;
					}
				}
			}
			if (data.PeakProcessingDetail[WellIndex] != null)
			{
				// ColorCompensationMatrixApplied comes from the same read as the peak processing
				// detail. It is copied only when that detail exists for this index.
				w.ColorCompensationMatrixApplied = data.ColorCompensationMatrixApplied[WellIndex];
				w.TriggerSigmaMultiplier[0] = data.PeakProcessingDetail[WellIndex][0].TriggerSigmaMultiplier;
				w.TriggerFixedOffset[0] = data.PeakProcessingDetail[WellIndex][0].TriggerFixedOffset;
				w.TriggerSigmaMultiplier[1] = data.PeakProcessingDetail[WellIndex][1].TriggerSigmaMultiplier;
				w.TriggerFixedOffset[1] = data.PeakProcessingDetail[WellIndex][1].TriggerFixedOffset;
			}
			if (data.PeakProcessingDetailMinAmplitude[WellIndex] != null)
			{
				w.TriggerMinAmplitude[0] = data.PeakProcessingDetailMinAmplitude[WellIndex][0].TriggerMinAmplitude;
				w.TriggerMinAmplitude[1] = data.PeakProcessingDetailMinAmplitude[WellIndex][1].TriggerMinAmplitude;
			}
			if (data.BaselineInfo[WellIndex] != null)
			{
				w.BaselineInfo[0].Mean = data.BaselineInfo[WellIndex][0].Mean;
				w.BaselineInfo[0].Stdev = data.BaselineInfo[WellIndex][0].Stdev;
				w.BaselineInfo[0].Min = data.BaselineInfo[WellIndex][0].Min;
				w.BaselineInfo[0].Max = data.BaselineInfo[WellIndex][0].Max;
				w.BaselineInfo[0].Initial = data.BaselineInfo[WellIndex][0].Initial;
				w.BaselineInfo[0].BuffersProcessed = data.BaselineInfo[WellIndex][0].BuffersProcessed;
				w.BaselineInfo[0].BuffersUsed = data.BaselineInfo[WellIndex][0].BuffersUsed;
				w.BaselineInfo[1].Mean = data.BaselineInfo[WellIndex][1].Mean;
				w.BaselineInfo[1].Stdev = data.BaselineInfo[WellIndex][1].Stdev;
				w.BaselineInfo[1].Min = data.BaselineInfo[WellIndex][1].Min;
				w.BaselineInfo[1].Max = data.BaselineInfo[WellIndex][1].Max;
				w.BaselineInfo[1].Initial = data.BaselineInfo[WellIndex][1].Initial;
				w.BaselineInfo[1].BuffersProcessed = data.BaselineInfo[WellIndex][1].BuffersProcessed;
				w.BaselineInfo[1].BuffersUsed = data.BaselineInfo[WellIndex][1].BuffersUsed;
				// With copySums, index 2 of the baseline entry feeds SUMBaselineInfo, so the entry
				// must then hold at least three elements. Without it, only the two channel
				// baselines are copied.
				if (copySums)
				{
					w.SUMBaselineInfo.Mean = data.BaselineInfo[WellIndex][2].Mean;
					w.SUMBaselineInfo.Stdev = data.BaselineInfo[WellIndex][2].Stdev;
					w.SUMBaselineInfo.Min = data.BaselineInfo[WellIndex][2].Min;
					w.SUMBaselineInfo.Max = data.BaselineInfo[WellIndex][2].Max;
					w.SUMBaselineInfo.Initial = data.BaselineInfo[WellIndex][2].Initial;
					w.SUMBaselineInfo.BuffersProcessed = data.BaselineInfo[WellIndex][2].BuffersProcessed;
					w.SUMBaselineInfo.BuffersUsed = data.BaselineInfo[WellIndex][2].BuffersUsed;
				}
			}
			if (data.UserQuality[WellIndex] != null)
			{
				w.QualityFlags[0] = data.UserQuality[WellIndex][0].Flags;
				w.QualityScore[0] = data.UserQuality[WellIndex][0].Score;
				w.QualityFlags[1] = data.UserQuality[WellIndex][1].Flags;
				w.QualityScore[1] = data.UserQuality[WellIndex][1].Score;
			}
			if (data.SignalProcessingDecisionTreeBitfields[WellIndex] != null)
			{
				// The status bits for each channel are copied directly from the decision tree
				// bitfields.
				w.StatusBits[0] = data.SignalProcessingDecisionTreeBitfields[WellIndex][0];
				w.StatusBits[1] = data.SignalProcessingDecisionTreeBitfields[WellIndex][1];
			}
			// Unlike the blocks above, this copy runs without a null check on the source entry.
			AdaptiveWidthGating.Copy(data.AdaptiveWidthGatingBins[WellIndex], ref w.AdaptiveWidthGatingBins, false);
		}
	}
}
