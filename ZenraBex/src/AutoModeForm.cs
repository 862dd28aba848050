/*
 * Lets the user pick single-well or combined-well auto analysis for the wells selected in the
 * analyze table, then applies that choice to shared state reached through MainForm.QSMainForm.
 * ApplyOrOK first copies the radio choices into static flags on DrawObjectCanvas and, when 21CFR11
 * functionality is enabled, writes an audit entry. It then takes one of three paths: combined-well
 * processing with assay and quality checks, a threshold path, or per-well reprocessing through
 * ProcessAllSelectedWells. After any successful path it clears the manual clustering undo and redo
 * history and refreshes the charts and table. The static isMultiWell carries the last applied
 * choice across instances, and Initialize loads it back into the radio buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenraBex;

namespace ZenraBex
{
	/// <summary>
	/// The form is kept and reused: Cancel and OK only hide it, so its fields and radio states
	/// survive between showings.
	/// </summary>
	public class AutoModeForm : Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Static, so it is shared by every instance and defaults to combined wells. It is written
		/// only at the end of a successful ApplyOrOK path, so a failed combined-well attempt leaves
		/// the earlier choice in place.
		/// </summary>
		private static bool isMultiWell = true;
		public RadioButton radioButtonSingleWell;
		public RadioButton radioButtonMultiWell;
		public BorderlessButton buttonOK;
		private BorderlessButton buttonCancel;
		private Panel panel1;
		private GroupBox groupBoxWellSelection;
		private ToolTip toolTip1;
		private GroupBox groupBox1;
		/// <summary>
		/// Both of these radios sit in groupBox1, which the designer hides. The user cannot change
		/// them, and Cluster starts checked.
		/// </summary>
		private RadioButton radioButtonThreshold;
		private RadioButton radioButtonCluster;

		public AutoModeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Call before showing the form. The designer checks Individual Wells, so without this call
		/// the radios would not reflect the remembered choice. Setting both buttons keeps the pair
		/// consistent whichever value isMultiWell holds.
		/// </summary>
		public void Initialize()
		{
			radioButtonMultiWell.Checked = isMultiWell;
			radioButtonSingleWell.Checked = !isMultiWell;
		}

		/// <summary>
		/// Reruns peak processing for each selected well, one well at a time. If
		/// AnalyzedPeakDataSet is null, nothing is done.
		/// </summary>
		public void ProcessAllSelectedWells()
		{
			// The count is read once, so the selection list must not change while the loop runs.
			int nSelectedWellsCount = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count;
			Well w = null;
			int wellPosition = 0;

			if (MainForm.QSMainForm.AnalyzedPeakDataSet != null)
			{
				for (int i = 0; i < nSelectedWellsCount; i++)
				{
					w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;

					// Version bytes are stamped from the well's SystemVersion before the data
					// check below. Wells with no peak data still get the new version values.
					SystemVersionSpecifics sys = new SystemVersionSpecifics(w.SystemVersion);
					w.PeakDetectionVersionMajor = (byte) sys.MajorPeakDetectionVersion;
					w.PeakDetectionVersionMinor = (byte) sys.MinorPeakDetectionVersion;
					w.PostAnalysisVersionMajor = (byte) sys.MajorPostAnalysisVersion;
					w.PostAnalysisVersionMinor = (byte) sys.MinorPostAnalysisVersion;

					// The position derived from FixedLabel indexes AnalyzedPeakDataSet, the gating
					// and cluster-call sets, and SPDTree alike. All four must therefore share the
					// same well ordering.
					wellPosition = Well.ConvertToInt(w.FixedLabel);
					if ((MainForm.QSMainForm.AnalyzedPeakDataSet[wellPosition] != null) && (MainForm.QSMainForm.AnalyzedPeakDataSet[wellPosition].Length > 0))
					{
						// Concentrations are captured before processing so they can be compared
						// afterwards. They are read even when audit logging is off.
						string oldCh1Concentration = MainForm.SPDTree[wellPosition].ConcentrationString(CurveSelectWellManager.FAM);
						string oldCh2Concentration = MainForm.SPDTree[wellPosition].ConcentrationString(CurveSelectWellManager.HEX);
						// The ref arguments pass the array slots themselves, so Process can
						// replace the gating flags and cluster calls stored for this well.
						PeakDataProcessor.Process(MainForm.QSMainForm.AnalyzedPeakDataSet[wellPosition], ref MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellPosition],
							ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[wellPosition], w, MainForm.QSMainForm.AnalyzeList, MainForm.QSMainForm.CompensationMatrix(w),
							MainForm.SPDTree, (GatingMask) MainForm.QSMainForm.GatingMask(w), MainForm.QSMainForm.DisplayExcludedMask(w),
							MainForm.QSMainForm.labSettings, MainForm.QSMainForm.DropletVolume(w), true, true);

						if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled == true)
						{
							string newCh1Concentration = MainForm.SPDTree[wellPosition].ConcentrationString(CurveSelectWellManager.FAM);
							string newCh2Concentration = MainForm.SPDTree[wellPosition].ConcentrationString(CurveSelectWellManager.HEX);
							// This is a plain string comparison of the displayed text. A channel
							// is logged only when its text differs; Ch1 is FAM and Ch2 is HEX.
							if (oldCh1Concentration != newCh1Concentration)
							{
								MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch1", oldCh1Concentration, newCh1Concentration, w.FixedLabel));
							}
							if (oldCh2Concentration != newCh2Concentration)
							{
								MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch2", oldCh2Concentration, newCh2Concentration, w.FixedLabel));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies one channel's threshold and confidence from the combined well into the chart form
		/// and its label, then into every selected well. A well is marked dirty only when its
		/// stored value differs after the float cast. Channels whose assay type is NotUsed are
		/// skipped entirely, and so is a null combined well.
		/// </summary>
		public void UpdateThresholdChannelInformationForAllSelectedWells(int channel, Well combinedWell)
		{
			if (combinedWell == null)
			{
				return;
			}

			QSMiniWellInfoCtrl qswDummy = null;

			if (combinedWell.AssayType[channel] != Well.Type_NotUsed)
			{
				MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = combinedWell.Threshold[channel];
				MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[channel] = combinedWell.ThresholdConfidence[channel];
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);

				for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
				{
					Point allWellsPositionIndex = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].position;
					qswDummy = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];

					if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.MultiWellThreshold[channel] != (float) MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel])
					{
						// qswDummy was read from this same list entry just above, so both
						// references are flagged.
						qswDummy.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].dirty = true;
						MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.MultiWellThreshold[channel] = (float) MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];
					}
					if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.MultiWellThresholdConfidence[channel] != (float) MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[channel])
					{
						qswDummy.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].dirty = true;
						MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.MultiWellThresholdConfidence[channel] = (float) MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[channel];

					}
				}
			}
		}

		/// <summary>
		/// Updates FAM and then HEX. A null combined well returns before either channel is touched.
		/// </summary>
		public void UpdateThresholdInformationForAllSelectedWells(Well combinedWell)
		{
			if (combinedWell == null)
			{
				return;
			}

			UpdateThresholdChannelInformationForAllSelectedWells(CurveSelectWellManager.FAM, combinedWell);
			UpdateThresholdChannelInformationForAllSelectedWells(CurveSelectWellManager.HEX, combinedWell);
		}

		/// <summary>
		/// Returns false only on the two combined-well failures, after showing a message. In that
		/// case the DrawObjectCanvas flags set at the top stay assigned, while isMultiWell, undo
		/// history and the views are left unchanged. The wait cursor is set here but not restored
		/// here.
		/// </summary>
		public bool ApplyOrOK()
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// set apply/ok form choice
			DrawObjectCanvas.IsMultiWell = radioButtonMultiWell.Checked;
			DrawObjectCanvas.IsThreshold = radioButtonThreshold.Checked;
			DrawObjectCanvas.IsManual = false;
			QSAnalyzeCharts.SkipReclustering = false;

			//CFR-11 Check status of Functinality Manager
			if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled == true)
			{
				string wellPositions = "";
				// With one well labelled X, this builds "well - X". With wells X and Y it builds
				// "wells - X, Y," including the trailing comma. An empty selection takes the else
				// branch and yields just "wells -".
				if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
				{
					//Single well selected
					wellPositions = String.Format("well - {0}", MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.FixedLabel);
				}
				else
				{
					//Multiple Wells seclected
					wellPositions = "wells -";
					for (int wellIndex = 0; wellIndex < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; wellIndex++)
					{
						wellPositions += String.Format(" {0},", MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIndex].w.FixedLabel);
					}
				}

				String eventMessage;
				if (DrawObjectCanvas.IsMultiWell)
				{
					eventMessage = "Multi-well auto analyze";
				}
				else
				{
					eventMessage = "Single-well auto analyze";
				}
				MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} option set for {1}", eventMessage, wellPositions));
			}

			// Combined analysis needs both more than one selected well and the multi choice. A
			// single well with the multi choice falls through to one of the branches below.
			if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1) && DrawObjectCanvas.IsMultiWell)
			{
				bool nominate1stOrder = true;
				bool nominate2ndOrderFit = true;
				bool useOutliersCh1 = false; //Outlier
				bool useC0OffsetCh1 = false;

				bool useOutliersNEXT = true;


				bool nominateMinDiag = true;
				bool nominateMaxDiag = true;
				bool useOutliersCh2 = true;
				bool useC0OffsetCh2 = true;

				bool useOutliersCh2NEXT = true;

				string assayCh1NEXT = Well.Type_NotUsed;
				string assayCh2NEXT = Well.Type_NotUsed;
				string responseOptionsCh1NEXT = "";
				string responseOptionsCh2NEXT = "";
				string responseOptions2Ch1 = "";
				string responseOptions2Ch2 = "";

				MainForm.QSMainForm.QSAnalyzeChartsForm1.GetAssayAndExperimentInfoForAllSelectedWells(out useC0OffsetCh1, out nominate1stOrder, out useOutliersCh1, out useOutliersCh2, out assayCh1NEXT, out responseOptions2Ch1, out useC0OffsetCh2, out nominate2ndOrderFit, out nominateMinDiag, out nominateMaxDiag, out assayCh2NEXT, out responseOptions2Ch2, out useOutliersNEXT, out useOutliersCh2NEXT, out responseOptionsCh1NEXT, out responseOptionsCh2NEXT);

				// A false result is reported as mismatched assay types. It aborts before any
				// per-well setting is changed.
				bool bResult = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ProcessCombinedWell(false /* ignore threhold*/, true);

				if (!bResult)
				{
					QSMessageBoxCenteredText qsMessage = new QSMessageBoxCenteredText("", "MessageBox",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ZenraBex.MainForm.AdjustTextSizeForAllControls(qsMessage);
					qsMessage.labelQuestion.TextAlign = ContentAlignment.MiddleCenter;
					qsMessage.buttonLeft.Visible = false;
					qsMessage.buttonRight.Visible = false;
					qsMessage.setButtonMiddleText("OK");
					qsMessage.ShowThis(this, "Mismatched Assay Types cannot be processed\nwith Multi-Well Auto Analyze\n\n\nClick OK to Continue",
						"Multi-Well Auto Analyze Failure", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled == true)
					{
						MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry("Multi-well auto analyze failed - mismatched assay types cannot be processed with this option.");
					}

					return false;
				}

				// The quality check runs only when a combined well exists. A null
				// SelectedCombinedWell skips the check and continues.
				if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell != null) && !MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckIfValidQualityScore(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell))
				{
					QSMessageBoxCenteredText qsMessage = new QSMessageBoxCenteredText("", "MessageBox",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ZenraBex.MainForm.AdjustTextSizeForAllControls(qsMessage);
					qsMessage.labelQuestion.TextAlign = ContentAlignment.MiddleCenter;
					qsMessage.buttonLeft.Visible = false;
					qsMessage.buttonRight.Visible = false;
					qsMessage.setButtonMiddleText("OK");
					qsMessage.ShowThis(this, "Multi-Well Auto Analyze Unsuccessful\nDue to Cluster Quality\n\nClick OK to Continue",
						"Multi-Well Auto Analyze Failure", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled == true)
					{
						MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry("Multi-well auto analyze unsuccessful due to cluster quality.");
					}
					return false;
				}

				//reset thresholds
				MainForm.QSMainForm.QSAnalyzeChartsForm1.ClearRetainedInformationForAllSelectedWells();

				// The flags are forced again after the checks. Whatever the threshold radio held,
				// this path always runs as multi-well cluster analysis, not manual.
				DrawObjectCanvas.IsMultiWell = true;
				DrawObjectCanvas.IsThreshold = false;
				DrawObjectCanvas.IsManual = false;

				// Threshold values are pushed to the wells only when the combined well was
				// thresholded. SetWasThresholdedForAllSelectedWells below records that same
				// condition.
				if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell != null) && (MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell.WasThresholded == true))
				{
					UpdateThresholdInformationForAllSelectedWells(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell);
				}
				// With the forced flags this means cluster algorithm on, manual setting off,
				// single-well off, and no manual classification for the selected wells.
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseClusterAlgorithmForAllSelectedWells(!DrawObjectCanvas.IsThreshold);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseManualSettingForAllSelectedWells(DrawObjectCanvas.IsManual, false, CurveSelectWellManager.FAM);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseSingleWellForAllSelectedWells(!DrawObjectCanvas.IsMultiWell);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetWasThresholdedForAllSelectedWells((MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell != null) && MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell.WasThresholded);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetIsManuallyClassifiedForAllSelectedWells(false, false, CurveSelectWellManager.FAM);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(false, CurveSelectWellManager.FAM);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(false, CurveSelectWellManager.HEX);

				// The choice is remembered only once this path has succeeded.
				isMultiWell = radioButtonMultiWell.Checked;
			}
			else if (DrawObjectCanvas.IsThreshold)
			{
				//clear every well's channel's information when switching form multi to single
				MainForm.QSMainForm.QSAnalyzeChartsForm1.ClearRetainedInformationForAllSelectedWells();

				// The single-well flag is set only when exactly one well is selected. With several
				// wells, each well keeps its existing setting.
				if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
				{
					MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseSingleWellForAllSelectedWells(true);
				}

				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCurrentThresholdClusterEventsForAllSelectedWells(true);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(false, CurveSelectWellManager.FAM);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(false, CurveSelectWellManager.HEX);

				isMultiWell = radioButtonMultiWell.Checked;
			}
			else
			{
				//clear every well's channel's information when switching form multi to single
				MainForm.QSMainForm.QSAnalyzeChartsForm1.ClearRetainedInformationForAllSelectedWells();

				// The single-well cluster path. Flags are forced to single-well cluster and the
				// per-well settings are written before ProcessAllSelectedWells reruns peak
				// processing on those wells.
				DrawObjectCanvas.IsMultiWell = false;
				DrawObjectCanvas.IsThreshold = false;
				DrawObjectCanvas.IsManual = false;
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseClusterAlgorithmForAllSelectedWells(!DrawObjectCanvas.IsThreshold);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseManualSettingForAllSelectedWells(DrawObjectCanvas.IsManual, false, CurveSelectWellManager.FAM);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseSingleWellForAllSelectedWells(!DrawObjectCanvas.IsMultiWell);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetWasThresholdedForAllSelectedWells(false);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetIsManuallyClassifiedForAllSelectedWells(false, false, CurveSelectWellManager.FAM);
				ProcessAllSelectedWells();
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(false, CurveSelectWellManager.FAM);
				MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(false, CurveSelectWellManager.HEX);
				isMultiWell = radioButtonMultiWell.Checked;
			}

			// The history is cleared after every successful path, so no undo or redo step from
			// before this analysis can be replayed over its results.
			MainForm.QSMainForm.manualClusteringCtrl0.UndoEventClusterCalls.Clear();
			MainForm.QSMainForm.manualClusteringCtrl0.RedoEventClusterCalls.Clear();

			// The charts are reset and reinitialized before the table controls refresh their
			// scatter charts and selected-well list.
			MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetIntensityMapSeries(false);
			MainForm.QSMainForm.QSAnalyzeChartsForm1.SharedInitialize(false, true);

			MainForm.QSMainForm.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Text = "Table";
			MainForm.QSMainForm.QSAnalyzeTableCtrl1.UpdateAnalyzeScatterCharts();
			MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);

			return true;
		}

		/// <summary>
		/// The result is ignored and the form stays open, so Apply can be pressed repeatedly.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			ApplyOrOK();
		}

		/// <summary>
		/// Only hides the form; settings already applied with Apply are not reverted.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		/// <summary>
		/// Toggling TopMost raises the main form without pinning it, and DoEvents lets it repaint.
		/// The form is disabled and hidden before the long ApplyOrOK call so clicks on it are not
		/// handled meanwhile. It is re-enabled afterwards even when ApplyOrOK returns false, and
		/// that result is ignored.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			MainForm.QSMainForm.TopMost = true; //Bring Main Form forward behind mini status
			MainForm.QSMainForm.TopMost = false;
			Application.DoEvents();

			this.Enabled = false; //Disable form to prevent Cancel Button (Usually mouse click) from being processed while Reclustering.
			this.Hide(); //Hiding our form as suppose to DialogResult (would have been the prefered way)
			ApplyOrOK();
			this.Enabled = true;
			Application.DoEvents();
		}


		private void radioButtonCluster_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void radioButtonThreshold_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void radioButtonSingleWell_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// components owns toolTip1, so disposing it releases the tooltip along with the form's
		/// managed resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radioButtonSingleWell = new System.Windows.Forms.RadioButton();
			this.radioButtonMultiWell = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBoxWellSelection = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonThreshold = new System.Windows.Forms.RadioButton();
			this.radioButtonCluster = new System.Windows.Forms.RadioButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonOK = new BorderlessButton();
			this.buttonCancel = new BorderlessButton();
			this.panel1.SuspendLayout();
			this.groupBoxWellSelection.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonSingleWell
			// 
			this.radioButtonSingleWell.AutoSize = true;
			this.radioButtonSingleWell.BackColor = System.Drawing.Color.White;
			this.radioButtonSingleWell.Checked = true;
			this.radioButtonSingleWell.Location = new System.Drawing.Point(3, 22);
			this.radioButtonSingleWell.Name = "radioButtonSingleWell";
			this.radioButtonSingleWell.Size = new System.Drawing.Size(99, 17);
			this.radioButtonSingleWell.TabIndex = 0;
			this.radioButtonSingleWell.TabStop = true;
			this.radioButtonSingleWell.Text = "Individual Wells";
			this.toolTip1.SetToolTip(this.radioButtonSingleWell, "Show auto generated data by individual well");
			this.radioButtonSingleWell.UseVisualStyleBackColor = false;
			this.radioButtonSingleWell.CheckedChanged += new System.EventHandler(this.radioButtonSingleWell_CheckedChanged);
			// 
			// radioButtonMultiWell
			// 
			this.radioButtonMultiWell.AutoSize = true;
			this.radioButtonMultiWell.BackColor = System.Drawing.Color.White;
			this.radioButtonMultiWell.Location = new System.Drawing.Point(3, 48);
			this.radioButtonMultiWell.Name = "radioButtonMultiWell";
			this.radioButtonMultiWell.Size = new System.Drawing.Size(101, 17);
			this.radioButtonMultiWell.TabIndex = 1;
			this.radioButtonMultiWell.Text = "Combined Wells";
			this.toolTip1.SetToolTip(this.radioButtonMultiWell, "Show auto generated data by mutliple wells grouped together");
			this.radioButtonMultiWell.UseVisualStyleBackColor = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.groupBoxWellSelection);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(251, 121);
			this.panel1.TabIndex = 27;
			// 
			// groupBoxWellSelection
			// 
			this.groupBoxWellSelection.Controls.Add(this.radioButtonSingleWell);
			this.groupBoxWellSelection.Controls.Add(this.radioButtonMultiWell);
			this.groupBoxWellSelection.Location = new System.Drawing.Point(60, 12);
			this.groupBoxWellSelection.Name = "groupBoxWellSelection";
			this.groupBoxWellSelection.Padding = new System.Windows.Forms.Padding(0);
			this.groupBoxWellSelection.Size = new System.Drawing.Size(129, 71);
			this.groupBoxWellSelection.TabIndex = 0;
			this.groupBoxWellSelection.TabStop = false;
			this.groupBoxWellSelection.Text = "Analyze";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.White;
			this.groupBox1.Controls.Add(this.radioButtonThreshold);
			this.groupBox1.Controls.Add(this.radioButtonCluster);
			this.groupBox1.Location = new System.Drawing.Point(83, 12);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
			this.groupBox1.Size = new System.Drawing.Size(94, 71);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			this.groupBox1.Visible = false;
			// 
			// radioButtonThreshold
			// 
			this.radioButtonThreshold.AutoSize = true;
			this.radioButtonThreshold.Location = new System.Drawing.Point(6, 37);
			this.radioButtonThreshold.Name = "radioButtonThreshold";
			this.radioButtonThreshold.Size = new System.Drawing.Size(72, 17);
			this.radioButtonThreshold.TabIndex = 1;
			this.radioButtonThreshold.Text = "Threshold";
			this.radioButtonThreshold.UseVisualStyleBackColor = true;
			this.radioButtonThreshold.CheckedChanged += new System.EventHandler(this.radioButtonThreshold_CheckedChanged);
			// 
			// radioButtonCluster
			// 
			this.radioButtonCluster.AutoSize = true;
			this.radioButtonCluster.Checked = true;
			this.radioButtonCluster.Location = new System.Drawing.Point(6, 12);
			this.radioButtonCluster.Name = "radioButtonCluster";
			this.radioButtonCluster.Size = new System.Drawing.Size(57, 17);
			this.radioButtonCluster.TabIndex = 0;
			this.radioButtonCluster.TabStop = true;
			this.radioButtonCluster.Text = "Cluster";
			this.radioButtonCluster.UseVisualStyleBackColor = true;
			this.radioButtonCluster.CheckedChanged += new System.EventHandler(this.radioButtonCluster_CheckedChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.BackColor = System.Drawing.Color.White;
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonOK.Location = new System.Drawing.Point(132, 93);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(0);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(57, 23);
			this.buttonOK.TabIndex = 22;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.BackColor = System.Drawing.Color.White;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonCancel.Location = new System.Drawing.Point(60, 93);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(57, 23);
			this.buttonCancel.TabIndex = 23;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// AutoModeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(251, 121);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AutoModeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Auto Analyze Selected Wells";
			this.panel1.ResumeLayout(false);
			this.groupBoxWellSelection.ResumeLayout(false);
			this.groupBoxWellSelection.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
