/*
 * Reads back the processed results of a well's acquisition and handles instrument problems and
 * engine requests during a run. FinalLockAndProcessData locks the logical module's processed data,
 * applies gating and clustering, and copies per-channel gates, thresholds, concentrations, trigger
 * settings and baselines into caller-owned arrays. The instrument-status and error-dialog methods
 * marshal their dialogs onto the UI thread through Invoke and report an abort by setting the
 * shared QSAbortRun flag, which later checks read. MainWellSetup creates TheQLabSoftwareUI and
 * loads the main routine, and CheckUserInput then polls that same object and answers each engine
 * request through the ParseUserInput methods. Cleanup disposes the log objects and nulls their
 * fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

using ZedGraph;
using QLShared;
using DravaRel;
using WelnoRel;

using System.Configuration;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ZenraBex.AmbientContext;

namespace ZenraBex
{
	public partial class MainForm : Form, ZenraBex.AmbientContext.IAmbientContext
	{
		/// <summary>
		/// Every channel array must hold at least as many elements as the NbChannels value the
		/// module reports, and BaselineInfo needs one more, because the slot at index NbChannels
		/// receives the global baseline. Each step runs only if the one before it succeeded (lock,
		/// events present, channels present, event data returned, gating reset, gating applied). If
		/// a step fails, the outputs it would have written keep the values the caller passed in.
		/// </summary>
		private unsafe void FinalLockAndProcessData(
			float dropletVolume, 
			int ExperimentType, 
			string[] AssayType, 
			double WidthGateSigmaMultiplierForExperimentType,
			ref int NbChannels,
			float[] MinWidthGate, float[] MaxWidthGate, float[] WidthGateConfidence, 
			float[] MinQualityGate, float[] MinQualityGateConfidence,
			float[] Threshold, float[] ThresholdConfidence,
			float[] C0,
			float[] LowerConfidenceC0Band95,
			float[] UpperConfidenceC0Band95,
			float[] LowerConfidenceC0Band68,
			float[] UpperConfidenceC0Band68,
			float[] TriggerSigmaMultiplier, float[] TriggerFixedOffset, float[] MinAmplitude, 
			float[] WidthGateSigmaMultiplier,
			uint productionGatingMask,
			
			QLBFileBaselineInfo[] BaselineInfo,
			ref double FlowRate, ref double SampleRate,
			ref uint NumberOfRejectedPeaks,
			ref uint NumberOfSaturatedPeaks,
			ref uint NumberOfVerticalStreakPeaks, ref uint NumberOfVerticalStreaks,
			ref QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins,

			ref float ClusterEventsConfidence,
			ref bool WasThresholded
			)
		{
			// Clearing the shared event data, gating flags, cluster calls and adaptive bins first
			// means a failed lock or an empty acquisition leaves nothing behind from the previous
			// well.
			QLEvents = null;
			
			EventGatingFlags.Clear(ref QLEventGatingFlags);
			AdaptiveWidthGatingBins = null;
		
			EventClusterCalls.Clear(ref QLEventClusterCalls);

			if (TheLogicalModule.LockProcessedData(200) == ManagedDRQLModule.ManagedQL_RETURN_CODE_Success)
			{
				int nbEvents = TheLogicalModule.GetProcessedDataNbEvents();
				if (nbEvents > 0)
				{
					// NbChannels is passed by ref, so the caller's channel count is replaced by
					// the module's value before any array is indexed with it.
					NbChannels = TheLogicalModule.GetProcessedDataNbChannels();
					if (NbChannels > 0)
					{
						QLEvents = TheLogicalModule.GetProcessedDataEvents();
						if (QLEvents != null)
						{
							// The experiment type and the per-channel assay and gating parameters
							// must be set before the gating reset and apply calls below, which use
							// them.
							TheLogicalModule.SetProcessedDataExperimentType(ExperimentType);

							for (int n = 0; n < NbChannels; n++)
							{
								TheLogicalModule.SetProcessedDataAssayType(n, AssayType[n]);
								// The same tiny constant is passed for both width bounds and the
								// caller's sigma multiplier is passed as well. The values the
								// module actually used are read back after gating with
								// GetProcessedDataWidthGatingParameters.
								TheLogicalModule.SetProcessedDataWidthGatingParameters(n, 1.1754943508222875e-38, 1.1754943508222875e-38, WidthGateSigmaMultiplierForExperimentType);
								TheLogicalModule.SetProcessedDataMinAmplitudeGatingParameters(n, (double)instrumentSystemVersionSpecifics.MinimumAmplitudeGate);
							}

							// Gating is reset before the production mask is applied, so flags from
							// any earlier gating pass do not combine with this one.
							if (TheLogicalModule.ResetProcessedDataGating() == ManagedDRQLModule.ManagedQL_RETURN_CODE_Success)
							{
								if (TheLogicalModule.ApplyProcessedDataGating(0, productionGatingMask) == ManagedDRQLModule.ManagedQL_RETURN_CODE_Success)
								{
									// The bin loop below writes indices 0 to 4 into
									// AdaptiveWidthGatingBins[n]. The arrays that
									// AdaptiveWidthGating.New returns therefore need at least
									// NbChannels rows of five bins each.
									const int numBins = 5;
									double[] binLowerMinWidthGate = new double[numBins];
									double[] binUpperMaxWidthGate = new double[numBins];
									double[] binAmp = new double[numBins];
									
									// Clustering runs after gating. Its confidence and thresholded
									// flag go straight into the caller's ref parameters.
									TheLogicalModule.ProcessedDataClusterEvents(out ClusterEventsConfidence, out WasThresholded);
									
									QLEventClusterCalls = TheLogicalModule.GetProcessedDataClusterCalls();
									
									// Copying the automatic calls into the manual ones makes the
									// two sets start out equal.
									EventClusterCalls.CopyAllAutoToManual(QLEventClusterCalls);
						
									for (int n = 0; n < NbChannels; n++)
									{
										QLEventGatingFlags[n] = TheLogicalModule.GetProcessedDataGatingFlags(n);
										
										double MinWidthUsed = 0, MaxWidthUsed = 0, SigmaMultiplierUsed = 0;
										int ReturnCode = TheLogicalModule.GetProcessedDataWidthGatingParameters(n, out MinWidthUsed, out MaxWidthUsed, out SigmaMultiplierUsed);
										// If the width gate cannot be read, the channel's gates
										// and confidence are zeroed and the multiplier falls back
										// to the caller's value. The adaptive bins are also
										// discarded for every channel, including channels that
										// were filled earlier.
										if (ReturnCode != 0)
										{
											MinWidthGate[n] = 0;
											MaxWidthGate[n] = 0;
											WidthGateConfidence[n] = 0.0f;
											WidthGateSigmaMultiplier[n] = (float)WidthGateSigmaMultiplierForExperimentType;
											
											AdaptiveWidthGatingBins = null;
										}
										else
										{
											MinWidthGate[n] = (float)MinWidthUsed;
											MaxWidthGate[n] = (float)MaxWidthUsed;
											// A successful read is recorded with the fixed
											// confidence 0.987, and the same constant is used for
											// the quality gate below.
											WidthGateConfidence[n] = 0.987f;
											WidthGateSigmaMultiplier[n] = (float)SigmaMultiplierUsed;

											// The bins are allocated only when channel 0 reads its
											// width gate successfully. If channel 0 fails, the
											// bins stay null and no later channel fills them. If
											// channel 0 succeeds and channel 1 fails, the result
											// is still null.
											if (n == 0)
											{
												AdaptiveWidthGatingBins = AdaptiveWidthGating.New();
											}

											if (AdaptiveWidthGatingBins != null)
											{
												ReturnCode = TheLogicalModule.GetProcessedDataAdaptiveWidthGates(n, out binLowerMinWidthGate, out binUpperMaxWidthGate, out binAmp);
												if (ReturnCode == 0)
												{
													for (int b = 0; b < numBins; b++)
													{
														AdaptiveWidthGatingBins[n][b].AdaptiveMinWidthGate = (float)binLowerMinWidthGate[b];
														AdaptiveWidthGatingBins[n][b].AdaptiveMaxWidthGate = (float)binUpperMaxWidthGate[b];
														AdaptiveWidthGatingBins[n][b].BinStartingAmplitude = (float)binAmp[b];
													}
												}
												else
												{
													AdaptiveWidthGatingBins = null;
												}
											}
										}

										double QualityUsed;
										ReturnCode = TheLogicalModule.GetProcessedDataQualityGatingParameters(n, out QualityUsed);
										if (ReturnCode != 0)
										{
											MinQualityGate[n] = 0.0f;
											MinQualityGateConfidence[n] = 0.0f;
										}
										else
										{
											MinQualityGate[n] = (float)QualityUsed;
											MinQualityGateConfidence[n] = 0.987f;
										}

										// A threshold and a concentration are estimated only when
										// the width range is positive and non-empty and a quality
										// gate exists. For example, after a failed width read
										// MinWidthGate and MaxWidthGate are both 0, so the else
										// branch zeroes every estimate for that channel.
										if (MaxWidthGate[n] > 0 && MinWidthGate[n] < MaxWidthGate[n] && MinQualityGate[n] > 0)
										{
											// The estimates are written through out parameters
											// directly into the caller's array slots. They are
											// zeroed below if the call reports failure.
											ReturnCode = TheLogicalModule.GetProcessedDataEstimateThreshold(n, out Threshold[n], out ThresholdConfidence[n]);
											if (ReturnCode != 0)
											{
												Threshold[n] = 0.0f;
												ThresholdConfidence[n] = 0.0f;
											}
						
											// The droplet volume is passed so the module can work
											// out the concentration and its 95% and 68% bands.
											ReturnCode = TheLogicalModule.GetProcessedDataClusterEstimateConcentration(n, out C0[n], out LowerConfidenceC0Band95[n], out UpperConfidenceC0Band95[n], out LowerConfidenceC0Band68[n], out UpperConfidenceC0Band68[n], dropletVolume, false);
											if (ReturnCode != 0)
											{
												C0[n] = 0.0f;
												LowerConfidenceC0Band95[n] = 0.0f;
												UpperConfidenceC0Band95[n] = 0.0f;
												LowerConfidenceC0Band68[n] = 0.0f;
												UpperConfidenceC0Band68[n] = 0.0f;
											}
										}
										else
										{
											Threshold[n] = 0.0f;
											ThresholdConfidence[n] = 0.0f;
											C0[n] = 0.0f;
											LowerConfidenceC0Band95[n] = 0.0f;
											UpperConfidenceC0Band95[n] = 0.0f;
											LowerConfidenceC0Band68[n] = 0.0f;
											UpperConfidenceC0Band68[n] = 0.0f;
										}

										double TriggerSigmaMultiplierUsed, TriggerFixedOffsetUsed;
										ReturnCode = TheLogicalModule.GetProcessedDataTriggerParameters(n, out TriggerSigmaMultiplierUsed, out TriggerFixedOffsetUsed);
										// The fallback values 3.0 and 100.0 match the values
										// ParseUserInputValue gives the engine for
										// Trigger_Sigma_Multiplier and Trigger_Fixed_Offset.
										if (ReturnCode != 0)
										{
											TriggerSigmaMultiplierUsed = 3.0;
											TriggerFixedOffsetUsed = 100.0;
										}
										TriggerSigmaMultiplier[n] = (float)TriggerSigmaMultiplierUsed;
										TriggerFixedOffset[n] = (float)TriggerFixedOffsetUsed;

										double MinAmplitudeGateUsed;
										ReturnCode = TheLogicalModule.GetProcessedDataMinAmplitudeGatingParameters(n, out MinAmplitudeGateUsed);
										if (ReturnCode != 0)
										{
											// The fallback is the same minimum amplitude gate that
											// was set for each channel before gating and that the
											// engine receives for Trigger_Min_Amplitude.
											MinAmplitudeGateUsed = (double)instrumentSystemVersionSpecifics.MinimumAmplitudeGate; //Set to lowest value we'll use.
										}
										MinAmplitude[n] = (float)MinAmplitudeGateUsed;

										// The fields of the BaselineInfo array element are passed
										// by ref, so the module writes into the caller's structs
										// in place. They are zeroed together if the call fails.
										ReturnCode = TheLogicalModule.GetProcessedDataCumulativeBaselineInfo(n, ref BaselineInfo[n].Mean, ref BaselineInfo[n].Stdev, ref BaselineInfo[n].Min, ref BaselineInfo[n].Max, ref BaselineInfo[n].Initial, ref BaselineInfo[n].BuffersProcessed, ref BaselineInfo[n].BuffersUsed);
										if (ReturnCode != 0)
										{
											BaselineInfo[n].Mean = 0;
											BaselineInfo[n].Stdev = 0;
											BaselineInfo[n].Min = 0;
											BaselineInfo[n].Max = 0;
											BaselineInfo[n].Initial = 0;
											BaselineInfo[n].BuffersProcessed = 0;
											BaselineInfo[n].BuffersUsed = 0;
										}
									}

									//Flow Rate and Sample Rate
									if (TheLogicalModule.GetProcessedDataFlowRate(out FlowRate) != 0)
									{
										// Any non-zero return code counts as failure here and the
										// rate is reported as 0.
										FlowRate = 0.0;
									}
									if (TheLogicalModule.GetProcessedDataSampleRate(out SampleRate) != 0)
									{
										SampleRate = 0.0;
									}

									{
										if (TheLogicalModule.GetProcessedDataNbRejectedPeaks(ref NumberOfRejectedPeaks) != 0)
										{
											NumberOfRejectedPeaks = 0;
										}
									}
									
									{
										if (TheLogicalModule.GetProcessedDataNbSaturatedPeaks(ref NumberOfSaturatedPeaks) != 0)
										{
											NumberOfSaturatedPeaks = 0;
										}
									}

									{
										uint ReturnNbVerticalStreakPeaksGatedOut = 0;
										// The stored count is the total number of events minus the
										// count the module returns for the vertical-streak
										// production gate. For example, 10000 events with 9950
										// returned gives 50.
										if (TheLogicalModule.GetProcessedDataNbGatedEvents(0, (uint)ManagedLogicalModule_DefaultQuantitationProcessing.GateLibraryRef.PRODUCTION_GATE_VS, ref ReturnNbVerticalStreakPeaksGatedOut) == 0)
										{
											NumberOfVerticalStreakPeaks = (uint)(nbEvents - ReturnNbVerticalStreakPeaksGatedOut);
										}
										else
										{
											NumberOfVerticalStreakPeaks = 0;
										}
									}
									
									{
										if (TheLogicalModule.GetProcessedDataNbVerticalStreaks(ref NumberOfVerticalStreaks) != 0)
										{
											NumberOfVerticalStreaks = 0;
										}
									}

									//Global Baseline
									{
										// Channel index -1 asks for the baseline across all
										// channels. It is stored in the extra slot after the last
										// channel.
										if (TheLogicalModule.GetProcessedDataCumulativeBaselineInfo(-1, ref BaselineInfo[NbChannels].Mean, ref BaselineInfo[NbChannels].Stdev, ref BaselineInfo[NbChannels].Min, ref BaselineInfo[NbChannels].Max, ref BaselineInfo[NbChannels].Initial, ref BaselineInfo[NbChannels].BuffersProcessed, ref BaselineInfo[NbChannels].BuffersUsed) != 0)
										{
											BaselineInfo[NbChannels].Mean = 0;
											BaselineInfo[NbChannels].Stdev = 0;
											BaselineInfo[NbChannels].Min = 0;
											BaselineInfo[NbChannels].Max = 0;
											BaselineInfo[NbChannels].Initial = 0;
											BaselineInfo[NbChannels].BuffersProcessed = 0;
											BaselineInfo[NbChannels].BuffersUsed = 0;
										}
									}
								} //QLProcessedDataApplyGating
							} //QLProcessedDataResetGating
						} //QLEvents != null
					} //NbChannels > 0
				} //nb events > 0
			} //LockProcessedData

			// ReleaseProcessedData runs on every path, including when the lock was not obtained or
			// an earlier step failed.
			TheLogicalModule.ReleaseProcessedData();
		}

		/// <summary>
		/// With a status object, this method fails only if the user aborts the fluid-level error
		/// dialog, or if the status loop below sets QSAbortRun. When a fluid sensor error is found
		/// and the user chooses to continue, control still reaches the status check in the else
		/// branch. Without a status object, the user confirms the fluid levels by hand, and Cancel
		/// fails the run. cleanupOnError decides whether Cleanup runs before FAIL is returned.
		/// </summary>
		private RunEngineResponse CheckInstrumentState(bool cleanupOnError = true)
		{
			if (betaBox2InstrumentStatus != null)
			{
				if (AnyFluidLevelSensorErrors() == true &&
					ShowInstrumentErrorDialog("Error -318") == true)
				{
					if (cleanupOnError) Cleanup();
					return RunEngineResponse.FAIL;
				}
				else
				{
					// We want to ensure the instrument is in the correct state to run
					CheckInstrumentStatus();
					if (QSAbortRun)
					{
						if (cleanupOnError) Cleanup();
						return RunEngineResponse.FAIL;
					}
				}
			}
			else
			{
				DialogResult result = ShowMessageBox("Please check fluid levels NOW and then press OK", "ZenraBex Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Cancel)
				{
					if (cleanupOnError) Cleanup();
					return RunEngineResponse.FAIL;
				}
			}
			return RunEngineResponse.SUCCEED;
		}

		/// <summary>
		/// The number of wells is set first so that ReadyToRun can take it into account. The loop
		/// repeats until the instrument reports ready or the user aborts. The return value says
		/// whether the dialog was shown at least once; CheckInstrumentState ignores it and reads
		/// QSAbortRun instead.
		/// </summary>
		private bool CheckInstrumentStatus()
		{
			betaBox2InstrumentStatus.NumberOfWellsToRun = this._numberOfWellsToRun;

			bool showDialog = false;

			bool readyToRun = betaBox2InstrumentStatus.ReadyToRun;

			while (readyToRun == false)
			{
				// Invoke runs the delegate synchronously on the UI thread, so dlgRes already holds
				// the user's answer when the code after it reads it.
				DialogResult dlgRes = DialogResult.Retry;
				this.Invoke(
					new Action(
						() => 
						{
							// The dialog is created once and then reused on every later pass
							// through the loop.
							if (QSMessageBoxAbortRetry1 == null) QSMessageBoxAbortRetry1 = new QSMessageBoxAbortRetry(this);
							dlgRes = QSMessageBoxAbortRetry1.ShowThis(this, "Please fix the following instrument issues, or abort the run:\n\n" + betaBox2InstrumentStatus.statusString.ToString(), "Instrument Not Ready", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							
						}
					));

				showDialog = true; //We are checking the instrument status, which means that we are showing the status check dialog for the first time.

				// Only Yes (retry) keeps checking. No, Cancel or closing the dialog sets
				// QSAbortRun, and the code below then forces readyToRun to true so the loop ends.
				if (dlgRes != DialogResult.Yes)
				{
					//Close application if state is wrong and user presses the "close/abort" button.
					QSAbortRun = true;
				}

				// The status is read again after the user has had a chance to fix the reported
				// issues.
				readyToRun = betaBox2InstrumentStatus.ReadyToRun;
				// If the retry was pressed check the status, otherwise ready to run should exit the loop
				// but in case of error return QSAbortRun overrule.
				if (QSAbortRun) readyToRun = QSAbortRun; 
			}
			return showDialog;
		}

		/// <summary>
		/// Uses the same detection as ShowInstrumentErrorDialogIfErrorDetected, but only clears the
		/// error flags. It does not shut down any hardware or show a dialog. Nothing happens once
		/// QSAbortRun has been set.
		/// </summary>
		private void ResetInstrumentErrorIfErrorDetected()
		{
			if (QSAbortRun == false)
			{
				//Flush/Re-open the log events and errorlog so engine errors are recorded
				LogEvents.Flush();
				// The logs are flushed before the error flags are read, so errors the engine has
				// already sent are recorded first.
				LogErrors.Flush();

				bool IsEngineError = false;
				bool IsLocalError = false;
				
				if (EngineLogSource != null && EngineLogSource.ErrorDetected == true)
				{
					IsEngineError = true;
					IsLocalError = true;
				}
				else if (MyStringErrorLog != null && MyStringErrorLog.ErrorDetected == true)
					IsLocalError = true;

				//Handle Engine Messages
				if (IsLocalError == true)
				{
					//Reset the error
					if (IsEngineError)
						EngineLogSource.ResetError();
					// Both sources can hold an error at once, so the local log is checked and
					// cleared even when the engine error was the one detected.
					if (MyStringErrorLog != null && MyStringErrorLog.ErrorDetected == true)
						MyStringErrorLog.ResetError();
				}					
			}
		}

		/// <summary>
		/// Returns true only when an error was found and the user chose Abort, and in that case it
		/// also sets QSAbortRun. Before the dialog appears, LEDs and the pump are stopped and
		/// status updates restart, depending on the flags passed in. The error flags are cleared
		/// whether the user aborts or continues, so the same error is not reported again on the
		/// next call.
		/// </summary>
		private bool ShowInstrumentErrorDialogIfErrorDetected(bool stopPeristaltic = true, bool turnOffDetectorLEDs = true)
		{
			if (QSAbortRun == false)
			{
				//Flush/Re-open the log events and errorlog so engine errors are recorded
				LogEvents.Flush();
				LogErrors.Flush();

				bool IsEngineError = false;
				bool IsLocalError = false;
				
				if (EngineLogSource != null && EngineLogSource.ErrorDetected == true)
				{
					IsEngineError = true;
					IsLocalError = true;
				}
				else if (MyStringErrorLog != null && MyStringErrorLog.ErrorDetected == true)
					IsLocalError = true;

				//Handle Engine Messages
				if (IsLocalError == true)
				{
					// Each routine is started and then waited on until the engine is idle. This
					// keeps the pump routine from starting while the LED routine is still running.
					if (turnOffDetectorLEDs == true)
					{
						//Turn off all LEDs to be safe in case of an error
						LoadAndStartRoutine("TurnOffLEDsandPMTs.qtl");
						WaitForEngineIdle();
					}					

					if (stopPeristaltic == true)
					{
						//Turn-off peristaltic pump to avoid a bubble and spillage if we are in peristaltic speed
						LoadAndStartRoutine("StopPeristalticPump.qtl");
						WaitForEngineIdle();
					}

					// Status updates are restarted before the dialog is shown.
					StartInstrumentStatus(false);

					string LocalInstrumentErrorString;
					int InstrumentErrorValue = 0;

					// When there is no engine error, IsLocalError could only have been set through
					// a non-null MyStringErrorLog, so the else branch below can dereference it.
					if (IsEngineError)
					{
						// The message is chosen in this order: the error's action text, then
						// "Error" followed by its non-zero value, then the raw error string. For
						// example, a source with no action text and value -318 gives "Error -318".
						if (!string.IsNullOrEmpty(EngineLogSource.FirstErrorAction))
						{
							LocalInstrumentErrorString = EngineLogSource.FirstErrorAction;
						}
						else if (EngineLogSource.FirstErrorValue != 0)
						{
							LocalInstrumentErrorString = string.Format("Error {0}", EngineLogSource.FirstErrorValue);
						}
						else
						{
							LocalInstrumentErrorString = string.Format("Error: {0}", EngineLogSource.FirstErrorString);
						}
						InstrumentErrorValue = EngineLogSource.FirstErrorValue;
					}
					else
					{
						if (!string.IsNullOrEmpty(MyStringErrorLog.FirstErrorAction))
						{
							LocalInstrumentErrorString = MyStringErrorLog.FirstErrorAction;
						}
						else if (MyStringErrorLog.FirstErrorValue != 0)
						{
							LocalInstrumentErrorString = string.Format("Error {0}", MyStringErrorLog.FirstErrorValue);
						}
						else
						{
							LocalInstrumentErrorString = string.Format("Error: {0}", MyStringErrorLog.FirstErrorString);
						}
						InstrumentErrorValue = MyStringErrorLog.FirstErrorValue;
					}

					bool ShowDialog = false;
					
					// Error value -201 gets a fixed checklist message and the overload that shows
					// an exclamation icon. Every other value uses the abort/continue dialog with
					// the text built above.
					if (InstrumentErrorValue != -201)
					{// Not one of the plate loading errors, just use the default dialog
						ShowDialog = ShowInstrumentErrorDialog(LocalInstrumentErrorString);
					}
					else
					{
						LocalInstrumentErrorString = "Problem accessing plate, please check the following:\n\n    1. Only a single foil seal used on the plate\n    2. PriviNor approved foil seal used\n    3. Plate inserted correctly into plate holder\n    4. Plate holder lid and tabs secured\n\nIf the problem persists, report problem code -201 to customer support.";
						ShowDialog = ShowInstrumentErrorDialog(LocalInstrumentErrorString, QSMsgBox.QSMsgBoxIcon.Exclamation);
					}
					
					//Reset the error
					if (IsEngineError)
						EngineLogSource.ResetError();
					if (MyStringErrorLog != null && MyStringErrorLog.ErrorDetected == true)
						MyStringErrorLog.ResetError();

					if (ShowDialog == true)
					{
						//Abort the remainder of the run.
						QSAbortRun = true;
						return true;
					}
				}					
			}
			return false;
		}

		/// <summary>
		/// The reusable abort/continue dialog is created the first time it is needed and runs on
		/// the UI thread through a blocking Invoke. Only Abort returns true. dlgRes starts as
		/// Abort, but the dialog's own result always replaces it before it is checked.
		/// </summary>
		private bool ShowInstrumentErrorDialog(string instrumentErrorString)
		{
			DialogResult dlgRes = DialogResult.Abort;

			Invoke(
				new Action(
					() =>
					{
						if (QSMessageBoxAbortContinue1 == null) QSMessageBoxAbortContinue1 = new QSMessageBoxAbortContinue(this);
						QSMessageBoxAbortContinue1.SetInstrumentErrorString(instrumentErrorString);
						dlgRes = QSMessageBoxAbortContinue1.ShowDialog(this);
					}
				)
			);
			if (dlgRes == DialogResult.Abort)
				return true; //Abort the remainder of the run.
			return false;
		}
		/// <summary>
		/// A new message box is built on every call. It has the title "Instrument Error", Abort and
		/// Continue buttons, and the icon the caller passes in. As in the other overload, only
		/// Abort returns true.
		/// </summary>
		private bool ShowInstrumentErrorDialog(string instrumentErrorString, QSMsgBox.QSMsgBoxIcon msgBoxIcon)
		{
			DialogResult dlgRes = DialogResult.Abort;
			QSMsgBox msgBox = null;

			Invoke(
				new Action(
					() =>
					{
						msgBox = new QSMsgBox(this);
						dlgRes = msgBox.ShowDialog(this, instrumentErrorString, "Instrument Error", QSMsgBox.QSMsgBoxButtons.AbortContinue, msgBoxIcon);
					}
				)
			);

			if (dlgRes == DialogResult.Abort)
				return true; //Abort the remainder of the run.
			return false;
		}

		/// <summary>
		/// The logs are flushed and an end marker is written before each log object is disposed,
		/// and each field is then set to null. A second call therefore finds nothing left to
		/// dispose. Last, the engine's user interface is detached.
		/// </summary>
		private void Cleanup()
		{
			if (LogEvents != null) LogEvents.Flush();
			if (LogErrors != null) LogErrors.Flush();

			if (MyStringLog != null)
				MyStringLog.Log("** ENDING RUN **");
			
			if (MyStringErrorLog != null)
				MyStringErrorLog.Log("** ENDING RUN **");
			

			if (LogEvents!=null)
			{
				LogEvents.Dispose();
				LogEvents = null;
			}

			if (LogErrors != null)
			{
				LogErrors.Dispose();
				LogErrors = null;
			}

			if (MyStringLog != null)
			{
				MyStringLog.Dispose();
				MyStringLog = null;
			}
			
			if (MyStringErrorLog != null)
			{
				MyStringErrorLog.Dispose();
				MyStringErrorLog = null;
			}
						
			if (EngineThreadsLogSource != null)
			{
				EngineThreadsLogSource.Dispose();
				EngineThreadsLogSource = null;
			}

			if (RunRoutine != null && RunRoutine.Engine != null)
			{
				RunRoutine.Engine.SetCurrentUserInterface(null);
			}
		}

		/// <summary>
		/// Runs only when standard routines are in use. It replaces the routines manager with one
		/// built for the well chemistry's routines folder, then checks through the static
		/// CurrentRoutinesFolder that the folder exists. A missing folder is reported to the user
		/// and fails the run.
		/// </summary>
		private RunEngineResponse UpdateRoutinesManagerStandardFolder(ChemistryConfiguration currentWellChemistryConfiguration)
		{
			if (RoutinesManager.RunWithStandardRoutines == true)
			{
				_routinesManager = new RoutinesManager(currentWellChemistryConfiguration.RoutinesFolder,true);

				if (Directory.Exists(RoutinesManager.CurrentRoutinesFolder) == false)
				{
					string s = string.Format("Cannot find routines folder \"{0}\".\n\nRe-Install ZenraBex.", RoutinesManager.CurrentRoutinesFolder);
					ShowMessageBox(s, "Problem Running Plate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					return RunEngineResponse.FAIL;
				}
			}

			return RunEngineResponse.SUCCEED;
		}
		/// <summary>
		/// First throws on an empty sequence, and a null first element is turned into an exception.
		/// The catch takes both cases, and any exception from GetConfigurations, and shows which
		/// supermix, cartridge and system version had no match. On failure the method returns null,
		/// so the caller must check for it.
		/// </summary>
		private ChemistryConfiguration GetCurrentWellChemistryConfiguration(Well w)
		{
			ChemistryConfiguration currentWellChemistryConfiguration = null;

			try
			{
				currentWellChemistryConfiguration = Chemistry.Configurations.GetConfigurations(w.SuperMix, w.DropletGeneratorCartridge, (int)instrumentSystemVersionSpecifics.SystemVersion).First();

				if (currentWellChemistryConfiguration == null)
				{
					throw new InvalidOperationException();
				}
			}
			catch
			{
				string s = string.Format("Configuration not found for:\n\n    Supermix: {0}\n    Cartridge Part Number: {1}\n    System Version: {2}\n\nRe-Install ZenraBex.", w.SuperMix, w.DropletGeneratorCartridge, instrumentSystemVersionSpecifics.SystemVersion);
				ShowMessageBox(s, "Problem Running Plate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			return currentWellChemistryConfiguration;
		}

		/// <summary>
		/// Must run before CheckUserInput, because it creates the TheQLabSoftwareUI instance that
		/// CheckUserInput waits on and attaches it to the engine. The engine-threads log source is
		/// removed and disposed only after the logs are flushed, so its output is written out
		/// first. The return value is the code from loading the main routine.
		/// </summary>
		private int MainWellSetup()
		{
			//CREATE THE SIMULATION OBJECTS
			TheQLabSoftwareUI = new ManagedSoftwareUserInterface();
			RunRoutine.Engine.SetCurrentUserInterface(TheQLabSoftwareUI);

			// Grab the logs to prevent interference from engine threads log sink while we are using logger
			//    engine threads log resumed when main routine has completed
			LogEvents.Flush();
			LogErrors.Flush();

			//No longer logging from engine threads, connection removed.
			if (EngineThreadsLogSource != null)
			{
				LogEvents.RemoveLogSource(EngineThreadsLogSource);

				EngineThreadsLogSource.Dispose();
				EngineThreadsLogSource = null;
			}

			RunRoutine.Logger.ResetStorageString();
			
			return RunRoutine.LoadRoutine(RoutinesManager.GetMainRoutine());
		}

		/// <summary>
		/// Keeps taking engine input requests while the routine and engine exist and the engine is
		/// not in its error state. During a run, requests are answered on this thread; a request
		/// that no parse method recognises gets the interface's default value, string or
		/// acknowledgement. When no run is in progress, the request is shown to the user on the UI
		/// thread with its default value, and the parse methods are consulted only if the user
		/// presses OK.
		/// </summary>
		private void CheckUserInput()
		{
			if (RunRoutine != null && RunRoutine.Engine != null)
			{
				while (RunRoutine != null && RunRoutine.Engine != null && RunRoutine.EngineStatus(false) != EnumEngineStates.STATE_ERROR)
				{
					string UserInputMessage = string.Empty;
					int MessageInputType = ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_NONE;
					bool UserInputHandled = false;

					Action action = null;

					// On any return other than success, nothing is handled and the loop checks the
					// engine state again.
					if (TheQLabSoftwareUI.WaitForInputRequest(ref UserInputMessage, ref MessageInputType, 250) == ManagedQLGlobals.QL_RETURN_CODE_Success)
					{
						if (IsRunning == true)
						{
							switch (MessageInputType)
							{
#region UserInputMessage
								case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_VALUE:
									UserInputHandled = ParseUserInputValue(UserInputMessage);
									break;
								case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_VALUE_STRING:
									UserInputHandled = ParseUserInputValueString(UserInputMessage);
									break;
								case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_NOTIFICATION:
									UserInputHandled = ParseUserInputNotification(UserInputMessage);
									break;
#endregion
							}

							if (UserInputHandled == false)
							{
								switch (MessageInputType)
								{
									case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_VALUE:
										{
											TheQLabSoftwareUI.SetUserInput(TheQLabSoftwareUI.GetDefaultValue());
											break;
										}
									case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_VALUE_STRING:
										{
											TheQLabSoftwareUI.SetUserStringInput(TheQLabSoftwareUI.GetDefaultStringValue());
											break;
										}
									case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_NOTIFICATION:
										{
											TheQLabSoftwareUI.SetUserNotification();
											break;
										}
									default:
										break;
								}
							}
						}
						else // We are not running the engine so this is done in the main thread
						{
							if (action == null) action = () =>
							{
								double DefaultValue = 0;
								string DefaultString = String.Empty;

								if (MessageInputType == ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_VALUE)
									DefaultValue = TheQLabSoftwareUI.GetDefaultValue();
								else if (MessageInputType == ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_VALUE_STRING)
									DefaultString = TheQLabSoftwareUI.GetDefaultStringValue();

								if (TheQLabSoftwareUI.UserInput(0, UserInputMessage, MessageInputType, DefaultValue, DefaultString) == System.Windows.Forms.DialogResult.OK)
								{
									switch (MessageInputType)
									{
#region UserInputMessage
										case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_VALUE:
											UserInputHandled = ParseUserInputValue(UserInputMessage);
											break;
										case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_VALUE_STRING:
											UserInputHandled = ParseUserInputValueString(UserInputMessage);
											break;
										case ManagedSoftwareUserInterface.QL_USER_INPUT_REQUEST_NOTIFICATION:
											UserInputHandled = ParseUserInputNotification(UserInputMessage);
											break;
#endregion
									}
								}
							};
							// Invoke blocks until the prompt closes, so the next request is not
							// read while the user is still answering this one.
							this.Invoke(action);
						}
					}
				}
			}
		}

		/// <summary>
		/// Request names are compared without regard to case. The first name that matches is
		/// answered, and later checks are skipped through UserInputHandled. It returns false when
		/// the interface is missing or the name is not recognised, and the caller then sends the
		/// default.
		/// </summary>
		private bool ParseUserInputValue(string UserInputMessage)
		{
			bool UserInputHandled = false;

			if (TheQLabSoftwareUI != null)
			{
#region Well
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Input_Well_Number", true) == 0)
				{
					// The engine receives a one-based well number. For example, CurrentWell 0 is
					// sent as 1.
					TheQLabSoftwareUI.SetUserInput(CurrentWell + 1);
					UserInputHandled = true;
				}
#endregion
#region Not in use
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Clog_Status", true) == 0)
				{
					TheQLabSoftwareUI.SetUserInput(0);
					UserInputHandled = true;
				}
#endregion
#region CURVE trigger parameters
				//Hardcoded Value Gives: QL_GATING_DEFAULT_TRIGGER_FIXED_OFFSET
				//So this default is no longer so default, the instrument needs this value for the trigger calculation
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Trigger_Fixed_Offset", true) == 0)
				{
					TheQLabSoftwareUI.SetUserInput(100);
					UserInputHandled = true;
				}
				//Hardcoded Value Gives: QL_GATING_DEFAULT_TRIGGER_SIGMA_MULTIPLIER
				//So this default is no longer so default, the instrument needs this value for the trigger calculation
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Trigger_Sigma_Multiplier", true) == 0)
				{
					TheQLabSoftwareUI.SetUserInput(3.0);
					UserInputHandled = true;
				}
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Trigger_Min_Amplitude", true) == 0)
				{
					TheQLabSoftwareUI.SetUserInput(instrumentSystemVersionSpecifics.MinimumAmplitudeGate);
					UserInputHandled = true;
				}
#endregion
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Color_Compensation_NVM_Position", true) == 0)
				{
					TheQLabSoftwareUI.SetUserInput((double)runOptionsSelectedColorCompensationNVMPosition);
					UserInputHandled = true;
				}
			}
			return UserInputHandled;
		}

		/// <summary>
		/// Only Input_Raw_QLB_File is answered. The path has the form PlateName_well_RAW.qlb inside
		/// PlateRunFolder, and the folder is validated before the path is handed back. If either
		/// the folder or the plate name is null, the request is left unhandled and gets the default
		/// string.
		/// </summary>
		private bool ParseUserInputValueString(string UserInputMessage)
		{
			bool UserInputHandled = false;

			if (TheQLabSoftwareUI != null)
			{
#region Retrieve results and Raw Data
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Input_Raw_QLB_File", true) == 0)
				{
					if (PlateRunFolder != null && PlateName != null)
					{
						string filePath = Path.Combine(PlateRunFolder, String.Format("{0}_{1}_RAW.qlb", PlateName, Well.ConvertToString(CurrentWell)));
						ValidateDirectory(PlateRunFolder);
						TheQLabSoftwareUI.SetUserStringInput(filePath);
						UserInputHandled = true;
					}
				}
#endregion Retrieve results and Raw Data
			}

			return UserInputHandled;
		}

		/// <summary>
		/// Each recognised notification performs its action and then acknowledges it with
		/// SetUserNotification. AcquisitionComplete is set only when the request is
		/// Acquisition_Complete.
		/// </summary>
		private bool ParseUserInputNotification(string UserInputMessage)
		{
			bool UserInputHandled = false;

			if (TheQLabSoftwareUI != null)
			{
#region Acquisition Complete
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Acquisition_Complete", true) == 0)
				{
					AcquisitionComplete = true;
					TheQLabSoftwareUI.SetUserNotification();
					UserInputHandled = true;
				}
#endregion Acquisition Complete

#region Stop/Start Instrument Status Updates - Used in Service Mode only - only set in those modes
				if (UserInputHandled == false && String.Compare(UserInputMessage, "Stop_Instrument_Status_Updates", true) == 0)
				{
					StopInstrumentStatus();
					TheQLabSoftwareUI.SetUserNotification();
					UserInputHandled = true;
				}

				if (UserInputHandled == false && String.Compare(UserInputMessage, "Start_Instrument_Status_Updates", true) == 0)
				{
					StartInstrumentStatus(false);
					TheQLabSoftwareUI.SetUserNotification();
					UserInputHandled = true;
				}
#endregion Stop/Start Instrument Status Updates - Used in Service Mode only - only set in those modes
			}
			
			return UserInputHandled;
		}

		/// <summary>
		/// Passes every result to UpdateWell. A well is added to AnalyzeList, which is created on
		/// first use, only when its CX1_Green or QX1_Amber channel is used. Last, the well's
		/// SPDTree entry is set up in live-data mode from that well's peak, gating-flag and
		/// cluster-call sets. WellNumber must therefore be a valid index into all four collections.
		/// </summary>
		private void UpdateAnalyzeWell(Well w, int WellNumber,
			int NbChannels,
			float[] C0,
			float[] LowerConfidenceC0Band95,
			float[] UpperConfidenceC0Band95, 
			float[] LowerConfidenceC0Band68,
			float[] UpperConfidenceC0Band68, 
			float[] Threshold, float[] ThresholdConfidence,
			float[] MinWidthGate, float[] MaxWidthGate, float[] WidthGateConfidence,
			float[] MinQualityGate, float[] MinQualityGateConfidence,
			float[] TriggerSigmaMultiplier, float[] TriggerFixedOffset, float[] TriggerMinAmplitude,
			float FlowRate, float SampleRate,
			float[] WidthGateSigmaMultiplier,
			bool ColorCompensationMatrixApplied, 
			uint NumberOfRejectedEvents, uint NumberOfSaturatedEvents,
			uint NumberOfVerticalStreakEvents, uint NumberOfVerticalStreaks,
			QLBFileBaselineInfo[] BaselineInfo,
			QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins,
			float clusterEventsConfidence,
			float multiWellClusterEventsConfidence,
			bool WasThresholded,
			bool useClusterAlgorithm, 
			ushort systemVersion, ushort compensationMatrixSelectedMask, uint colorCompensationMatrixGroupIndex,
			float wellDropletVolume, uint productionGatingMask
			)
		{

			UpdateWell(w, NbChannels, C0, LowerConfidenceC0Band95, UpperConfidenceC0Band95, LowerConfidenceC0Band68, UpperConfidenceC0Band68, Threshold, ThresholdConfidence, MinWidthGate, MaxWidthGate, WidthGateConfidence, MinQualityGate, MinQualityGateConfidence, TriggerSigmaMultiplier, TriggerFixedOffset, TriggerMinAmplitude, FlowRate, SampleRate, WidthGateSigmaMultiplier, ColorCompensationMatrixApplied, NumberOfRejectedEvents, NumberOfSaturatedEvents, NumberOfVerticalStreakEvents, NumberOfVerticalStreaks, BaselineInfo, AdaptiveWidthGatingBins, clusterEventsConfidence, multiWellClusterEventsConfidence, WasThresholded, useClusterAlgorithm, systemVersion, compensationMatrixSelectedMask, colorCompensationMatrixGroupIndex, wellDropletVolume, productionGatingMask);

			int n = (int)ColorBundle.CX1_Green;
			int m = (int)ColorBundle.QX1_Amber;

			bool CX1AssayType = (w.AssayType[n] != Well.Type_NotUsed);
			bool QX1AssayType = (w.AssayType[m] != Well.Type_NotUsed);
			if (CX1AssayType || QX1AssayType)
			{
				// Well was analyzed
				if (AnalyzeList == null)
				{
					AnalyzeList = new ArrayList();
				}
				AnalyzeList.Add(w);
			}
			
			SPDTree[WellNumber].Init(SPMode.SPMode_LIVE_DATA, w, SetupList, (uint)NbChannels, PeakDataSet[WellNumber], EventGatingFlagsSet[WellNumber], EventClusterCallsSet[WellNumber]);
		}
	}
}
