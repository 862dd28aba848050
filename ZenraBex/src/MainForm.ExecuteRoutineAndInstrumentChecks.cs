/*
 * Prepares the instrument for a routine run, runs the routine file through the run engine, and
 * answers instrument status questions for the rest of the form. ExecuteRoutine checks fluids and
 * the plate door (or asks the user), locks the door, resolves the routine path, rebuilds the run
 * routine when the config file changes, then loads, starts and waits for it before unlocking and
 * cleaning up. The status helpers share betaBox2InstrumentStatus: they re-read it themselves only
 * when backgroundWorker1 is null, and otherwise use values kept fresh by backgroundWorker1_DoWork.
 * ValidateInstrumentPersistentSettings normalizes stored settings and builds the colour
 * compensation matrices, and a start-run wait dialog is opened and closed through the shared
 * _closeStartRunWaitDialog flag.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using WelnoRel;

using Microsoft.Win32;

using QLShared;

using DravaRel;

using ZenraBex.AmbientContext;


namespace ZenraBex
{
    /// <summary>
    /// Main GUI for the ZenraBex application
    /// </summary>
    public partial class MainForm : Form, AmbientContext.IAmbientContext
    {
        /// <summary>
        /// Returns true only when the routine loads, starts and its wait dialog finishes. Every
        /// cancel or failure path returns false and leaves the run light off, and once the door may
        /// be locked those paths also unlock it. With clearFirmwareErrorStacks the firmware stacks
        /// are cleared twice: before the checks and again after the run routine is rebuilt.
        /// </summary>
        private bool ExecuteRoutine(string RoutineName, bool clearFirmwareErrorStacks = true, bool checkInstrumentStatus = true)
        {
            // Resets the well count to one for this routine run.
            _numberOfWellsToRun = 1;

            // Clears any run state left from an earlier run before the pre-run checks begin.
            TurnOffRunLED();

            // The firmware, fluid and door steps below need a controller; without one the method
            // goes straight to routine resolution and never locks the door.
            if (gener8BetaBox2Control != null)
            {
                if (clearFirmwareErrorStacks)
                {
                    gener8BetaBox2Control.ClearFirmwareErrorStacks((ManagedLoggerObject)RunRoutine.Logger);
                }

                if (checkInstrumentStatus)
                {
                    // With a live status object the sensors are read automatically; without one
                    // the user is asked to confirm the fluid levels and the door by hand.
                    if (betaBox2InstrumentStatus != null)
                    {
                        // AnyFluidLevelSensorErrors only reports errors on fluidics hardware below
                        // version 3, so newer hardware passes this step. A true result from the
                        // error dialog ends the run here.
                        if (AnyFluidLevelSensorErrors())
                        {
                            if (ShowInstrumentErrorDialog("Error -318")) { return false; }
                        }

                        QSAbortRun = false;


                        CheckInstrumentStatus();

                        if (QSAbortRun) return false;
                    }
                    else
                    {
                        // OK moves on to the door check; Cancel ends the run before anything is
                        // locked.
                        DialogResult ShowMsgBoxRslt = ShowMessageBox("Please check fluid levels NOW and then press OK", "ZenraBex Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        if (ShowMsgBoxRslt == DialogResult.Cancel) return false;

                        // Seeding the result with Retry makes the loop run at least once, so the
                        // door is checked before the first prompt is shown.
                        ShowMsgBoxRslt = System.Windows.Forms.DialogResult.Retry;
                        while (ShowMsgBoxRslt == System.Windows.Forms.DialogResult.Retry)
                        {
                            if (IsDoorClosed()) break;
                            ShowMsgBoxRslt = ShowMessageBox("Close plate access door and retry.", "Close Plate Access Door", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            if (ShowMsgBoxRslt == DialogResult.Cancel) return false;
                        }
                    }

                    // The door is locked only after every check has passed, so a cancelled check
                    // never leaves it locked.
                    if (!LockDoor())
                    {
                        // The status is started so the aborted state can be set. TurnOffRunLED
                        // then resets it to not-started once the user has dismissed the message.
                        StartInstrumentStatus(true);
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        ShowMessageBox("Unable to lock plate access door.", ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        TurnOffRunLED();
                        return false;
                    }
                }
            }

            // update standard routines...
            var routineFolder = Path.GetDirectoryName(RoutineName);
            // With standard routines, the system version is refreshed from the controller first.
            // The logger is passed as null when no run routine exists yet.
            if (RoutinesManager.RunWithStandardRoutines)
            {
                instrumentSystemVersionSpecifics.UpdateSystemVersion(
                    gener8BetaBox2Control,
                    (ManagedLoggerObject)(RunRoutine == null ? null : RunRoutine.Logger));
            }
            // A new routines manager is built for every run from the default standard-routines
            // folder.
            _routinesManager = new RoutinesManager(RoutinesManager.DefaultStandardRoutinesSysRevFolder, false);
            // An empty folder, or one matching the current routines folder ignoring case, becomes
            // CurrentRoutinesFolder. For example, "Prime.xml" has an empty folder, so it resolves
            // to CurrentRoutinesFolder joined with "Prime.xml".
            if (routineFolder.Length == 0 ||
                (string.Compare(routineFolder, RoutinesManager.CurrentRoutinesFolder, true) == 0))
            {
                routineFolder = RoutinesManager.CurrentRoutinesFolder;
            }




            // check
            string fileName = Path.GetFileName(RoutineName);
            // Only the file name of RoutineName is kept and joined to the resolved folder. Any
            // other folder the caller gave is used exactly as given.
            string routinePath = Path.Combine(routineFolder, fileName);
            // A missing file ends the run before any run routine is built. The door is unlocked
            // first because it may have been locked above.
            if (!File.Exists(routinePath))
            {
                UnlockDoor();
                ShowMessageBox(string.Format("Invalid Routine File Name.\nRoutine File Name: \"{0}\"", routinePath),
                    ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                TurnOffRunLED();
                return false;
            }

            
            // dispose run routine if configuration file has changed
            if (RunRoutine != null && RunRoutine.ConfigFileName != RoutinesManager.GetDravaRelConfigFile())
            {
                // A run routine bound to an old config file is dropped, so that InitRunRoutine
                // builds one against the file RoutinesManager now reports.
                DisposeRunRoutine();
            }

            // create new run routine
            if (!InitRunRoutine(true, true, false, RoutinesManager.GetDravaRelConfigFile(), Heartbeat))
            {
                // If the run routine cannot be built, the door and run light are reset. Cleanup is
                // not called on this path, unlike the load and start failures below.
                UnlockDoor();
                TurnOffRunLED();
                return false;
            }

            // Repeated with the new run routine's logger, so the run begins with empty firmware
            // error stacks.
            if (clearFirmwareErrorStacks && gener8BetaBox2Control != null)
            {
                gener8BetaBox2Control.ClearFirmwareErrorStacks((ManagedLoggerObject)RunRoutine.Logger);
            }
            // execute routine
            TheQLabSoftwareUI = new ManagedSoftwareUserInterface();
            // Each run gets a fresh user-interface object attached to the engine before the
            // routine is loaded.
            RunRoutine.Engine.SetCurrentUserInterface(TheQLabSoftwareUI);

            // The run is marked in process before loading, so the status shows a run while the
            // load happens.
            StartInstrumentStatus(true);
            SetInstrumentRunState(InstrumentStatus.RunStates.RunInProcess);
            int returnStatus = RunRoutine.LoadRoutine(routinePath);
            // If the load fails, the run is marked aborted and the door is unlocked before the
            // user is told.
            if (returnStatus != (int)RunRoutine.StatusCodes.Success)
            {
                SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                UnlockDoor();
                // Engine and in-use exceptions also name the routine file that failed; every other
                // status shows only its status text.
                if ((returnStatus == (int)RunRoutine.StatusCodes.EngineException) ||
                    (returnStatus == (int)RunRoutine.StatusCodes.InUseException))
                {
                    ShowMessageBox(string.Format("{0}\nRoutine File Name: \"{1}\"",
                        RunRoutine.StatusString(returnStatus), RunRoutine.RoutineFileName),
                        ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    ShowMessageBox(RunRoutine.StatusString(returnStatus), ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                }
                TurnOffRunLED();
                // Cleanup runs on load and start failures as well as after a finished run.
                Cleanup();
                return false;
            }

            // start main routine
            returnStatus = RunRoutine.Start();
            // If the start fails, the status is restarted and marked aborted, just as when the
            // door lock fails, before the door is unlocked and the message shown.
            if (returnStatus != (int)RunRoutine.StatusCodes.Success)
            {
                StartInstrumentStatus(true);
                SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                UnlockDoor();
                ShowMessageBox(RunRoutine.StatusString(returnStatus), ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                TurnOffRunLED();
                Cleanup();
                return false;
            }

            // create thread for checking user input
            Thread queryRoutineForUserInput = new Thread(new ThreadStart(this.CheckUserInput));
            // The invariant culture keeps number and date formatting on this thread independent of
            // the user's regional settings.
            queryRoutineForUserInput.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            // Windows Forms dialogs need a single-threaded apartment, so the CheckUserInput thread
            // is made STA before it starts.
            queryRoutineForUserInput.SetApartmentState(ApartmentState.STA);
            queryRoutineForUserInput.Start();

            // wait till completion
            WaitDialog waitDialog1 = new WaitDialog();
            // The dialog runs WaitForEngineIdle as its operation. The code below treats the dialog
            // being disposed as the end of the run.
            waitDialog1.AddAsyncOp(new AsyncBaseDialog.AsyncProcessDelegate(WaitForEngineIdle));
            string action = "Executing \"" + Path.GetFileNameWithoutExtension(RoutineName) + "\"";
            waitDialog1.Title = action + ".  Please Wait...";
            waitDialog1.Label = action + "\nPlease Wait...";

            // When IsRunning is set the dialog is shown modally. Otherwise it is shown modeless
            // with the main form disabled, and polled every 500 ms until it is disposed, then the
            // form is re-enabled.
            if (IsRunning)
            {
                waitDialog1.ShowDialog(this);
            }
            else
            {
                DisableMainForm();
                waitDialog1.Show(this);
                while (!waitDialog1.IsDisposed)
                {
                    GuiHelper.Wait(500);
                }
                EnableMainForm();
            }

            // unlock the door
            UnlockDoor();

            // clean up..
            TurnOffRunLED();
            // The success path ends with the same unlock, run-light and Cleanup steps as the
            // failure paths.
            Cleanup();

            return true;
        }

        /// <summary>
        /// Clears the Run Status Light
        /// </summary>
        private void TurnOffRunLED()
        {
            // The status is stopped before the state is reset to not-started.
            StartInstrumentStatus(false);
            SetInstrumentRunState(InstrumentStatus.RunStates.RunNotStarted);
        }

        /// <summary>
        /// Invokes a message box on the main form thread.
        /// </summary>
        /// <param name="text">Message text</param>
        /// <param name="caption">Message caption</param>
        /// <param name="buttons">Message buttons</param>
        /// <param name="icon">Message icon</param>
        /// <returns>Message result button</returns>
        public DialogResult ShowMessageBox(string text, string caption = "",
            MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // Invoke runs the delegate on the UI thread and returns only after the box closes, so
            // this can be called from any thread. The captured dlgResult holds the button pressed.
            DialogResult dlgResult = DialogResult.None;
            Invoke(new Action(() => dlgResult = MessageBox.Show(this, text, caption, buttons, icon, defaultButton)));
            return dlgResult;
        }


        /// <summary>
        /// Polls the instrument status until the background thread is aborted.
        /// </summary>
        /// <param name="obj">The instrument status object.</param>
        private void backgroundWorker1_DoWork(object obj)
        {
            // Anything that is not an InstrumentStatus makes the thread return at once without
            // polling.
            InstrumentStatus status = obj as InstrumentStatus;
            if (status != null)
            {
                while (!AbortBackgroundWorkerThread)
                {
                    status.GetInstrumentStatus();
                    // The abort flag is checked again after each poll, so a stop request does not
                    // wait through the 500 ms sleep.
                    if (AbortBackgroundWorkerThread) break;
                    Thread.Sleep(500);
                }
            }
        }

        #region Update Instrument Parameters

        /// <summary>
        /// Checks instruments door state.
        /// </summary>
        /// <returns>True if the door is closed.</returns>
        public bool IsDoorClosed()
        {
            if (betaBox2InstrumentStatus != null)
            {
                // Without a background poller the status is re-read here; with one, the most
                // recent polled value is used. The other status helpers below follow the same
                // rule.
                if (backgroundWorker1 == null)
                {
                    betaBox2InstrumentStatus.GetInstrumentStatus();
                }
                // The door counts as closed only when the closed bit is set; other bits in
                // DoorState are ignored.
                return (betaBox2InstrumentStatus.DoorState & (byte)DravaRel.ManagedStatusFormatDefinitions.DoorStatusDef.DOOR_DOOR_CLS) ==
                    (byte)DravaRel.ManagedStatusFormatDefinitions.DoorStatusDef.DOOR_DOOR_CLS;
            }
            else
            {
                // Without a status object the door is reported as not closed.
                return false;
            }
        }
        public bool LockDoor()
        {
            if (gener8BetaBox2Control != null)
            {
                // A zero return from the controller means the lock succeeded. Any other value, or
                // no controller, returns false.
                if (gener8BetaBox2Control.Door_DoorLock((ManagedLoggerObject)RunRoutine.Logger) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        public bool UnlockDoor()
        {
            if (gener8BetaBox2Control != null)
            {
                // A zero return means the unlock succeeded. Without a controller nothing is sent
                // and false is returned.
                if (gener8BetaBox2Control.Door_DoorUnlock((ManagedLoggerObject)RunRoutine.Logger) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks instruments bottle access door state.
        /// </summary>
        /// <returns>True if the bottle access door is closed.</returns>
        public bool IsBottleDoorClosed()
        {
            if (betaBox2InstrumentStatus != null)
            {
                if (backgroundWorker1 == null)
                {
                    betaBox2InstrumentStatus.GetInstrumentStatus();
                }
                // Closed unless the open bit is set, so any DoorState value without that bit
                // counts as closed. With no status object the result is false.
                return !((betaBox2InstrumentStatus.BottleDoor & (byte)ManagedStatusFormatDefinitions.BottleDoorStatusDef.BOTTLE_DOOR_OPEN) == (byte)ManagedStatusFormatDefinitions.BottleDoorStatusDef.BOTTLE_DOOR_OPEN);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks instruments fluid levels have stabilized.
        /// </summary>
        /// <returns>True if the fluid levels have stabilized.</returns>
        public bool AreFluidLevelsStable()
        {
            if (betaBox2InstrumentStatus != null)
            {
                // Polls for up to 6000 ms. The first unstable reading turns on the wait cursor,
                // and every exit turns it off again. DoEvents keeps the UI responsive when this
                // runs on the UI thread.
                bool DoneOnetime = false;
                DateTime Timeout = DateTime.Now.AddMilliseconds(6000);
                do
                {
                    if (backgroundWorker1 == null)
                    {
                        betaBox2InstrumentStatus.GetInstrumentStatus();
                    }
                    if (betaBox2InstrumentStatus.AreFluidLevelsStable)
                    {
                        if (DoneOnetime)
                        {
                            // The cursor is reset only if it was set, that is, when at least one
                            // earlier reading was unstable.
                            Application.UseWaitCursor = false;
                        }
                        return true;
                    }
                    if (!DoneOnetime)
                    {
                        Application.UseWaitCursor = true;
                        DoneOnetime = true;
                    }

                    Application.DoEvents();
                    Thread.Yield();
                } while (DateTime.Now < Timeout);

                Application.UseWaitCursor = false;
                // After the timeout one last reading decides the result, so levels that settle
                // right at the deadline still pass.
                if (backgroundWorker1 == null)
                {
                    betaBox2InstrumentStatus.GetInstrumentStatus();
                }
                return betaBox2InstrumentStatus.AreFluidLevelsStable;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the instrument plate holder id.
        /// </summary>
        /// <returns>The instrument plate holder id.</returns>
        public byte InstrumentPlateHolderId
        {
            get
            {
                if (betaBox2InstrumentStatus != null)
                {
                    if (backgroundWorker1 == null)
                    {
                        betaBox2InstrumentStatus.GetInstrumentStatus();
                    }
                    return betaBox2InstrumentStatus.PlateHolderID;
                }
                else
                {
                    // Without a status object the Table_EU holder value is returned as the
                    // default.
                    return (byte)ManagedStatusFormatDefinitions.PlateHolderType.Table_EU;
                }
            }
        }

        /// <summary>
        /// Sets the run state value.
        /// </summary>
        /// <param name="RunState">The run state.</param>
        public void SetInstrumentRunState(InstrumentStatus.RunStates RunState)
        {
            if (betaBox2InstrumentStatus != null)
            {
                // The new run state is stored before the refresh, so a synchronous refresh already
                // sees it. With a background worker the next poll picks it up.
                betaBox2InstrumentStatus.RunState = RunState;
                if (backgroundWorker1 == null)
                {
                    betaBox2InstrumentStatus.GetInstrumentStatus();
                }
            }
        }

        /// <summary>
        /// Checks to see if the instrument's carrier fluid is critical.
        /// </summary>
        /// <returns>True if the instrument's carrier fluid is critical.</returns>
        public bool IsCarrierFluidLevelCritical()
        {
            if (betaBox2InstrumentStatus != null)
            {
                if (backgroundWorker1 == null)
                {
                    betaBox2InstrumentStatus.GetInstrumentStatus();
                }
                // Carrier fluid is critical when it falls below its threshold. Waste, below, is
                // critical when it rises above its own, because one tank empties and the other
                // fills.
                return betaBox2InstrumentStatus.CarrierLevel < instrumentSystemVersionSpecifics.CarrierLevelCriticalThreshold;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks to see if the instrument's waste fluid is critical.
        /// </summary>
        /// <returns>True if the instrument's waste fluid is critical.</returns>
        public bool IsWasteFluidLevelCritical()
        {
            if (betaBox2InstrumentStatus != null)
            {
                if (backgroundWorker1 == null)
                {
                    betaBox2InstrumentStatus.GetInstrumentStatus();
                }
                return betaBox2InstrumentStatus.WasteLevel > instrumentSystemVersionSpecifics.WasteLevelCriticalThreshold;
            }
            else
            {
                return false;
            }
        }

        public bool AnyFluidLevelSensorErrors()
        {
            if (betaBox2InstrumentStatus != null)
            {
                if (backgroundWorker1 == null)
                {
                    betaBox2InstrumentStatus.GetInstrumentStatus();
                }
                // Errors are reported only on fluidics hardware below version 3. A level equal to
                // a limit is not an error. For example, with made-up limits of 10 and 90, a
                // carrier level of 95 or a waste level of 5 counts as an error.
                return (instrumentSystemVersionSpecifics.FluidicsHardwareVersion < 3) && (
                    (betaBox2InstrumentStatus.CarrierLevel < instrumentSystemVersionSpecifics.CarrielLevelErrorMinThresholdValue) ||
                    (betaBox2InstrumentStatus.CarrierLevel > instrumentSystemVersionSpecifics.CarrielLevelErrorMaxThresholdValue) ||
                    (betaBox2InstrumentStatus.WasteLevel < instrumentSystemVersionSpecifics.WasteLevelErrorMinThresholdValue) ||
                    (betaBox2InstrumentStatus.WasteLevel > instrumentSystemVersionSpecifics.WasteLevelErrorMaxThresholdValue));
            }
            else
            {
                // Without a status object, every call reports a sensor error.
                return true;
            }
        }

        /// <summary>
        /// Checks run in a fixed order: bottle door, then fluid stability, then carrier level, then
        /// waste level. Prompts are shown on the UI thread through Invoke, so this can run on a
        /// worker thread. Only Yes in a prompt retries; any other answer aborts with its own
        /// status. Without a controller the result is OK with no checks.
        /// </summary>
        private FluidStatus CheckFluidStatus()
        {
            if (gener8BetaBox2Control != null)
            {
                DialogResult dialogResult = DialogResult.None;

                bool OneTime = false;
                do
                {
                    // The prompt repeats until the bottle door reads closed or the user gives any
                    // answer other than Yes.
                    while (!IsBottleDoorClosed())
                    {
                        Action showMsgBoxAction = new Action(delegate
                        {
                            QSMessageBoxAbortRetry MsgBoxAbortRetry = new QSMessageBoxAbortRetry(this);
                            dialogResult = MsgBoxAbortRetry.ShowThis(this, "Please fix the following instrument issue, or abort the run:\n\nClose bottle access door.", "Instrument Not Ready", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        });
                        Invoke(showMsgBoxAction);
                        if (DialogResult.Yes != dialogResult)
                        {
                            return FluidStatus.BottleAccessDoorAbort;
                        }
                    }
                    // If the levels are unstable and the user retries, OneTime stays false and the
                    // outer loop checks the bottle door again before checking stability.
                    if (!AreFluidLevelsStable())
                    {
                        Action showMsgBoxAction = new Action(delegate
                        {
                            QSMessageBoxAbortRetry MsgBoxAbortRetry = new QSMessageBoxAbortRetry(this);
                            dialogResult = MsgBoxAbortRetry.ShowThis(this, "Fluid levels have not settled.\n\nSelect \"Retry\" to recheck fluid levels.\nSelect \"Abort\" to abort the run.", "Instrument Not Ready", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        });
                        Invoke(showMsgBoxAction);
                        if (DialogResult.Yes != dialogResult)
                        {
                            return FluidStatus.FluidLevelsStabilityAbort;
                        }
                    }
                    else
                    {
                        // Stable levels end the loop after this pass, whether or not the critical
                        // checks below return early.
                        OneTime = true;
                        if (IsCarrierFluidLevelCritical())
                        {
                            return FluidStatus.CarrierLevelCritical;
                        }
                        else if (IsWasteFluidLevelCritical())
                        {
                            return FluidStatus.WasteLevelCritical;
                        }
                    }
                } while (!OneTime);
            }

            return FluidStatus.OK;
        }

        #endregion Update Instrument Parameters

        /// <summary>
        /// Executing user routine indicator
        /// </summary>
        /// <param name="IsExecutingUserRoutine">true if executing user routine.</param>
        public void ExecutingUserRoutine(bool IsExecutingUserRoutine)
        {
            // The flag is stored before the refresh, following the same synchronous-refresh rule
            // as SetInstrumentRunState.
            if (betaBox2InstrumentStatus != null)
            {
                betaBox2InstrumentStatus.IsExecutingUserRoutine = IsExecutingUserRoutine;
                if (backgroundWorker1 == null)
                {
                    betaBox2InstrumentStatus.GetInstrumentStatus();
                }
            }
        }

        /// <summary>
        /// Normalizes the settings object in place, then copies it into the form's instrument
        /// fields. Null strings become empty. A droplet volume outside 0.05 to 2.0 becomes 0.85;
        /// for example 2.5 is replaced, while 0.05 and 2.0 are kept.
        /// </summary>
        public void ValidateInstrumentPersistentSettings(ManagedQLBetaBox2InstrumentSettings QLBetaBox2InstrumentSettings, string selectedDyeSetName, bool CopyInstrumentDropletVolumeText = true)
        {
            if (QLBetaBox2InstrumentSettings.EquipmentMake == null) { QLBetaBox2InstrumentSettings.EquipmentMake = string.Empty; }
            if (QLBetaBox2InstrumentSettings.EquipmentModel == null) { QLBetaBox2InstrumentSettings.EquipmentModel = string.Empty; }
            if (QLBetaBox2InstrumentSettings.EquipmentSerial == null) { QLBetaBox2InstrumentSettings.EquipmentSerial = string.Empty; }
            if ((QLBetaBox2InstrumentSettings.EquipmentDropletVolume < 0.05f) || (QLBetaBox2InstrumentSettings.EquipmentDropletVolume > 2.0f))
            {
                QLBetaBox2InstrumentSettings.EquipmentDropletVolume = 0.85f;
            }
            // Mask bits that belong to no known dye set are cleared before the matrix checks.
            QLBetaBox2InstrumentSettings.CompensationMatrixMask = (ushort)(QLBetaBox2InstrumentSettings.CompensationMatrixMask &
                DyeSet.GetMask(DyeSet.DyeSets));
            int matrixSize;
            // Each of the three dye-set blocks keeps its mask bit only if its matrix exists and
            // has a non-zero value among its first four entries. Short arrays are padded with
            // zeros to length 4. For example, [0, 0.1] becomes [0, 0.1, 0, 0] and is kept, while
            // [0, 0, 0, 0] is set to null and its bit cleared.
            if ((QLBetaBox2InstrumentSettings.CompensationMatrixMask & DyeSet.FamVic.Mask) != 0)
            {
                if (QLBetaBox2InstrumentSettings.CompensationMatrix0001 != null)
                {
                    if (QLBetaBox2InstrumentSettings.CompensationMatrix0001.Length < 4)
                    {
                        Array.Resize(ref QLBetaBox2InstrumentSettings.CompensationMatrix0001, 4);
                    }
                    for (matrixSize = 0; matrixSize < 4; matrixSize++)
                    {
                        if (QLBetaBox2InstrumentSettings.CompensationMatrix0001[matrixSize] != 0.0f) { break; }
                    }
                    // The scan reaches 4 only when none of the four entries was non-zero.
                    if (matrixSize == 4)
                    {
                        QLBetaBox2InstrumentSettings.CompensationMatrix0001 = null;
                        QLBetaBox2InstrumentSettings.CompensationMatrixMask = (ushort)(QLBetaBox2InstrumentSettings.CompensationMatrixMask & ~DyeSet.FamVic.Mask);
                    }
                }
                else
                {
                    QLBetaBox2InstrumentSettings.CompensationMatrixMask = (ushort)(QLBetaBox2InstrumentSettings.CompensationMatrixMask & ~DyeSet.FamVic.Mask);
                }
            }
            if ((QLBetaBox2InstrumentSettings.CompensationMatrixMask & DyeSet.FamHex.Mask) != 0)
            {
                if (QLBetaBox2InstrumentSettings.CompensationMatrix0002 != null)
                {
                    if (QLBetaBox2InstrumentSettings.CompensationMatrix0002.Length < 4)
                    {
                        Array.Resize(ref QLBetaBox2InstrumentSettings.CompensationMatrix0002, 4);
                    }
                    for (matrixSize = 0; matrixSize < 4; matrixSize++)
                    {
                        if (QLBetaBox2InstrumentSettings.CompensationMatrix0002[matrixSize] != 0.0f) { break; }
                    }
                    if (matrixSize == 4)
                    {
                        QLBetaBox2InstrumentSettings.CompensationMatrix0002 = null;
                        QLBetaBox2InstrumentSettings.CompensationMatrixMask = (ushort)(QLBetaBox2InstrumentSettings.CompensationMatrixMask & ~DyeSet.FamHex.Mask);
                    }
                }
                else
                {
                    QLBetaBox2InstrumentSettings.CompensationMatrixMask = (ushort)(QLBetaBox2InstrumentSettings.CompensationMatrixMask & ~DyeSet.FamHex.Mask);
                }
            }
            if ((QLBetaBox2InstrumentSettings.CompensationMatrixMask & DyeSet.Eva.Mask) != 0)
            {
                if (QLBetaBox2InstrumentSettings.CompensationMatrix0004 != null)
                {
                    if (QLBetaBox2InstrumentSettings.CompensationMatrix0004.Length < 4)
                    {
                        Array.Resize(ref QLBetaBox2InstrumentSettings.CompensationMatrix0004, 4);
                    }
                    for (matrixSize = 0; matrixSize < 4; matrixSize++)
                    {
                        if (QLBetaBox2InstrumentSettings.CompensationMatrix0004[matrixSize] != 0.0f) { break; }
                    }
                    if (matrixSize == 4)
                    {
                        QLBetaBox2InstrumentSettings.CompensationMatrix0004 = null;
                        QLBetaBox2InstrumentSettings.CompensationMatrixMask = (ushort)(QLBetaBox2InstrumentSettings.CompensationMatrixMask & ~DyeSet.Eva.Mask);
                    }
                }
                else
                {
                    QLBetaBox2InstrumentSettings.CompensationMatrixMask = (ushort)(QLBetaBox2InstrumentSettings.CompensationMatrixMask & ~DyeSet.Eva.Mask);
                }
            }
            // Both dictionaries are rebuilt from scratch from the normalized mask, so dye sets
            // dropped above do not stay in them.
            instrumentFirstColorCompensationMatrices.Clear();
            instrumentSecondColorCompensationMatrices.Clear();
            instrumentColorCompensationMatrixMask = QLBetaBox2InstrumentSettings.CompensationMatrixMask;

            int dyeSetCount = DyeSet.DyeSets.Count;
            // For each dye set whose bit is set, two matrices are built from the same array, one
            // with the flag false and one with it true. They are stored by dye-set name. Masks
            // other than the three handled cases add nothing.
            for (int index = 0; index < dyeSetCount; index++)
            {
                if ((instrumentColorCompensationMatrixMask & DyeSet.DyeSets[index].Mask) != 0)
                {
                    switch (DyeSet.DyeSets[index].Mask)
                    {
                        case DyeSet.FamVicMask:
                            {
                                ColorCompensationMatrix firstMatrix = new ColorCompensationMatrix(DyeSet.FamVic,
                                    QLBetaBox2InstrumentSettings.CompensationMatrix0001, false);
                                instrumentFirstColorCompensationMatrices.Add(DyeSet.DyeSets[index].Name, firstMatrix);
                                ColorCompensationMatrix secondMatrix = new ColorCompensationMatrix(DyeSet.FamVic,
                                    QLBetaBox2InstrumentSettings.CompensationMatrix0001, true);
                                instrumentSecondColorCompensationMatrices.Add(DyeSet.DyeSets[index].Name, secondMatrix);
                                break;
                            }
                        case DyeSet.FamHexMask:
                            {
                                ColorCompensationMatrix firstMatrix = new ColorCompensationMatrix(DyeSet.FamHex,
                                    QLBetaBox2InstrumentSettings.CompensationMatrix0002, false);
                                instrumentFirstColorCompensationMatrices.Add(DyeSet.DyeSets[index].Name, firstMatrix);
                                ColorCompensationMatrix secondMatrix = new ColorCompensationMatrix(DyeSet.FamHex,
                                    QLBetaBox2InstrumentSettings.CompensationMatrix0002, true);
                                instrumentSecondColorCompensationMatrices.Add(DyeSet.DyeSets[index].Name, secondMatrix);
                                break;
                            }
                        case DyeSet.EvaMask:
                            {
                                ColorCompensationMatrix firstMatrix = new ColorCompensationMatrix(DyeSet.Eva,
                                    QLBetaBox2InstrumentSettings.CompensationMatrix0004, false);
                                instrumentFirstColorCompensationMatrices.Add(DyeSet.DyeSets[index].Name, firstMatrix);
                                ColorCompensationMatrix secondMatrix = new ColorCompensationMatrix(DyeSet.Eva,
                                    QLBetaBox2InstrumentSettings.CompensationMatrix0004, true);
                                instrumentSecondColorCompensationMatrices.Add(DyeSet.DyeSets[index].Name, secondMatrix);
                                break;
                            }
                    }
                }
            }

            ColorCompensationMatrix SelectedFirstColorCompensationMatrix;
            // The selected dye set's first matrix is copied into a new instance. An unknown or
            // dropped name falls back to the identity matrix with a null dye set.
            if (instrumentFirstColorCompensationMatrices.TryGetValue(
                selectedDyeSetName, out SelectedFirstColorCompensationMatrix))
            {
                instrumentColorCompensationMatrix = new ColorCompensationMatrix(
                    SelectedFirstColorCompensationMatrix.DyeSet, SelectedFirstColorCompensationMatrix.Matrix, false);
            }
            else
            {
                instrumentColorCompensationMatrix = new ColorCompensationMatrix(
                    (DyeSet)null, ColorCompensationMatrix.IdentityMatrix, false);
            }

            // The instrument fields are copied only after the settings have been normalized, so
            // the form never holds null strings or an out-of-range droplet volume.
            instrumentMake = QLBetaBox2InstrumentSettings.EquipmentMake;
            instrumentModel = QLBetaBox2InstrumentSettings.EquipmentModel;
            instrumentSerialNumber = QLBetaBox2InstrumentSettings.EquipmentSerial;
            instrumentDropletVolume = QLBetaBox2InstrumentSettings.EquipmentDropletVolume;
            instrumentServiceDateTime = QLBetaBox2InstrumentSettings.ServiceDateTime;
            instrumentWellTotal = QLBetaBox2InstrumentSettings.WellTotal;
            instrumentWellLastServiceTotal = QLBetaBox2InstrumentSettings.WellLastServiceTotal;
            instrumentPlateTotal = QLBetaBox2InstrumentSettings.PlateTotal;
            instrumentPlateLastServiceTotal = QLBetaBox2InstrumentSettings.PlateLastServiceTotal;
            instrumentPrimeTotal = QLBetaBox2InstrumentSettings.PrimeTotal;
            instrumentPrimeLastServiceTotal = QLBetaBox2InstrumentSettings.PrimeLastServiceTotal;
            instrumentClogTotal = QLBetaBox2InstrumentSettings.ClogTotal;
            instrumentClogLastServiceTotal = QLBetaBox2InstrumentSettings.ClogLastServiceTotal;
        }

        /// <summary>
        /// Skipped during colour calibration, and any exception is swallowed. If a close has been
        /// requested, this waits for the previous dialog to be disposed before opening a new one.
        /// If no close was requested and a dialog still exists, it returns so that only one is open
        /// at a time.
        /// </summary>
        public void ShowStartRunWaitDialog()
        {
            if (!IsColorCalibration)
            {
                try
                {
                    if (_closeStartRunWaitDialog)
                    {
                        WaitDialog PreviousWaitDialog = _startRunWaitDialog;
                        while ((PreviousWaitDialog != null) && !PreviousWaitDialog.IsDisposed)
                        {
                            Application.DoEvents();
                            Thread.Yield();
                        }
                    }
                    else if (_startRunWaitDialog != null)
                    {
                        return;
                    }

                    // Cleared before the new dialog starts, otherwise its
                    // WaitToCloseStartRunWaitDialog operation would end at once.
                    _closeStartRunWaitDialog = false;

                    // create the wait dialog
                    _startRunWaitDialog = new WaitDialog();

                    if (_startRunWaitDialog != null)
                    {
                        _startRunWaitDialog.AddAsyncOp(new AsyncBaseDialog.AsyncProcessDelegate(WaitToCloseStartRunWaitDialog));

                        _startRunWaitDialog.Title = "ZenraBex Preparing For Run";
                        _startRunWaitDialog.Label = "Checking System, Please Wait...";

                        Action showWaitDialogAction = new Action(delegate
                        {
                            _startRunWaitDialog.Show(this);
                            // Blocks inside the UI-thread call until the panel is visible, so the
                            // caller goes on only after the dialog is on screen.
                            while (!_startRunWaitDialog.IsPanelVisible)
                            {
                                Application.DoEvents();
                                Thread.Yield();
                            }
                        });
                        Invoke(showWaitDialogAction);
                    }
                }
                catch
                {
                }
            }
        }

        public void CloseStartRunWaitDialog()
        {
            // Setting the flag ends WaitToCloseStartRunWaitDialog. Messages are pumped while
            // waiting for the dispose, so the dialog can close even when this runs on the UI
            // thread; on the run thread it only waits.
            _closeStartRunWaitDialog = true;
            // With no open dialog there is nothing to wait for, and the flag alone is enough for
            // the next ShowStartRunWaitDialog.
            if (_startRunWaitDialog != null)
            {
                while (!_startRunWaitDialog.IsDisposed)
                {
                    if (!InvokeRequired) Application.DoEvents();
                    Thread.Yield();
                }
                // Clearing the reference lets the next ShowStartRunWaitDialog create a new dialog
                // instead of returning early.
                _startRunWaitDialog = null;
            }
        }

        /// <summary>
        /// Runs as the wait dialog's operation and polls the close flag about every 10 ms. The
        /// sleep keeps the poll from spinning.
        /// </summary>
        private void WaitToCloseStartRunWaitDialog()
        {
            while (!_closeStartRunWaitDialog)
            {
                Thread.Sleep(10);
                Thread.Yield();
            }
        }
    } // class MainForm
} // namespace
