/*
 * Copies the values edited in this well editor onto every well selected on the main form's plate
 * control, one field at a time, and only for fields whose check box is ticked. For each well it
 * updates both the on-screen QSWellInfoCtrl and its model object w, and raises the control's dirty
 * flag only when a value actually changes. The sample name and the two channel target names can be
 * copied as typed, suffixed with FixedLabel, or renumbered per well. Changing a channel type or
 * the experiment can rerun PeakDataProcessor on wells that have peak data. A closing pass clears
 * placeholder text and formats the labels for display.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenraBex
{
	public partial class QSWellEditorForm : System.Windows.Forms.Form
	{
		#region setting methods
		/// <summary>
		/// Takes no arguments and returns nothing. Its input is this form's check boxes, text
		/// boxes, combo boxes and the three increment modes. Its output goes to MainForm.QSMainForm
		/// (the selected wells, the peak-processing arrays, PlateRunNeeded and the experiment list
		/// box) and to this form's AssayTypeReprocess and ExperimentTypeReprocess flags. The
		/// sections run in a fixed order: sample name, channel 1 name, channel 1 type, channel 2
		/// name, channel 2 type, experiment, then the raw-data, super mix, cartridge and display
		/// passes.
		/// </summary>
		private void fillInWellInfo()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSWellEditorForm));
			// One loop counter shared by every pass over selectedPlateWellList. Each loop sets it
			// back to 0 before it starts, so no pass depends on the value another pass left
			// behind.
			int i;

			// When this form's QSMainForm is null, nothing below runs and no well changes. The
			// body itself reaches the wells through MainForm.QSMainForm.
			if (QSMainForm != null)
			{
				// Sample-name section. With the increment box clear, every well gets the same
				// text. With it ticked, WELL mode appends each well's FixedLabel, and any other
				// mode except NONE renumbers the name per well. With the increment box ticked and
				// the mode NONE, no sample name is written.
				if (checkBoxSampleName.Checked)
				{
					if (checkBoxSampleNameInc.Checked)
					{
						if (QSSampleIncMode != MainForm.IncrementMode.NONE)
						{
							string baseNameString;
							string targetNumberString;
							int targetNameLength = 0;

							if (QSSampleIncMode == MainForm.IncrementMode.WELL)
							{
								// WELL mode splits the typed text before its last three characters
								// and compares that tail with the well's FixedLabel. Both outcomes
								// of that comparison, and the short-text branch further down,
								// store the same value: the whole typed text followed by
								// FixedLabel. So "Sample" is split into "Sam" and "ple", but the
								// stored name is still "Sample" plus the label.
								targetNameLength = 3;								
								for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
								{
									QSWellInfoCtrl wi = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i];
									string editTargetString;

									// This literal is the sample text box's placeholder. While it
									// is showing, an empty string is used instead, so each well's
									// name in WELL mode comes out as its bare FixedLabel.
									if (TextBoxSampleName.Text == "enter sample name")
										editTargetString = string.Empty;
									else
										editTargetString = TextBoxSampleName.Text;

									// Text shorter than three characters cannot be split this way,
									// because Substring would get a negative start. Such text goes
									// to the else branch, which appends FixedLabel without
									// splitting.
									if (editTargetString.Length >= targetNameLength)
									{
										baseNameString = editTargetString.Substring(0, editTargetString.Length - targetNameLength);
										targetNumberString = editTargetString.Substring(editTargetString.Length - targetNameLength, targetNameLength);
										if (targetNumberString != wi.w.FixedLabel)
										{
											if (wi.w.SampleName != editTargetString + wi.w.FixedLabel)
											{
												wi.SampleName = editTargetString + wi.w.FixedLabel;
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													// A well whose setup data is still blank gets an
													// extra "Adding setup info" entry, written before
													// the entry that records the name change.
													if (wi.w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", wi.w.FixedLabel));
													}
													// This log call runs after the control's SampleName
													// is set but before w.SampleName is overwritten.
													// That order lets it report w.SampleName as the old
													// value and the control's value as the new one.
													// Moving the model update above this call would log
													// the new name twice.
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Sample name changed from '{0}' to '{1}' for well {2}.", 
																											 wi.w.SampleName, 
																											 wi.SampleName, 
																											 wi.w.FixedLabel));
												}

												// The model takes the value read back from the
												// control, which was just given the built string.
												wi.w.SampleName = wi.SampleName;
												// dirty is raised only inside the change test.
												// Applying identical text again leaves a well
												// unmarked and adds no log entries.
												wi.dirty = true;
											}
										}
										else
										{
											if (wi.w.SampleName != editTargetString + wi.w.FixedLabel)
											{
												wi.SampleName = editTargetString + wi.w.FixedLabel;
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (wi.w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", wi.w.FixedLabel));
													}
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Sample name changed from '{0}' to '{1}' for well {2}.", 
																											 wi.w.SampleName, 
																											 wi.SampleName, 
																											 wi.w.FixedLabel));
												}

												wi.w.SampleName = wi.SampleName;
												wi.dirty = true;
											}
										}
									}
									else
									{
										// Short text in WELL mode follows the same rule as the
										// split branches: text plus FixedLabel, written only when
										// it differs from the stored name.
										if (wi.w.SampleName != editTargetString + wi.w.FixedLabel)
										{
											wi.SampleName = editTargetString + wi.w.FixedLabel;
											if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
											{
												if (wi.w.IsSetupDataBlank())
												{
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", wi.w.FixedLabel));
												}
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Sample name changed from '{0}' to '{1}' for well {2}.", 
																										 wi.w.SampleName, 
																										 wi.SampleName, 
																										 wi.w.FixedLabel));
											}

											wi.w.SampleName = wi.SampleName;
											wi.dirty = true;
										}
									}
								}
							}
							else
							{
								// Numbered mode. If the typed text already ends in a well number,
								// that number is replaced with this well's number; otherwise the
								// number is appended. The strip length is worked out again for
								// each well, because the tests allowed depend on whether the well
								// number is below 10.
								for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
								{
									string name;

									// The placeholder filter is applied again for every well. The
									// result is the same each time, since the text box does not
									// change inside the loop.
									if (TextBoxSampleName.Text == "enter sample name")
										name = string.Empty;
									else
										name = TextBoxSampleName.Text;

									// For wells numbered below 10, a two-character tail that
									// IsSampleWell2DigitNumberOnly accepts strips 2 characters,
									// and one that only IsSampleWell1Or2DigitNumber accepts strips
									// 1. Wells 10 and above try only the two-digit test. Text
									// shorter than two characters strips nothing.
									if (MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel) < 10)
									{
										if (name.Length >= 2)
										{
											targetNumberString = name.Substring(name.Length - 2);
											RegularExpression regex = new RegularExpression();
											if (regex.IsSampleWell2DigitNumberOnly(targetNumberString))
											{
												targetNameLength = 2;
											}
											else if (regex.IsSampleWell1Or2DigitNumber(targetNumberString))
											{
												// When the two-character tail passes only the
												// broader test, just its last character is treated
												// as the old number and removed.
												targetNameLength = 1;
											}
											else
											{
												targetNameLength = 0;
											}
										}
										else
										{
											// Names of zero or one character have no tail to test,
											// so nothing is stripped and the well number is
											// appended to the whole name.
											targetNameLength = 0;
										}
									}
									else
									{
										// For wells 10 and up the one-character test is not tried,
										// so only a tail accepted as exactly two digits is
										// replaced.
										if (name.Length >= 2)
										{
											targetNumberString = name.Substring(name.Length - 2);
											RegularExpression regex = new RegularExpression();
											if (regex.IsSampleWell2DigitNumberOnly(targetNumberString))
											{
												targetNameLength = 2;
											}
											else
											{
												targetNameLength = 0;
											}
										}
										else
										{
											targetNameLength = 0;
										}
									}

									// name keeps the placeholder-filtered copy that targetNameLength
									// was measured on, which is empty while the placeholder is
									// shown. This gives 0.
									if (name.Length >= targetNameLength)
									{
										// Splits the name into the part kept and the old number.
										// For "Mix05" with a strip length of 2, the base is "Mix"
										// and the tail is "05".
										baseNameString = name.Substring(0, name.Length - targetNameLength);
										targetNumberString = name.Substring(name.Length - targetNameLength, targetNameLength);
										RegularExpression regex = new RegularExpression();
										// A strip length of 1 passes directly. For other lengths
										// the removed tail is checked again with the two-digit
										// test before the base is reused.
										if (regex.IsSampleWell2DigitNumberOnly(targetNumberString) || targetNameLength == 1)
										{
											// The well number is formatted with "D2", so 7 becomes
											// "07" and 12 stays "12". With a strip of 2, "Mix05"
											// gives "Mix07" on well 7 and "Mix12" on well 12.
											name = baseNameString + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2");
											// A well whose stored name already equals the result
											// is left untouched and not logged.
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName == name)
												continue;
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName = name;
											if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
											{
												if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
												{
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												// The old value is read from w.SampleName, which has
												// not been touched yet. The new value is the
												// control's SampleName, set just above. The model is
												// brought in line only after the log entry is
												// written.
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Sample name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
											}

											// The model gets the local name, the same string the
											// control was given.
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName = name;
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
										}
										else
										{
											// No recognised number: the well number is appended,
											// so "Mix" on well 7 becomes "Mix07". A well whose
											// stored name already equals the result is left
											// untouched and not logged.
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName == name + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2"))
												continue;
											// The appended number uses the same "D2" format. D2
											// sets only a minimum width, so a well number of 123
											// would be appended as "123".
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName = name + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2");
											if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
											{
												if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
												{
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Sample name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
											}

											// The model copies the control's value here, rather
											// than rebuilding the concatenated string a second
											// time.
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName;
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
										}
									}
									else
									{
										// This path copies the raw text box contents, including
										// any placeholder. A placeholder that reaches a well this
										// way is cleared in the display pass at the end.
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName = TextBoxSampleName.Text;
										if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
										{
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
											{
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
											}
											MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Sample name changed from '{0}' to '{1}' for well {2}.",
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName,
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName,
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
										}

										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName;
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
									}
								}


							}
						}
					}
					else
					{
						string targetString;

						// Plain copy. Every selected well gets the same text, or an empty string
						// while the placeholder is shown. Only wells whose stored name differs are
						// written, logged and marked dirty.
						if (TextBoxSampleName.Text == "enter sample name")
							targetString = "";
						else
							targetString = TextBoxSampleName.Text;

						for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
						{
							if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName != targetString)
							{
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName = targetString;
								if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
								{
									if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
									{
										MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
									}
									MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Sample name changed from '{0}' to '{1}' for well {2}.", 
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName, 
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName, 
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
								}

								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName;
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
							}
						}
					}
				}
				// Channel 1 target-name section, stored in w.AssayTarget[0] and shown through
				// FAMSampleName. It repeats the sample-name rules using TextBoxFAM, the
				// placeholder ch1TargetTextBoxDefaultText and QSFAMTargetIncMode, and logs under
				// "Ch1 target name".
				if (checkBoxFAMTargetName.Checked)
				{
					if (checkBoxIncFAM.Checked)
					{
						if (QSFAMTargetIncMode != MainForm.IncrementMode.NONE)
						{
							string baseNameString;
							string targetNumberString;
							int targetNameLength = 0;

							if (QSFAMTargetIncMode == MainForm.IncrementMode.WELL)
							{
								// As for sample names, WELL mode compares the last three
								// characters of the typed text with FixedLabel. Every branch then
								// stores the whole typed text followed by FixedLabel.
								targetNameLength = 3;
								for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
								{
									string editTargetString;

									if (TextBoxFAM.Text == ch1TargetTextBoxDefaultText)
										editTargetString = "";
									else
										editTargetString = TextBoxFAM.Text;

									if (editTargetString.Length >= targetNameLength)
									{
										baseNameString = editTargetString.Substring(0, editTargetString.Length - targetNameLength);
										targetNumberString = editTargetString.Substring(editTargetString.Length - targetNameLength, targetNameLength);
										// Both outcomes of this comparison store the same value.
										// For typed text "TgtA", the target becomes "TgtA"
										// followed by the well's FixedLabel.
										if (targetNumberString != MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
										{
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] != editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
											{
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel;
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
													}
													// Logged while AssayTarget[0] still holds the old
													// target, so the entry shows old and new values. The
													// model is overwritten right after.
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName;
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
											}
										}
										else
										{
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] != editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
											{
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel;
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
													}
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName;
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
											}
										}
									}
									else
									{
										// The stored value is compared with the typed text
										// followed by FixedLabel, the same value that is
										// written.
										if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] != editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
										{
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel;
											if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
											{
												if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
												{
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.",
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0],
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName,
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
											}
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName;
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
										}
									}
								}
							}
							else
							{
								// Numbered mode for channel 1. It uses the same strip rules as the
								// sample name: 2 or 1 characters for wells below 10, only 2 for
								// wells 10 and up, and "D2" formatting of the well number.
								for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
								{
									string name;

									if (TextBoxFAM.Text == ch1TargetTextBoxDefaultText)
										name = "";
									else
										name = TextBoxFAM.Text;

									if (MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel) < 10)
									{
										if (name.Length >= 2)
										{
											targetNumberString = name.Substring(name.Length - 2);
											RegularExpression regex = new RegularExpression();
											if (regex.IsSampleWell2DigitNumberOnly(targetNumberString))
											{
												targetNameLength = 2;
											}
											else if (regex.IsSampleWell1Or2DigitNumber(targetNumberString))
											{
												targetNameLength = 1;
											}
											else
											{
												targetNameLength = 0;
											}
										}
										else
										{
											targetNameLength = 0;
										}
									}
									else
									{
										if (name.Length >= 2)
										{
											targetNumberString = name.Substring(name.Length - 2);
											RegularExpression regex = new RegularExpression();
											if (regex.IsSampleWell2DigitNumberOnly(targetNumberString))
											{
												targetNameLength = 2;
											}
											else
											{
												targetNameLength = 0;
											}
										}
										else
										{
											targetNameLength = 0;
										}
									}

									if (name.Length >= targetNameLength)
									{
										baseNameString = name.Substring(0, name.Length - targetNameLength);
										targetNumberString = name.Substring(name.Length - targetNameLength, targetNameLength);
										RegularExpression regex = new RegularExpression();
										// For "Tgt03" with a strip of 2, well 9 gives "Tgt09".
										// When no number is recognised, the name is left whole and
										// the well number is appended.
										if (regex.IsSampleWell2DigitNumberOnly(targetNumberString) || targetNameLength == 1)
										{
											name = baseNameString + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2");
											// Here the change test wraps the write instead of
											// using continue, but unchanged wells are skipped just
											// the same.
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] != name)
											{
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = name;
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
													}
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] = name;
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
											}
										}
										else
										{
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] != name + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2"))
											{
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = name + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2");
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
													}
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName;
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
											}
										}
									}
									else
									{
										// This path compares with and copies TextBoxFAM.Text
										// directly, without the placeholder filter used above. A
										// copied placeholder is cleared in the display pass at the
										// end.
										if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] != TextBoxFAM.Text)
										{
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = TextBoxFAM.Text;
											if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
											{
												if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
												{
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.",
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0],
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName,
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
											}
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName;
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
										}
									}
								}
							}
						}
					}
					else
					{
						// Plain copy of the channel 1 target, with the placeholder turned into an
						// empty string. Only wells whose AssayTarget[0] differs are written and
						// logged.
						for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
						{
							string targetString;

							if (TextBoxFAM.Text == ch1TargetTextBoxDefaultText)
								targetString = "";
							else
								targetString = TextBoxFAM.Text;

							if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] != targetString)
							{
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = targetString;
								if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
								{
									if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
									{
										MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
									}
									MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
								}
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName;
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
							}
						}
					}
				}
				// Channel 1 type section. For each selected well it sets the FAM picture and
				// applies the chosen type string to channel 0 through FillInTargetType. It reruns
				// peak processing when teResult ends up true.
				if (checkBoxExperimentWellFAMType.Checked)
				{
					bool teResult = false;
					for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
					{
						teResult = false;
						// Images in FAMTargetImageList are matched to combo box entries by
						// position, using the same SelectedIndex.
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMPictureBox.Image = FAMTargetImageList.Images[ExperimentWellFAMComboBox.SelectedIndex];

						//note: added next two blocks to reset the wellcontent info in the model to reflect any change to
						//the Target type combo box. this was required to be done here because things were not being done
						//at the right time in the checktarget methods in PlateSetup, really only required by multiplex because the
						//other targets didn't appear to have the same issues, not sure why.
						int typeIndex = ExperimentWellFAMComboBox.SelectedIndex;
						// The range check stops _assayTypeStrings from being indexed at -1
						// (nothing selected) or past its end. In that case FillInTargetType is not
						// called and teResult stays false, so no reprocessing follows.
						if ((typeIndex >= 0) && (typeIndex < _assayTypeStrings.Length))
						{
							if (typeIndex == 0)
							{
								teResult = true;
								//normally we want to leave what's there alone unless user is telling you otherwise, but in this case we are
								//resetting to analyze so we want to make sure that it does indeed get set in the data structure
							}
							else if ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_NotUsed)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_Blank)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType == "Rare Event Detection"))
							{
								teResult = true;
							}
							// The NotUsed, Blank and Rare Event tests above read the well before
							// this call. They therefore judge the well's previous channel 0 type
							// and experiment, not the newly chosen type.
							FillInTargetType(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i], _assayTypeStrings[typeIndex], 0, true);
						}

						// This test reads the well after FillInTargetType and checks both
						// channels. A well whose channel 0 or 1 is a negative control, positive
						// control, reference, unknown or NTC sets PlateRunNeeded. Nothing in this
						// method sets it back to false.
						if ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_NegativeControl)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_PositiveControl)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_Reference)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_Unknown)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_NTC)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_NegativeControl)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_PositiveControl)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_Reference)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_Unknown)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_NTC))
						{
							MainForm.QSMainForm.PlateRunNeeded = true;
						}

						if (teResult == true)
						{
							int index;

							// The well number taken from FixedLabel indexes PeakDataSet, SPDTree
							// and the gating and cluster arrays alike, so all of them must be
							// ordered by the same well number.
							index = Well.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel);
							// A well whose PeakDataSet entry is null has no data to process and is
							// skipped.
							if ((MainForm.QSMainForm.PeakDataSet[index] != null) && (MainForm.QSMainForm.PeakDataSet[index].Length >= 0))
							{
								// Both channel concentration strings are captured before
								// processing so they can be compared with the values afterwards.
								// Reading them after Process would make the two log checks below
								// never fire.
								string ch1Cp = MainForm.SPDTree[index].ConcentrationString(0); // chan 1 (green for FAM)
								string ch2Cp = MainForm.SPDTree[index].ConcentrationString(1); // chan 2 (orange for VIC)
								// The gating flags and cluster calls are passed by ref, so Process
								// can replace the array entries for this well. The other arguments
								// are per-well settings fetched from the main form for this well.
								PeakDataProcessor.Process(MainForm.QSMainForm.PeakDataSet[index],
																		ref MainForm.QSMainForm.EventGatingFlagsSet[index],
																		ref MainForm.QSMainForm.EventClusterCallsSet[index],
																		MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w,
																		MainForm.QSMainForm.SetupList,
																		MainForm.QSMainForm.CompensationMatrix(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																		MainForm.SPDTree,
																		(GatingMask)MainForm.QSMainForm.GatingMask(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																		MainForm.QSMainForm.DisplayExcludedMask(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																		MainForm.QSMainForm.labSettings,
																		MainForm.QSMainForm.DropletVolume(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																		true,
																		true);
								// Only channels whose concentration text changed are logged, one
								// entry per channel, naming Ch1 or Ch2.
								if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
								{
									string ch1Conc = MainForm.SPDTree[index].ConcentrationString (0); // chan 1 (green for FAM)
									string ch2Conc = MainForm.SPDTree[index].ConcentrationString (1); // chan 2 (orange for VIC)
									if (ch1Cp != ch1Conc)
										MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry (string.Format ("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch1", ch1Cp, ch1Conc, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
									if (ch2Cp != ch2Conc)
										MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry (string.Format ("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch2", ch2Cp, ch2Conc, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
								}
								// The newly processed gating flags and cluster calls are then
								// copied into the Analyzed sets at the same index.
								EventGatingFlags.Copy(MainForm.QSMainForm.EventGatingFlagsSet[index], ref MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[index], true);
								EventClusterCalls.Copy(MainForm.QSMainForm.EventClusterCallsSet[index], ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[index], true);

								// Set once any well is reprocessed in this section; this method
								// never clears it.
								AssayTypeReprocess = true;
							}
						}
					}
				}
				// Channel 2 target-name section. It mirrors channel 1 using TextBoxVIC,
				// ch2TargetTextBoxDefaultText, QSVICTargetIncMode, w.AssayTarget[1] and
				// VICSampleName, and logs under "Ch2 target name".
				if (checkBoxVICTargetName.Checked)
				{
					if (checkBoxIncVIC.Checked)
					{
						if (QSVICTargetIncMode != MainForm.IncrementMode.NONE)
						{
							string baseNameString;
							string targetNumberString;
							int targetNameLength = 0;

							if (QSVICTargetIncMode == MainForm.IncrementMode.WELL)
							{
								targetNameLength = 3;
								for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
								{
									string editTargetString;

									if (TextBoxVIC.Text == ch2TargetTextBoxDefaultText)
										editTargetString = "";
									else
										editTargetString = TextBoxVIC.Text;

									if (editTargetString.Length >= targetNameLength)
									{
										baseNameString = editTargetString.Substring(0, editTargetString.Length - targetNameLength);
										targetNumberString = editTargetString.Substring(editTargetString.Length - targetNameLength, targetNameLength);
										// As on channel 1, both outcomes of this comparison store
										// the typed text followed by FixedLabel.
										if (targetNumberString != MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
										{
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] != editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
											{
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel;
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
													}
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName;
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
											}
										}
										else
										{
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] != editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
											{
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel;
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
													}
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName;
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
											}
										}
									}
									else
									{
										if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] != editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel)
										{
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = editTargetString + MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel;
											if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
											{
												if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
												{
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.",
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1],
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName,
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
											}
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName;
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
										}
									}
								}

							}
							else
							{
								// Same numbered rule as channel 1. The placeholder-filtered text
								// is kept in targetString.
								for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
								{
									// targetString starts as the filtered text. In the renumbering
									// branch below, it is overwritten with the renumbered name
									// before that name is compared and stored.
									string targetString;

									if (TextBoxVIC.Text == ch2TargetTextBoxDefaultText)
										targetString = "";
									else
										targetString = TextBoxVIC.Text;

									if (MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel) < 10)
									{
										if (targetString.Length >= 2)
										{
											targetNumberString = targetString.Substring(targetString.Length - 2);
											RegularExpression regex = new RegularExpression();
											if (regex.IsSampleWell2DigitNumberOnly(targetNumberString))
											{
												targetNameLength = 2;
											}
											else if (regex.IsSampleWell1Or2DigitNumber(targetNumberString))
											{
												targetNameLength = 1;
											}
											else
											{
												targetNameLength = 0;
											}
										}
										else
										{
											targetNameLength = 0;
										}
									}
									else
									{
										if (targetString.Length >= 2)
										{
											targetNumberString = targetString.Substring(targetString.Length - 2);
											RegularExpression regex = new RegularExpression();
											if (regex.IsSampleWell2DigitNumberOnly(targetNumberString))
											{
												targetNameLength = 2;
											}
											else
											{
												targetNameLength = 0;
											}
										}
										else
										{
											targetNameLength = 0;
										}
									}

									if (targetString.Length >= targetNameLength)
									{
										baseNameString = targetString.Substring(0, targetString.Length - targetNameLength);
										targetNumberString = targetString.Substring(targetString.Length - targetNameLength, targetNameLength);
										RegularExpression regex = new RegularExpression();
										if (regex.IsSampleWell2DigitNumberOnly(targetNumberString) || targetNameLength == 1)
										{
											// For "Ref02" with a strip of 2, well 4 gives "Ref04".
											// The result replaces targetString and is written
											// directly to AssayTarget[1].
											targetString = baseNameString + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2");
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] != targetString)
											{
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = targetString;
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
													}
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}

												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] = targetString;
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
											}
										}
										else
										{
											// With no number recognised, the well number in "D2"
											// form is appended to the whole text.
											if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] != targetString + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2"))
											{
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = targetString + MainForm.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel).ToString("D2");
												if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
												{
													if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
													{
														MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
													}
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}

												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName;
												MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
											}
										}
									}
									else
									{
										// This path compares with and copies TextBoxVIC.Text
										// directly, without the placeholder filter. A copied
										// placeholder is cleared in the display pass.
										if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] != TextBoxVIC.Text)
										{
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = TextBoxVIC.Text;
											if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
											{
												if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
												{
													MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
												}
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.",
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1],
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName,
																										 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
											}

											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName;
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
										}
									}
								}
							}
						}
					}
					else
					{
						// Plain copy of the channel 2 target. Only wells whose AssayTarget[1]
						// differs are written, logged and marked dirty.
						for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
						{
							string targetString;

							if (TextBoxVIC.Text == ch2TargetTextBoxDefaultText)
								targetString = "";
							else
								targetString = TextBoxVIC.Text;

							if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] != targetString)
							{
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = targetString;
								if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
								{
									if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
									{
										MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
									}
									MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.",
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1],
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName,
																											 MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
								}
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] = MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName;
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
							}
						}
					}
				}
				// Channel 2 type section. It follows the channel 1 type rules on channel index 1
				// using VICTargetImageList and ExperimentWellVICComboBox. This section has no
				// PlateRunNeeded test of its own.
				if (checkBoxExperimentWellVICType.Checked)
				{
					bool teResult = false;
					for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
					{
						teResult = false;
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICPictureBox.Image = VICTargetImageList.Images[ExperimentWellVICComboBox.SelectedIndex];

						//note: added next two blocks to reset the wellcontent info in the model to reflect any change to
						//the Target type combo box. this was required to be done here because things were not being done
						//at the right time in the checktarget methods in PlateSetup, really only required by multiplex because the
						//other targets didn't appear to have the same issues, not sure why.
						int typeIndex = ExperimentWellVICComboBox.SelectedIndex;
						// An out-of-range index skips both FillInTargetType and the reprocess
						// decision for this well.
						if ((typeIndex >= 0) && (typeIndex < _assayTypeStrings.Length))
						{
							if (typeIndex == 0)
							{
								teResult = true;
								//normally we want to leave what's there alone unless user is telling you otherwise, but in this case we are
								//resetting to analyze so we want to make sure that it does indeed get set in the data structure
							}
							else if ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_NotUsed)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_Blank)
								|| (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType == "Rare Event Detection"))
							{
								teResult = true;
							}
							// The NotUsed, Blank and Rare Event tests above read AssayType[1] and
							// the experiment type before this call updates channel 1.
							FillInTargetType(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i], _assayTypeStrings[typeIndex], 1, true);
						}

						// Reprocessing here is the same sequence as for channel 1: capture
						// concentrations, call Process, log the channels that changed, copy into
						// the Analyzed sets, then set AssayTypeReprocess.
						if (teResult == true)
						{
							int index;

							index = Well.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel);
							if ((MainForm.QSMainForm.PeakDataSet[index] != null) && (MainForm.QSMainForm.PeakDataSet[index].Length >= 0))
							{
								string ch1Cp = MainForm.SPDTree[index].ConcentrationString(0); // chan 1 (green for FAM)
								string ch2Cp = MainForm.SPDTree[index].ConcentrationString(1); // chan 2 (orange for VIC)
								PeakDataProcessor.Process(MainForm.QSMainForm.PeakDataSet[index],
																		ref MainForm.QSMainForm.EventGatingFlagsSet[index],
																		ref MainForm.QSMainForm.EventClusterCallsSet[index],
																		MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w,
																		MainForm.QSMainForm.SetupList,
																		MainForm.QSMainForm.CompensationMatrix(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																		MainForm.SPDTree,
																		(GatingMask)MainForm.QSMainForm.GatingMask(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																		MainForm.QSMainForm.DisplayExcludedMask(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																		MainForm.QSMainForm.labSettings,
																		MainForm.QSMainForm.DropletVolume(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																		true,
																		true);
								if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
								{
									string ch1Conc = MainForm.SPDTree[index].ConcentrationString (0); // chan 1 (green for FAM)
									string ch2Conc = MainForm.SPDTree[index].ConcentrationString (1); // chan 2 (orange for VIC)
									if (ch1Cp != ch1Conc)
										MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry (string.Format ("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch1", ch1Cp, ch1Conc, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
									if (ch2Cp != ch2Conc)
										MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry (string.Format ("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch2", ch2Cp, ch2Conc, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
								}
								EventGatingFlags.Copy(MainForm.QSMainForm.EventGatingFlagsSet[index], ref MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[index], true);
								EventClusterCalls.Copy(MainForm.QSMainForm.EventClusterCallsSet[index], ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[index], true);

								AssayTypeReprocess = true;
							}
						}
					}
				}
				// Experiment section. It selects the chosen name in the main form's experiment
				// list. For real experiments it then copies the name, display settings and
				// experiment type onto each well whose name differs, and reprocesses wells where
				// needed.
				if (checkBoxExperiment.Checked)
				{
					string name;
					int experimentIndex;
					Experiment exp;

					// FindStringExact returns -1 when no item matches. Assigning that to
					// SelectedIndex clears the list selection. The clamp at the end of this
					// section only handles indexes past the end of the list.
					name = comboBoxExperiments.Text;
					MainForm.QSMainForm.ListBoxExperiments().SelectedIndex = MainForm.QSMainForm.ListBoxExperiments().FindStringExact(name);
					// Choosing the "add experiment ..." entry assigns nothing to the wells.
					if (comboBoxExperiments.Text != "add experiment ...")
					{
						exp = null;
						experimentIndex = -1;
						for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
						{
							// Only wells whose control shows a different experiment name are
							// changed. A well already on this experiment keeps its type and gets
							// no reprocessing.
							if ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].ExperimentName != comboBoxExperiments.Text)
								 && (comboBoxExperiments.Text != "add experiment ..."))
							{
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].ExperimentName = comboBoxExperiments.Text;
								if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
								{
									if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.IsSetupDataBlank())
									{
										MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Adding setup info for Well {0}.", MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
									}
									// Logged before w.ExperimentName is overwritten on the next
									// line, so the old name is still available for the entry.
									MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Experiment type changed from '{0}' to '{1}' for well {2}.",
											MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentName, comboBoxExperiments.Text, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
								}
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentName = comboBoxExperiments.Text;
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;

								// FindExperiment looks the name up in ExperimentList and returns
								// the match through exp. The experiment's colours, comments and
								// reference copy number are then copied onto the well.
								MainForm.QSMainForm.FindExperiment(MainForm.QSMainForm.ExperimentList, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].ExperimentName, out exp, out experimentIndex);
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentForegroundColor = exp.ForegroundColor;
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentBackgroundColor = exp.BackgroundColor;
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentComments = exp.Comments;
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ReferenceCopyNumber = exp.ReferenceCopyNumber;

								bool teResult = false;
								// Each experiment type maps to the string stored in
								// w.ExperimentType. AbsoluteQuantitation maps to "Absolute
								// Quantification", CopyNumberVariation to "Copy Number Variation",
								// Ratio to "Percentage" and Ratio2 to "Ratio". For these types,
								// teResult becomes true only when the well is leaving "Rare Event
								// Detection".
								if (exp.Type == Experiment.ExperimentType.AbsoluteQuantitation)
								{
									if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType != "Absolute Quantification")
									{
										if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType == "Rare Event Detection")
										{
											teResult = true;
										}

										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType = "Absolute Quantification";
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
									}
								}
								else if (exp.Type == Experiment.ExperimentType.RareEventDetection)
								{
									// Rare Event Detection is written and marked for reprocessing
									// without first checking the well's current type.
									teResult = true;
									MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType = "Rare Event Detection";
									MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
								}
								else if (exp.Type == Experiment.ExperimentType.CopyNumberVariation)
								{
									if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType != "Copy Number Variation")
									{
										if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType == "Rare Event Detection")
										{
											teResult = true;
										}
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType = "Copy Number Variation";
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
									}
								}
								else if (exp.Type == Experiment.ExperimentType.Ratio)
								{
									if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType != "Percentage")
									{
										if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType == "Rare Event Detection")
										{
											teResult = true;
										}
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType = "Percentage";
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
									}
								}
								else if (exp.Type == Experiment.ExperimentType.Ratio2)
								{
									if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType != "Ratio")
									{
										if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType == "Rare Event Detection")
										{
											teResult = true;
										}
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentType = "Ratio";
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
									}
								}
								// The experiment image goes to the well's picture box, and
								// SetExperimentImage is then called on the same control.
								MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].PictureBoxExperimentType.Image = exp.Image;
								MainForm.QSMainForm.SetExperimentImage(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i]);

								//now reprocess data based on new experiment type if needed, just like I do for new assay target types
								if (teResult == true)
								{
									int index;

									// The same reprocess sequence as for the channel types is used
									// here. It sets ExperimentTypeReprocess instead and finishes
									// by calling Update on the well control.
									index = Well.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel);
									if ((MainForm.QSMainForm.PeakDataSet[index] != null) && (MainForm.QSMainForm.PeakDataSet[index].Length >= 0))
									{
										string ch1Cp = MainForm.SPDTree[index].ConcentrationString(0); // chan 1 (green for FAM)
										string ch2Cp = MainForm.SPDTree[index].ConcentrationString(1); // chan 2 (orange for VIC)
										PeakDataProcessor.Process(MainForm.QSMainForm.PeakDataSet[index],
																				ref MainForm.QSMainForm.EventGatingFlagsSet[index],
																				ref MainForm.QSMainForm.EventClusterCallsSet[index],
																				MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w,
																				MainForm.QSMainForm.SetupList,
																				MainForm.QSMainForm.CompensationMatrix(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																				MainForm.SPDTree,
																				(GatingMask)MainForm.QSMainForm.GatingMask(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																				MainForm.QSMainForm.DisplayExcludedMask(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																				MainForm.QSMainForm.labSettings,
																				MainForm.QSMainForm.DropletVolume(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w),
																				true,
																				true);
										if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
										{
											string ch1Conc = MainForm.SPDTree[index].ConcentrationString (0); // chan 1 (green for FAM)
											string ch2Conc = MainForm.SPDTree[index].ConcentrationString (1); // chan 2 (orange for VIC)
											if (ch1Cp != ch1Conc)
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry (string.Format ("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch1", ch1Cp, ch1Conc, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
											if (ch2Cp != ch2Conc)
												MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry (string.Format ("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch2", ch2Cp, ch2Conc, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel));
										}
										EventGatingFlags.Copy(MainForm.QSMainForm.EventGatingFlagsSet[index], ref MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[index], true);
										EventClusterCalls.Copy(MainForm.QSMainForm.EventClusterCallsSet[index], ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[index], true);

										ExperimentTypeReprocess = true;
										MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].Update();
									}
								}
							}

							// Clamps the list selection to the last experiment when the index
							// found lies beyond ExperimentList.
							if (MainForm.QSMainForm.ListBoxExperiments().SelectedIndex >= MainForm.QSMainForm.ExperimentList.Count)
							{
								MainForm.QSMainForm.ListBoxExperiments().SelectedIndex = MainForm.QSMainForm.ExperimentList.Count - 1;
							}
						}
					}
				}

				// Every selected well ends up with SaveRawData true, whichever boxes are ticked.
				// Wells that already had it set are not marked dirty.
				for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
				{
					if (!MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SaveRawData)
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SaveRawData = true;
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
					}
				}

				// Repeats the experiment-name assignment on the controls under the same two
				// conditions. Wells renamed in the experiment section no longer differ, so they
				// are left alone here.
				if (checkBoxExperiment.Checked)
				{
					for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
					{
						if ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].ExperimentName != comboBoxExperiments.Text)
							 && (comboBoxExperiments.Text != "add experiment ..."))
						{
							MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].ExperimentName = comboBoxExperiments.Text;
							MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
						}
					}
				}

				if (checkBoxSuperMix.Checked)
				{
					string mixString;

					// SelectedItem is null when nothing is selected, and the "as" cast also gives
					// null for a non-string item. Either way, an empty super mix is stored.
					mixString = comboBoxWellSuperMix.SelectedItem as string;
					if (mixString == null)
					{
						mixString = "";
					}
					for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
					{
						if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SuperMix != mixString)
						{
							MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SuperMix = mixString;
							MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
						}
					}
				}

				// setting droplet generator cartridge chip starts
				for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
				{
					// The cartridge value comes from the main form, not from a check box, so it is
					// applied to every selected well each time this method runs.
					string cartridge = MainForm.QSMainForm.DropletGeneratorCartridge;
					if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.DropletGeneratorCartridge != cartridge)
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.DropletGeneratorCartridge = cartridge;
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].dirty = true;
					}
				}
				// setting droplet generator cartridge chip ends

				for (i = 0; i < MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList.Count; i++)
				{
					// Display pass, run for every selected well. A Blank channel 1 shows "Blank"
					// in Arial, 11 points scaled by scaleRatioY. The label is hidden first and
					// made visible again only when the well has peak data.
					if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_Blank)
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelFAMConcentration.Visible = false;

						int index = Well.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel);
						if ((MainForm.QSMainForm.PeakDataSet[index] != null) && (MainForm.QSMainForm.PeakDataSet[index].Length >= 0))
						{
							MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelFAMConcentration.Visible = true;
						}
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelFAMConcentration.Text = "Blank";
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelFAMConcentration.Font = new Font("Arial", 11 * MainForm.scaleRatioY, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
					}
					else if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[0] == Well.Type_NotUsed)
					{
						// For a NotUsed channel, a zero or null concentration hides the label. Any
						// other value leaves its visibility as it was.
						if ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.Concentration[0] == 0) || (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.Concentration[0] == null))
						{
							MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelFAMConcentration.Visible = false;
						}
					}
					// Channel 2 receives the same Blank and NotUsed handling, using
					// LabelVICConcentration and index 1.
					if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_Blank)
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelVICConcentration.Visible = false;

						int index = Well.ConvertToInt(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel);
						if ((MainForm.QSMainForm.PeakDataSet[index] != null) && (MainForm.QSMainForm.PeakDataSet[index].Length >= 0))
						{
							MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelVICConcentration.Visible = true;
						}
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelVICConcentration.Text = "Blank";
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelVICConcentration.Font = new Font("Arial", 11 * MainForm.scaleRatioY, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
					}
					else if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayType[1] == Well.Type_NotUsed)
					{
						if ((MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.Concentration[1] == 0) || (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.Concentration[1] == null))
						{
							MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelVICConcentration.Visible = false;
						}
					}

					// Placeholder text that reached a control's SampleName is cleared in both the
					// control and the model. Any other name is passed, with the label control,
					// FixedLabel and QSSampleIncMode, to adjustSampleNameForDisplay, and the
					// returned text becomes the displayed name.
					if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName == "enter sample name")
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName = "";
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName = "";
					}
					else
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].SampleName = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelSampleName, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.SampleName, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel, QSSampleIncMode);
					}

					// Channel 1 placeholder text is cleared in both the control and
					// AssayTarget[0]. Otherwise, the stored target is formatted for LabelFAM using
					// QSFAMTargetIncMode.
					if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName == ch1TargetTextBoxDefaultText)
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = "";
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0] = "";
					}
					else
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].FAMSampleName = QSPlateCtrl.adjustAssayNameForDisplay(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelFAM, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[0], MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel, QSFAMTargetIncMode);
					}

					// Channel 2 follows the same rule with ch2TargetTextBoxDefaultText,
					// AssayTarget[1], LabelVIC and QSVICTargetIncMode.
					if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName == ch2TargetTextBoxDefaultText)
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = "";
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1] = "";
					}
					else
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].VICSampleName = QSPlateCtrl.adjustAssayNameForDisplay(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelVIC, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.AssayTarget[1], MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel, QSVICTargetIncMode);
					}

					// The "add experiment ..." entry is never kept as a well's experiment name;
					// both the control and the model are set to an empty string.
					if (MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].ExperimentName == "add experiment ...")
					{
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].ExperimentName = "";
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentName = "";
					}
					else
					{
						// Experiment names are formatted with IncrementMode.NONE, since they have
						// no per-well numbering mode.
						MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].ExperimentName = QSPlateCtrl.adjustExperimentNameForDisplay(MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].LabelExperimentName, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.ExperimentName, MainForm.QSMainForm.qsPlateCtrl1.selectedPlateWellList[i].w.FixedLabel, MainForm.IncrementMode.NONE);
					}
				}
			}
		}

		#endregion setting methods
	}
}
