/*
 * Positions the Add Experiment and uncharted-wells forms so they fit on the primary screen, and
 * converts between well labels such as "B07", zero-based well numbers and row/column points on an
 * 8-row, 12-column plate. ReprocessWell and the Alt+L shortcut run PeakDataProcessor over the
 * per-well arrays indexed by well number, then copy raw gating flags and cluster calls into the
 * Analyzed arrays so both views agree. ProcessCmdKey first handles the Ctrl+L, Alt+L and Ctrl+T
 * shortcuts, then passes keys to the plate control in SETUP mode or moves the mini-plate selection
 * with the arrow keys in ANALYZE mode.
 */
using QLShared;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace ZenraBex
{
	public partial class MainForm : Form, ZenraBex.AmbientContext.IAmbientContext
	{
		/// <summary>
		/// The target point centres the form horizontally over panelLeft, plus 9, and vertically in
		/// the part of panelLeft below roundButtonRunStatus, plus 24. The overflow tests check the
		/// form's current Location, not the new point. Each axis is always clamped to at least 0,
		/// and is capped at the working-area edge only when the current position overflows that
		/// edge. Example: working width 1920, form width 400, target X 1700 and an overflowing
		/// current X gives Min(Max(1700, 0), 1520) = 1520.
		/// </summary>
		public void SetStartingQSUnchartedWellsMessageForm()
		{
			Screen Display = Screen.PrimaryScreen;
			Point PresetAddExperimentPosition = new Point(Location.X + panelLeft.Location.X + (9) + (panelLeft.Width - QSUnchartedWellsMessageForm1.Width) / 2,
				Location.Y + roundButtonRunStatus.Location.Y + (panelLeft.Height - roundButtonRunStatus.Location.Y - QSUnchartedWellsMessageForm1.Height) / 2 + 24);
			if ((QSUnchartedWellsMessageForm1.Location.Y + QSUnchartedWellsMessageForm1.Size.Height) > Display.WorkingArea.Height)
			{
				if ((QSUnchartedWellsMessageForm1.Location.X + QSUnchartedWellsMessageForm1.Size.Width) > Display.WorkingArea.Width)
					QSUnchartedWellsMessageForm1.Location = new Point(Math.Min(Math.Max(PresetAddExperimentPosition.X, 0), Display.WorkingArea.Width - QSUnchartedWellsMessageForm1.Size.Width), Math.Min(Math.Max(PresetAddExperimentPosition.Y, 0), Display.WorkingArea.Height - QSUnchartedWellsMessageForm1.Size.Height));
				else
					QSUnchartedWellsMessageForm1.Location = new Point(Math.Max(PresetAddExperimentPosition.X, 0), Math.Min(Math.Max(PresetAddExperimentPosition.Y, 0), Display.WorkingArea.Height - QSUnchartedWellsMessageForm1.Size.Height));
			}
			else
			{
				if ((QSUnchartedWellsMessageForm1.Location.X + QSUnchartedWellsMessageForm1.Size.Width) > Display.WorkingArea.Width)
				{
					QSUnchartedWellsMessageForm1.Location = new Point(Math.Min(Math.Max(PresetAddExperimentPosition.X, 0), Display.WorkingArea.Width - QSUnchartedWellsMessageForm1.Size.Width), Math.Max(PresetAddExperimentPosition.Y, 0));
				}
				else
					QSUnchartedWellsMessageForm1.Location = new Point(Math.Max(PresetAddExperimentPosition.X, 0), Math.Max(PresetAddExperimentPosition.Y, 0));
			}
		}

		public void SetStartingAddExperimentPosition()
		{
			Screen Display = Screen.PrimaryScreen;
			// ShowDialog throws on a form that is already visible, so the form is hidden before
			// AddExperiment opens it modally.
			QSAddExperimentForm1.Visible = false;
			// The target sits at panelBottomRight's origin relative to the main form, raised by
			// the form's own height and lowered by 24. Axes whose current position overflows the
			// working area are capped at its edge. When nothing overflows, the fixed offset from
			// the main form's location below is used instead.
			if ((QSAddExperimentForm1.Location.Y + QSAddExperimentForm1.Size.Height) > Display.WorkingArea.Height)
			{
				if ((QSAddExperimentForm1.Location.X + QSAddExperimentForm1.Size.Width) > Display.WorkingArea.Width)
					QSAddExperimentForm1.Location = new Point(Math.Min(Math.Max(QSAddExperimentForm1.QSMainForm.Location.X + panelBottomRight.Location.X + (9), 0), Display.WorkingArea.Width - QSAddExperimentForm1.Size.Width), Math.Min(Math.Max(QSAddExperimentForm1.QSMainForm.Location.Y + panelBottomRight.Location.Y - QSAddExperimentForm1.Size.Height + (24), 0), Display.WorkingArea.Height - QSAddExperimentForm1.Size.Height));
				else
					QSAddExperimentForm1.Location =  new Point(Math.Max(QSAddExperimentForm1.QSMainForm.Location.X + panelBottomRight.Location.X + (7), 0), Math.Min(Math.Max(QSAddExperimentForm1.QSMainForm.Location.Y + panelBottomRight.Location.Y - QSAddExperimentForm1.Size.Height + (24), 0), Display.WorkingArea.Height - QSAddExperimentForm1.Size.Height));
			}
			else
			{
				if ((QSAddExperimentForm1.Location.X + QSAddExperimentForm1.Size.Width) > Display.WorkingArea.Width)
				{
					QSAddExperimentForm1.Location = new Point(Math.Min(Math.Max(QSAddExperimentForm1.QSMainForm.Location.X + panelBottomRight.Location.X + (9), 0), Display.WorkingArea.Width - QSAddExperimentForm1.Size.Width), Math.Max(QSAddExperimentForm1.QSMainForm.Location.Y + panelBottomRight.Location.Y - QSAddExperimentForm1.Size.Height + (24), 0));
					return;
				}
				else
					QSAddExperimentForm1.Location = new Point(Math.Max(QSAddExperimentForm1.QSMainForm.Location.X + (470), 0), Math.Max(QSAddExperimentForm1.QSMainForm.Location.Y + (73), 0));
			}
		}

		/// <summary>
		/// Refreshes the dialog's list from listBoxExperiments and clears its search box before the
		/// modal dialog opens. After the dialog closes, the item selected in the main list is
		/// selected again in the dialog's list.
		/// </summary>
		public void AddExperiment()
		{
			QSAddExperimentForm1.SetRemoveButtonState();
			// Put the Add Experiment form in a preset position that fits on screen.
			SetStartingAddExperimentPosition();
			QSAddExperimentForm1.ListBox1.Items.Clear();
			for (int i = 0; i < listBoxExperiments.Items.Count; i++)
			{
				QSAddExperimentForm1.ListBox1.Items.Add(listBoxExperiments.Items[i]);
			}
			QSAddExperimentForm1.TextBoxSearch.Text = "";
			QSAddExperimentForm1.ShowDialog(this);
			if (listBoxExperiments.SelectedItem != null)
			{
				string temp = listBoxExperiments.SelectedItem.ToString();
				int rtn = listBoxExperiments.FindStringExact(temp);
				if (rtn != -1)
				{
					bool oldSkipUpdate = QSWellEditorForm1.SkipUpdate;
					// SkipUpdate is raised so the well editor ignores the selection change made by
					// SetSelected, then restored to its earlier value rather than reset to false.
					QSWellEditorForm1.SkipUpdate = true;
					rtn = QSAddExperimentForm1.ListBox1.FindStringExact(temp);
					if (rtn >= 0)
					{
						QSAddExperimentForm1.ListBox1.SetSelected(rtn, true);
					}
					QSWellEditorForm1.SkipUpdate = oldSkipUpdate;
				}
			}
		}



		public TableLayoutPanel PlateLayout()
		{
			return qsPlateCtrl1.tableLayoutPanelPlateLayoutData;
		}

		public ListBox ListBoxExperiments()
		{
			return this.listBoxExperiments;
		}

		/// <summary>
		/// Maps a zero-based, row-major well number with 12 wells per row to a label with a
		/// two-digit column. Example: 13 gives row 13 / 12 = 1 ('B') and column 13 % 12 + 1 = 2, so
		/// "B02". Numbers outside 0..NUM_WELLS-1 give an empty string.
		/// </summary>
		public static string ConvertToString(int WellNumber)
		{
			if (WellNumber < 0 || WellNumber > NUM_WELLS - 1)
				return string.Empty;
			char Char = (char)('A' + WellNumber / 12);
			int Int = WellNumber % 12 + 1;
			return Char.ToString() + Int.ToString("D2");
		}

		/// <summary>
		/// Takes a one-based row and column: row 2, column 5 gives 'A' + 1 = 'B' and "05", so
		/// "B05".
		/// </summary>
		public static string ConvertToString(int row, int column)
		{
			if (row < 0 || row > 8 || column < 0 || column > 12)
				return string.Empty;
			char Char = (char)('A' + row - 1);
			int Int = column;
			return Char.ToString() + Int.ToString("D2");
		}


		/// <summary>
		/// Returns a one-based Point with the row in X and the column in Y: "b7" gives row 'B' -
		/// 'A' = 1 and number 7, so (2, 7). Only rows A to H and columns 1 to 12 are accepted, and
		/// a leading zero such as "B07" parses the same. A row letter out of range, a non-numeric
		/// or out-of-range column gives (-1, -1).
		/// </summary>
		public static Point ConvertToRowColumn(string FixedLabel)
		{
			char Char = char.ToUpper(FixedLabel[0]);
			if (Char < 'A' || Char > 'H')
				return new Point(-1, -1);
			int Row = Char - 'A';
			int Number;
			try
			{
				Number = Convert.ToInt32(FixedLabel.Substring(1));
			}
			catch
			{
				return new Point(-1, -1);
			}
			if (Number < 1 || Number > 12)
				return new Point(-1, -1);
			int Column = Number - 1;
			return new Point(Row + 1, Column + 1);
		}

		/// <summary>
		/// Gives 12 * row + column with a zero-based row and a one-based column, so the result runs
		/// from 1 ("A01") to 96 ("H12"). This is one more than the zero-based number
		/// ConvertToString(int) takes. Invalid labels return 0.
		/// </summary>
		public static int ConvertToInt(string FixedLabel)
		{
			char Char = char.ToUpper(FixedLabel[0]);
			if (Char < 'A' || Char > 'H')
				return 0;
			int Row = Char - 'A';
			int Number;
			try
			{
				Number = Convert.ToInt32(FixedLabel.Substring(1));
			}
			catch
			{
				return 0;
			}
			if (Number < 1 || Number > 12)
				return 0;
			return (12 * Row + Number);
		}


		/// <summary>
		/// One-based row in X and column in Y: well 13 gives (13 / 12 + 1, 13 % 12 + 1) = (2, 2).
		/// Out-of-range numbers give Point.Empty, which is (0, 0).
		/// </summary>
		public static Point ConvertToRowColumn(int WellNumber)
		{
			if (WellNumber < 0 || WellNumber > NUM_WELLS - 1)
				return Point.Empty;
			int row = WellNumber / 12 + 1;
			int col = WellNumber % 12 + 1;
			return new Point(row, col);
		}

		/// <summary>
		/// Zero-based form of ConvertToRowColumn(int): well 13 gives (1, 1).
		/// </summary>
		public static Point ConvertToMiniRowColumn(int WellNumber)
		{
			if (WellNumber < 0 || WellNumber > NUM_WELLS - 1)
				return Point.Empty;
			int row = WellNumber / 12;
			int col = WellNumber % 12;
			return new Point(row, col);
		}

		/// <summary>
		/// Linear search by exact, case-sensitive FixedLabel that returns the first match. The
		/// result is -1 when SetupList is null or no well matches.
		/// </summary>
		public int FindSetupIndex(string well)
		{
			if (SetupList != null)
			{
				for (int i = 0; i < SetupList.Count; i++)
					if (((Well)SetupList[i]).FixedLabel == well)
						return i;
			}
			return -1;
		}



		/// <summary>
		/// Copies the edited setup from newWellInfo onto previousWellInfo and records whether any
		/// change affects the analysis. Peak data is rerun only when such a change occurred. The
		/// FAM (channel 0) and VIC (channel 1) concentration labels of the well control are always
		/// restyled.
		/// </summary>
		public void ReprocessWell(Well previousWellInfo, Well newWellInfo, QSWellInfoCtrl tempWellCtrl)
		{
			bool bLabelsChanged = false;
			previousWellInfo.SampleName = newWellInfo.SampleName;
			previousWellInfo.ExperimentComments = newWellInfo.ExperimentComments;
			previousWellInfo.ExperimentName = newWellInfo.ExperimentName;
			previousWellInfo.ExperimentBackgroundColor = newWellInfo.ExperimentBackgroundColor;
			previousWellInfo.ExperimentForegroundColor = newWellInfo.ExperimentForegroundColor;

			// A color whose RGB and alpha are all zero, as Color.Empty has, counts as unset and is
			// given the first contrasting color.
			if (ColorTranslator.ToWin32(previousWellInfo.ExperimentForegroundColor) == ColorTranslator.ToWin32(Color.Empty) &&
				previousWellInfo.ExperimentForegroundColor.A == 0)
				previousWellInfo.ExperimentForegroundColor = Experiment.ContrastingForegroundColors[0];
			if (ColorTranslator.ToWin32(previousWellInfo.ExperimentBackgroundColor) == ColorTranslator.ToWin32(Color.Empty) && previousWellInfo.ExperimentBackgroundColor.A == 0)
				previousWellInfo.ExperimentBackgroundColor = Experiment.ContrastingBackgroundColors[0];

			// Reprocessing is needed when the experiment type moves into or out of "Rare Event
			// Detection", when a channel's assay type moves away from NotUsed or away from Blank,
			// or when the reference copy number changes. These comparisons must run before the
			// assignments below overwrite the previous values.
			if (newWellInfo.ExperimentType == "Rare Event Detection" && previousWellInfo.ExperimentType != "Rare Event Detection")
				bLabelsChanged = true;
			else if (newWellInfo.ExperimentType != "Rare Event Detection" && previousWellInfo.ExperimentType == "Rare Event Detection")
				bLabelsChanged = true;

			if (newWellInfo.AssayType[0] != Well.Type_NotUsed && previousWellInfo.AssayType[0] == Well.Type_NotUsed)
				bLabelsChanged = true;
			else if (newWellInfo.AssayType[0] != Well.Type_Blank && previousWellInfo.AssayType[0] == Well.Type_Blank)
				bLabelsChanged = true;

			if (newWellInfo.AssayType[1] != Well.Type_NotUsed && previousWellInfo.AssayType[1] == Well.Type_NotUsed)
				bLabelsChanged = true;
			else if (newWellInfo.AssayType[1] != Well.Type_Blank && previousWellInfo.AssayType[1] == Well.Type_Blank)
				bLabelsChanged = true;

			if (newWellInfo.ReferenceCopyNumber != previousWellInfo.ReferenceCopyNumber)
				bLabelsChanged = true;
			previousWellInfo.ExperimentType = newWellInfo.ExperimentType;
			previousWellInfo.AssayTarget[0] = newWellInfo.AssayTarget[0];
			previousWellInfo.AssayType[0] = newWellInfo.AssayType[0];
			previousWellInfo.AssayTarget[1] = newWellInfo.AssayTarget[1];
			previousWellInfo.AssayType[1] = newWellInfo.AssayType[1];
			previousWellInfo.ReferenceCopyNumber = newWellInfo.ReferenceCopyNumber;
			int well = Well.ConvertToInt(previousWellInfo.FixedLabel);

			// Wells with no peak data have nothing to process, so their concentration labels are
			// made transparent in the else branch.
			if (PeakDataSet[well] != null)
			{
				if (bLabelsChanged)
				{
					// The concentration strings are read before Process, which receives SPDTree,
					// so the log can compare them with the values read afterwards.
					string oldCh1 = SPDTree[well].ConcentrationString(0);
					string oldCh2 = SPDTree[well].ConcentrationString(1);

					PeakDataProcessor.Process(PeakDataSet[well],
						ref EventGatingFlagsSet[well],
						ref EventClusterCallsSet[well],
						tempWellCtrl.w,
						SetupList, 
						CompensationMatrix(previousWellInfo), SPDTree,
						GatingMask(previousWellInfo), DisplayExcludedMask(previousWellInfo), _labSettings, DropletVolume(previousWellInfo), true, true);

					if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
					{
						string newCh1 = SPDTree[well].ConcentrationString(0);
						string newCh2 = SPDTree[well].ConcentrationString(1);

						if (oldCh1 != newCh1)
							m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch1", oldCh1, newCh1, tempWellCtrl.w.FixedLabel));
						if (oldCh2 != newCh2)
							m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch2", oldCh2, newCh2, tempWellCtrl.w.FixedLabel));
					}

					// Process writes the raw gating flags and cluster calls, and copying them
					// keeps the Analyzed arrays in step with the new results.
					EventGatingFlags.Copy(EventGatingFlagsSet[well], ref AnalyzedEventGatingFlagsSet[well], true, 0);
					EventClusterCalls.Copy(EventClusterCallsSet[well], ref AnalyzedEventClusterCallsSet[well], true, 0);

				}
				SetCorrectConcentrationValue(0, tempWellCtrl);
				if (tempWellCtrl.LabelFAMConcentration.Text == "")
					tempWellCtrl.LabelFAMConcentration.Visible = false;
				else
					tempWellCtrl.LabelFAMConcentration.Visible = true;
				
				// A label is colored when it has text, a concentration and a used assay type, or
				// when its text is "No Call" or "Blank". Any other text is drawn transparent.
				if (tempWellCtrl.LabelFAMConcentration.Text != "" && (tempWellCtrl.w.Concentration[0] != null && tempWellCtrl.w.AssayType[0] != Well.Type_NotUsed) || tempWellCtrl.LabelFAMConcentration.Text == "No Call" || tempWellCtrl.LabelFAMConcentration.Text == "Blank")
				{
					tempWellCtrl.LabelFAMConcentration.ForeColor = Color.Black;
					tempWellCtrl.LabelFAMConcentration.BackColor = Color.LightSkyBlue;
				}
				else
				{
					tempWellCtrl.LabelFAMConcentration.ForeColor = Color.Transparent;
					tempWellCtrl.LabelFAMConcentration.BackColor = Color.Transparent;
				}
				SetCorrectConcentrationValue(1, tempWellCtrl);
				if (tempWellCtrl.LabelVICConcentration.Text == "")
					tempWellCtrl.LabelVICConcentration.Visible = false;
				else
					tempWellCtrl.LabelVICConcentration.Visible = true;
				if (tempWellCtrl.LabelVICConcentration.Text != "" && (tempWellCtrl.w.Concentration[1] != null && tempWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
					|| tempWellCtrl.LabelVICConcentration.Text == "No Call" || tempWellCtrl.LabelVICConcentration.Text == "Blank")
				{
					tempWellCtrl.LabelVICConcentration.ForeColor = Color.Black;
					tempWellCtrl.LabelVICConcentration.BackColor = Color.LightGreen;
				}
				else
				{
					tempWellCtrl.LabelVICConcentration.ForeColor = Color.Transparent;
					tempWellCtrl.LabelVICConcentration.BackColor = Color.Transparent;
				}

				tempWellCtrl.Update();
			}
			else
			{
				tempWellCtrl.LabelFAMConcentration.ForeColor = Color.Transparent;
				tempWellCtrl.LabelFAMConcentration.BackColor = Color.Transparent;
				tempWellCtrl.LabelVICConcentration.ForeColor = Color.Transparent;
				tempWellCtrl.LabelVICConcentration.BackColor = Color.Transparent;
			}
			bLabelsChanged = false;
		}

		/// <summary>
		/// Returning true marks a key as handled and stops base processing. flag is set only by the
		/// three shortcuts and by the SETUP plate handlers. ANALYZE Return and arrow keys are acted
		/// on but still passed to the base class.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message m, Keys keyData)
		{
			if (WindowState == FormWindowState.Minimized)
				return base.ProcessCmdKey(ref m, keyData);
			bool flag = false;

			// Ctrl+L toggles the logging form and restores it when it is shown while minimized.
			if (keyData == (Keys.Control | Keys.L))
			{
				if (this.QSLoggingForm1 != null)
				{
					if (this.QSLoggingForm1.Visible)
					{
						this.QSLoggingForm1.Visible = false;
					}
					else
					{
						this.QSLoggingForm1.Visible = true;
						if (this.QSLoggingForm1.WindowState == FormWindowState.Minimized)
							QSLoggingForm1.WindowState = FormWindowState.Normal;
					}
				}
				flag = true;
			}
			else if (keyData == (Keys.Alt | Keys.L))
			{
				// The lab settings dialog opens only when the IsLabSettings app setting is exactly
				// "true"; otherwise Alt+L is not marked handled. It is also skipped while a run is
				// in progress.
				if (ConfigurationManager.AppSettings["IsLabSettings"] == "true")
				{
					if (!this.IsRunning)
					{
						// memorize enable state before the dialog
						bool enableLabSettings = _labSettings.EnableLabSettings;

						LabSettingsForm labSettingsFrm = new LabSettingsForm(_labSettings);
						DialogResult result = labSettingsFrm.ShowDialog(this);
						labSettingsFrm.Dispose();

						// Reprocessing happens when the dialog returns OK, or when lab settings
						// were enabled before it opened, even if it was cancelled.
						if (result == DialogResult.OK || enableLabSettings)
						{
							if (_labSettings.ReprocessRawData && !String.IsNullOrWhiteSpace(PlateProjectFilename))
							{ 
								// With ReprocessRawData set and a project file loaded, the setup
								// is reset and raw data is reloaded through the Options and Load
								// Raw Data click handlers.
								InitSetup();
								borderlessButtonOptions.Text = "Options";
								this.borderlessButtonOptions_Click(null, null);
								panelOptions.Update();
								this.borderlessButtonLoadRawData_Click(null, null);
							}
							else
							{
								Cursor.Current = Cursors.WaitCursor;
								// Otherwise each setup well is reprocessed in place. ANALYZE mode
								// writes straight into the Analyzed arrays. Other modes process
								// the raw arrays and then copy them into the Analyzed ones.
								foreach (Well w in SetupList)
								{
									int well = Well.ConvertToInt(w.FixedLabel);
									if (QSMode == AppMode.ANALYZE)
									{
										PeakDataProcessor.Process(AnalyzedPeakDataSet[well],
											ref AnalyzedEventGatingFlagsSet[well],
											ref AnalyzedEventClusterCallsSet[well],
											w,
											SetupList,
											CompensationMatrix(w),
											SPDTree,
											GatingMask(w),
											DisplayExcludedMask(w),
											_labSettings,
											DropletVolume(w),
											true,
											true);
									}
									else
									{

										PeakDataProcessor.Process(PeakDataSet[well],
											ref EventGatingFlagsSet[well],
											ref EventClusterCallsSet[well],
											w,
											SetupList,
											CompensationMatrix(w),
											SPDTree,
											GatingMask(w),
											DisplayExcludedMask(w),
											_labSettings,
											DropletVolume(w),
											true,
											true);

										EventGatingFlags.Copy(EventGatingFlagsSet[well], ref AnalyzedEventGatingFlagsSet[well], true, 0);
										EventClusterCalls.Copy(EventClusterCallsSet[well], ref AnalyzedEventClusterCallsSet[well], true, 0);
									}
								}

								if (QSMode == MainForm.AppMode.ANALYZE)
								{
									// for scale changes on the intensity charts 
									QSAnalyzeChartsForm1.ResetIntensityMapSeries(false); 
									QSAnalyzeChartsForm1.ResetCharts = true;
									ShowAnalyzeDisplay(false, true);
								}
							}

							// The flag is cleared so that the next settings change does not reload
							// raw data unless it is requested again.
							_labSettings.ReprocessRawData = false;
							DisplayExtendedTableColumns();
						}
					}
					flag = true;
				}
			}
			else if (keyData == (Keys.Control | Keys.T))
			{
				// Ctrl+T turns special routines on only when the routine file exists, and turns
				// them off unconditionally. Neither happens while a run is in progress.
				if (!this.IsRunning)
				{
					if (!this.txtSpecialRoutines.Visible)
					{
						if (File.Exists("C:\\DrariRel\\Routines\\Special\\MainWell.qtl"))
						{
							this.txtSpecialRoutines.Visible = true;
							RoutinesManager.RunWithSpecialRoutines = true;
						}
					}
					else
					{
						this.txtSpecialRoutines.Visible = false;
						RoutinesManager.RunWithSpecialRoutines = false;
					}
				}
				flag = true;
			}


			if (this.QSMode == AppMode.SETUP)
			{
				// The type test is exact, so a subclass of BorderlessButtonDC takes the multi-well
				// path.
				if (this.ActiveControl != null && this.ActiveControl.GetType() == typeof(BorderlessButtonDC))
				{
					flag |= this.qsPlateCtrl1.HandlePlateCtrlSingleWellActions(keyData);
				}
				else
				{
					// In SETUP, Return is swallowed when no well button has focus.
					flag |= this.qsPlateCtrl1.HandlePlateCtrlMultiWellActions(keyData);
				}
			}
			else if (this.QSMode == AppMode.ANALYZE)
			{

				if (keyData == Keys.Return)
				{
					if (this.ActiveControl != null)
					{
						// Return resets the options when any control is active.
						ResetOptions(true);
					}
				}
				else
				{
					// Arrow keys move the selection only while both table buttons are hidden. The
					// focused control comes from the native GetFocus handle, and plain TextBox
					// instances are excluded so arrows still move the caret there.
					if (this.QSAnalyzeTableCtrl1.borderlessButtonUpdateCharts.Visible == false &&
						this.QSAnalyzeTableCtrl1.borderlessButtonTableSelect.Visible == false)
					{
						IntPtr Ptr = GetFocus();
						Control focusedControl = Control.FromHandle(Ptr);
						if (focusedControl != null && focusedControl.GetType() != typeof(TextBox))
						{
							if (keyData == Keys.Up)
							{
								ChangeAnalyzedSelectionBasedOnArrowKeys(keyData);
							}
							else if (keyData == Keys.Down)
							{
								ChangeAnalyzedSelectionBasedOnArrowKeys(keyData);
							}
							else if (keyData == Keys.Left)
							{
								ChangeAnalyzedSelectionBasedOnArrowKeys(keyData);
							}
							else if (keyData == Keys.Right)
							{
								ChangeAnalyzedSelectionBasedOnArrowKeys(keyData);
							}
						}
					}
				}
			}


			if (flag)
				return true;
			return base.ProcessCmdKey(ref m, keyData);
		}

		/// <summary>
		/// Brings ShowAllTableColumns into line with the lab setting. Because it returns early when
		/// they already match, flipping the value sets it equal to the setting. Nothing changes
		/// outside ANALYZE mode.
		/// </summary>
		internal void DisplayExtendedTableColumns()
		{
			if (ShowAllTableColumns == _labSettings.DisplayExtendedTableColumns)
				return;

			if (QSMode != AppMode.ANALYZE)
				return;

			if (ShowAllTableColumns)
			{
				ShowAllTableColumns = false;
			}
			else
			{
				ShowAllTableColumns = true;
			}

			QSAnalyzeChartsForm1.qsTableCtrl1.SetTableColumns(ShowAllTableColumns);
			QSAnalyzeTableCtrl1.qsTableCtrl1.SetTableColumns(ShowAllTableColumns);

			// the selections are lost when you change the table columns.  They get reset but the indexes are not so reselect the wells
			QSAnalyzeChartsForm1.ResetSelectedRegion(true);
			if (QSAnalyzeTableCtrl1.Visible)
			{
				if (QSAnalyzeMode == AnalyzeMode.CHARTS)
				{
					// SelectedIndices is a live view, so it is copied into an array before
					// LoadObjectListViewSelectedWells clears it, then replayed afterwards.
					int[] selectedIndices =
						new int[((ListView)QSAnalyzeChartsForm1.qsTableCtrl1.objectListViewSelectedWells).SelectedIndices.Count];
					((ListView)QSAnalyzeChartsForm1.qsTableCtrl1.objectListViewSelectedWells).SelectedIndices.CopyTo(selectedIndices, 0);
					QSAnalyzeChartsForm1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
					foreach (int index in selectedIndices)
					{
						((ListView)QSAnalyzeChartsForm1.qsTableCtrl1.objectListViewSelectedWells).SelectedIndices.Add(index);
					}
				}
				else
				{
					int[] selectedIndices =
						new int[((ListView)QSAnalyzeTableCtrl1.qsTableCtrl1.objectListViewSelectedWells).SelectedIndices.Count];
					((ListView)QSAnalyzeTableCtrl1.qsTableCtrl1.objectListViewSelectedWells).SelectedIndices.CopyTo(selectedIndices, 0);
					QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
					foreach (int index in selectedIndices)
					{
						((ListView)QSAnalyzeTableCtrl1.qsTableCtrl1.objectListViewSelectedWells).SelectedIndices.Add(index);
					}
				}
			}
		}

		public void DoesScaleTextHaveFocus()
		{
		}

		/// <summary>
		/// Each selected well moves one step with wraparound. In p, X is the 1..12 column and Y is
		/// the 1..8 row, matching GetControlFromPosition(column, row). Up and Down walk a column,
		/// and Left and Right walk a row.
		/// </summary>
		public void ChangeAnalyzedSelectionBasedOnArrowKeys(Keys keyData)
		{
			//The object lost focus so store its selection state
			this.QSAnalyzeTableCtrl1.KeepSelectedListState();

			Point p;
			int index = 0;
			QSMiniWellInfoCtrl qsMiniWellInfoCtrl1 = null;
			Well w = null;
			List<QSMiniWellInfoCtrl> moveList = new List<QSMiniWellInfoCtrl>();
			for (index = 0; index < this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
			{
				p = this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].position;
				if (keyData == Keys.Up)
				{
					// Example: Up from A01 (X 1, Y 1) gives Y 0, which wraps to Y 8 in column 0,
					// which wraps to 12, so the selection moves to H12.
					p.Y = p.Y - 1;
					//Proceed to the prior column.
					if (p.Y == 0)
					{
						p.Y = 8;
						p.X = p.X - 1;
						if (p.X == 0)
							p.X = 12;
					}
				}
				else if (keyData == Keys.Down)
				{
					p.Y = p.Y + 1;
					//Proceed to the next column.
					if (p.Y == 8 + 1)
					{
						p.Y = 1;
						p.X = p.X + 1;
						if (p.X == (12 + 1))
							p.X = 1;
					}
				}
				else if (keyData == Keys.Left)
				{
					p.X = p.X - 1;
					if (p.X == 0)
					{//Proceed to the prior row.
						p.X = 12;
						p.Y = p.Y - 1;
						if (p.Y == 0)
							p.Y = 8;
					}
				}
				else if (keyData == Keys.Right)
				{
					// Example: Right from H12 (X 12, Y 8) wraps to X 1 and row 9, which wraps to
					// 1, giving A01.
					p.X = p.X + 1;
					if (p.X == (12 + 1))
					{
						//Proceed to the next row.
						p.X = 1;
						p.Y = p.Y + 1;
						if (p.Y == 8 + 1)
							p.Y = 1;
					}
				}
				if (p.X > 0 && p.Y >= 0)
				{
					qsMiniWellInfoCtrl1 =
						(QSMiniWellInfoCtrl)
						this.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.X, p.Y);
					// Only enabled cells holding a well with at least one used assay channel are
					// queued. Any other target drops that well from the new selection instead of
					// skipping past it.
					if (qsMiniWellInfoCtrl1.w != null && qsMiniWellInfoCtrl1.Enabled)
					{
						w = qsMiniWellInfoCtrl1.w;
						//just queue up wells if they have a non empty assay type
						if (w.AssayType[0] != Well.Type_NotUsed ||
							w.AssayType[1] != Well.Type_NotUsed)
						{
							moveList.Add(qsMiniWellInfoCtrl1);
						}
					}
				}
			}
			//if none of them were valid wells don't do anything
			if (moveList.Count > 0)
			{
				//clear selected well
				for (index = 0; index < this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
				{
					p = this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].position;
					qsMiniWellInfoCtrl1 =
						(QSMiniWellInfoCtrl)this.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition
						(p.X, p.Y);
					qsMiniWellInfoCtrl1.deselect();
				}
				//reset the selection list
				this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Clear();
				// The old cells are deselected before the list is replaced, because the deselect
				// loop reads positions from the old list.
				this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList = moveList;
				for (index = 0; index < this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
				{
					p = this.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].position;
					qsMiniWellInfoCtrl1 =
						(QSMiniWellInfoCtrl)this.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition
						(p.X, p.Y);
					qsMiniWellInfoCtrl1.select();
				}

				// When the chart list update returns false, the new selection stays but the
				// charts, total error and display are not refreshed.
				if (!this.QSAnalyzeChartsForm1.UpdateChartSelectedList(false))
					return;

				this.QSAnalyzeChartsForm1.SharedInitialize(false, true);

				// total error
				this.QSAnalyzeTableCtrl1.ResetTotalErrorForSelectedAnalyzePlateWellList();

				// don't select empty wells so recheck contains 
				if (this.QSAnalyzeChartType == ChartType.CNV)
				{
					if (!this.QSAnalyzeChartsForm1.ContainsCNV())
					{
						MessageBox.Show("Selection does not contain a CNV experiment.\nReverting to previous selection.");
						this.QSAnalyzeTableCtrl1.UndoSelection();
					}
				}
				else if (this.QSAnalyzeChartType == ChartType.RATIO)
				{
					if (!this.QSAnalyzeChartsForm1.ContainsRatio())
					{
						MessageBox.Show("Selection does not contain a dual channels assay.\nReverting to previous selection.");
						this.QSAnalyzeTableCtrl1.UndoSelection();
					}
				}
				this.ShowAnalyzeDisplay(true, true);
			}
		}
	}
}
