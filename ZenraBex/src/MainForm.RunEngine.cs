/*
 * Runs one plate from setup to post-processing, blocking in Thread.Sleep polling loops and sending
 * UI work to the form through Invoke or BeginInvoke. RunEngine first prepares the routine engine,
 * the instrument communication log and the events and errors logs. It then checks the hardware
 * modules, the persistent instrument settings, the colour calibration and every well's supermix,
 * cartridge and chemistry configuration, and returns FAIL at the first problem it finds. After the
 * run options dialog and the door lock, it runs the pre-main routine once. For each well it starts
 * the main routine, waits for acquisition, processes and plots the data, and writes it through
 * ProcessedWriter. Once pre-main has run, every exit goes through RunPostMain with a hint that
 * records why the run ended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WelnoRel;
using Microsoft.Win32;
using QLShared;
using DravaRel;
using ZenraBex.AmbientContext;
using ZenraBex.Properties;
using ZenraBex.Utilities;
using ZedGraph;

namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {
        /// <summary>
        /// Returns FAIL for setup or validation failures and RETRY when the user asks to reconnect
        /// a control board that is not connected. Returns SUCCEED when an abort is requested before
        /// the run starts, and otherwise whatever RunPostMain returns.
        /// </summary>
        private RunEngineResponse RunEngine()
        {
            // Routine engine return codes
            const int RoutineEngineSuccess = 0;
            // Engine status that means a routine has reached the point where it expects the next
            // main-well call. Pre-main must end in this state, and each well's acquisition wait
            // also stops on it.
            const int RoutineEngineWaitingForMainWellCall = -2;

            // Current well. It is first set to the starting well for the initial display, then to
            // RunList[0] to pick the first chemistry configuration, and then to each list entry
            // inside the well loop.
            Well wellrun = null;

            // Row and column of wellrun. X is passed as the row and Y as the column to
            // TableLayoutPanel.GetControlFromPosition, which takes the column first.
            Point wellpos;

            // Number of channels processed for the current well
            int numberOfProcessedChannels = 0;

            // Buffer acquired trigger thresholds
            const int numberOfColorChannels = 2;
            // These two-entry arrays are indexed by channel 0 and 1. FinalLockAndProcessData fills
            // them for each well, UpdateRun plots them, and the well loop copies them into the
            // file structures; they are zeroed at the start of every well.
            float[] acquiredBufferTriggerSigmaMultipliers = new float[numberOfColorChannels];
            float[] acquiredBufferTriggerFixedOffsets = new float[numberOfColorChannels];
            float[] acquiredBufferTriggerMinAmplitudes = new float[numberOfColorChannels];

            // Width gate
            float[] maxWidthGates = new float[numberOfColorChannels];
            float[] minWidthGates = new float[numberOfColorChannels];
            float[] widthGateConfidences = new float[numberOfColorChannels];
            float[] widthGateSigmaMultipliers = new float[numberOfColorChannels];

            // Quality gate
            float[] minQualityGates = new float[numberOfColorChannels];
            float[] minQualityGateConfidences = new float[numberOfColorChannels];

            // Threshold
            float[] thresholds = new float[numberOfColorChannels];
            float[] thresholdConfidences = new float[numberOfColorChannels];

            // Per-channel concentration and its confidence bounds, copied into quantitationData
            // before each well is written.
            float[] concentrations = new float[numberOfColorChannels];
            float[] confidenceLowerBounds = new float[numberOfColorChannels];
            float[] confidenceUpperBounds = new float[numberOfColorChannels];

            // Further per-channel results filled in by the data processing
            float[] additionalResults1 = new float[numberOfColorChannels];
            float[] additionalResults2 = new float[numberOfColorChannels];

            // Holds one entry more than the number of colour channels; the per-well reset loop
            // clears all three entries.
            QLBFileBaselineInfo[] baselineInfo = new QLBFileBaselineInfo[numberOfColorChannels + 1];
            double startTemp = 0.0;
            double endTemp = 0.0;
            // Set once before the well loop when the compensation matrix stored at the selected
            // NVM position differs from the identity. It is written with every well and is not
            // cleared between wells.
            bool abnormalRun = false;
            uint unaccountedDrops = 0;
            uint totalDroplets = 0;
            uint dropletDetectionCount = 0;
            uint allEventsDropletCount = 0;
            int experimentType = 0;
            float hoursForPostAnalysis = 0f;
            float doublets = 0f;
            bool doubletCorrectionSuccessful = true;

            // Reset to the system-version default at every well before the well's experiment type
            // string can adjust it through a ref argument.
            float defaultSigmaWidthGating = (instrumentSystemVersionSpecifics.ABSWidthGatingSigmaMultiplier);
            QLBFileAdaptiveWidthGatingBin[][] adaptiveWidthGateFit = null;

            // This initial volume only reaches the initialising UpdateRun call; inside the well
            // loop it is replaced by the well's chemistry configuration.
            float dropletVolume = 0.85f;

            // Replaced for each well by the chemistry configuration's mask before any data is
            // processed; only the initialising UpdateRun sees this starting value.
            uint productionGatingMask = 0x8000000F;
            // Set per well to 1 when scale matrices other than the identity are handed to the
            // detector module, and to 0 otherwise; the value is plotted and written with the
            // well's data.
            uint skinlessCalibrationApplied = 0;

            // When an instrument control is present, GetPersistentSettings replaces this through
            // an out parameter. Otherwise it keeps the freshly constructed instance, and that
            // instance's compensation matrices are what the abnormal-run check compares.
            QLShared.ManagedQLBetaBox2InstrumentSettings instrumentPersistentSettings;
            string instrumentDyeSet;

            // BeginInvoke queues the colour change on the UI thread without waiting, so setup
            // continues at once.
            this.BeginInvoke(new Action(() =>
            {
                this.roundButtonRunStatus.BackColor = Color.FromArgb(100, 192, 255, 192);
                this.roundButtonRunStatus.ForeColor = Color.FromArgb(100, 192, 255, 192);
            }));

            Heartbeat();
            ExecutingUserRoutine(false);
            this.SetInstrumentRunState(InstrumentStatus.RunStates.RunNotStarted);

            // If we are running standard routines, override the systemRev settings,
            // with the settings for the override instrument.
            if (RoutinesManager.RunWithStandardRoutines)
            {
                // The null-conditional operator passes a null logger when no routine exists yet.
                var routineLogger = RunRoutine?.Logger;
                instrumentSystemVersionSpecifics.UpdateSystemVersion(this.gener8BetaBox2Control, routineLogger);
            }

            // A new RoutinesManager is built for every run, so the routines folder is resolved
            // again before the engine config file is taken from it.
            _routinesManager = new RoutinesManager(RoutinesManager.DefaultStandardRoutinesSysRevFolder, false);
            // A missing routines folder ends the run before any logs or engine objects exist, so
            // no Cleanup call is made on this path.
            if (!Directory.Exists(this.RoutinesManager.CurrentRoutinesFolder))
            {
                string msg = string.Format("Cannot find routines folder \"{0}\".\n\nRe-Install ZenraBex", this.RoutinesManager.CurrentRoutinesFolder);
                ShowMessageBox(msg, "Problem Running Plate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return RunEngineResponse.FAIL;
            }

            // If the routine is running then and we are resetting we need to clear the engine
            if (this.RunRoutine != null && this.RunRoutine.ConfigFileName != this.RoutinesManager.GetDravaRelConfigFile())
            {
                // A routine built from a different config file is released; one that already uses
                // the same config file is kept. InitRunRoutine is called in both cases.
                this.DisposeRunRoutine();
            }
            // After initialisation both RunRoutine and its Engine must exist, because everything
            // below reads them without further null checks.
            this.InitRunRoutine(true, true, true, this.RoutinesManager.GetDravaRelConfigFile(), new RunRoutine.HeartbeatDelegate(this.Heartbeat));
            if (this.RunRoutine == null || this.RunRoutine.Engine == null)
            {
                return RunEngineResponse.FAIL;
            }
            // A new user-interface object is attached to the engine for each run.
            TheQLabSoftwareUI = new ManagedSoftwareUserInterface();
            this.RunRoutine.Engine.SetCurrentUserInterface(TheQLabSoftwareUI);
            AppVersion = QSVersion.GetAppNameAndVersion();

            if (this.gener8BetaBox2Control != null)
            {
                // Header written at the top of the communication log; the newline plus leading
                // spaces indent its second line.
                string headerMessage = string.Format(
                    "Starting {0} Run \"{1}\"\n                        QL USB Communication DLL version {2}.", AppVersion, PlateNameInPlateRunFolder, WelnoRel.Constants.Version);

                // Create file for QL USB Communication DLL logging in plate run folder.
                if (string.IsNullOrEmpty(CommLogFileInPlateRunFolder))
                {
                    // A name that is already stored is reused. Otherwise a new one is built from
                    // the current local time in yyyy-MM-dd_HH-mm-ss form, followed by
                    // _QLCommDllLog.txt, inside the plate run folder.
                    CommLogFileInPlateRunFolder = Path.Combine(PlateRunFolder, String.Format("{0}_QLCommDllLog.txt", DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")));
                }
                this.gener8BetaBox2Control.CreateLogFile(CommLogFileInPlateRunFolder, headerMessage, this.RunRoutine.Logger);

                // Clear any previously stored firmware errors so the run starts fresh.
                this.gener8BetaBox2Control.ClearFirmwareErrorStacks(this.RunRoutine.Logger);
            }

            StartInstrumentStatus(false);

            // Create log files and start capturing log output status.
            LogEvents = new Log(3000);
            LogErrors = new Log(3000);

            // Set the Log Interval to 1 Second (at 1 second intervals, any queued data to be written is flushed)
            LogEvents.Interval = 1000;
            LogErrors.Interval = 1000;

            TheEngineLogger = this.RunRoutine.Engine.GetLogger();
            TheEngineLogger.ResetHistory();

            // Start events log.
            MyStringLog = new StringLogSource();
            // Both logs get the same start banner, plus a line naming special or override
            // routines. When both flags are set, only the special-routines line is written.
            MyStringLog.Log("** STARTING RUN " + AppVersion + " **");
            if (RoutinesManager.RunWithSpecialRoutines)
                MyStringLog.Log("** USING SPECIAL ROUTINES **");
            else if (RoutinesManager.RunWithOverrideRoutines)
                MyStringLog.Log("** USING OVERRIDE ROUTINES **");
            LogEvents.AddLogSource(MyStringLog);

            // Start errors log.
            MyStringErrorLog = new StringErrorLogParser(USBCommIdentifier.Beta);
            MyStringErrorLog.Log("** STARTING RUN " + AppVersion + " **");
            if (RoutinesManager.RunWithSpecialRoutines)
                MyStringErrorLog.Log("** USING SPECIAL ROUTINES **");
            else if (RoutinesManager.RunWithOverrideRoutines)
                MyStringErrorLog.Log("** USING OVERRIDE ROUTINES **");
            LogErrors.AddLogSource(MyStringErrorLog);

            // Add engine strings to the error log source.
            StringForLoggerObjectString = this.RunRoutine.Logger.GetStorageString();
            // Messages the routine logger has stored so far are copied into the error log; an
            // empty storage string adds nothing.
            if (StringForLoggerObjectString.Length > 0)
            {
                MyStringErrorLog.Log(StringForLoggerObjectString);
            }

            EngineLogSource = new ErrorLogParser(TheEngineLogger, USBCommIdentifier.Beta);
            LogErrors.AddLogSource(EngineLogSource);

            // Both log files sit in the plate run folder. The events log is named after the plate
            // with LogExtension, and the errors log takes an Error.log suffix.
            EventsFileLog = new FileLogDestination(Path.Combine(PlateRunFolder, PlateName + LogExtension), false);
            ErrorsFileLog = new FileLogDestination(Path.Combine(PlateRunFolder, PlateName + "Error.log"), false);

            LogEvents.AddLogDestination(EventsFileLog);
            LogErrors.AddLogDestination(ErrorsFileLog);

            if (QSLoggingForm1 != null)
            {
                // Invoke waits for the UI thread, so both text boxes are already empty before they
                // become log destinations, and no new output is wiped by the clearing.
                this.Invoke(new Action(() =>
                {
                    QSLoggingForm1.RichTextBoxEventLog().Text = string.Empty;
                    QSLoggingForm1.RichTextBoxErrorLog().Text = string.Empty;
                }));


                LogEvents.AddLogDestination(QSLoggingForm1.RichTextBoxEventLog());
                LogErrors.AddLogDestination(QSLoggingForm1.RichTextBoxErrorLog());
            }

            // Logging starts only after all sources and destinations are attached.
            LogEvents.Start();
            LogErrors.Start();
            
            this.ResetInstrumentErrorIfErrorDetected();

            // An abort requested during setup is not treated as a failure: the logs are cleaned up
            // and SUCCEED is returned.
            if (QSAbortRun)
            {
                Cleanup();
                return RunEngineResponse.SUCCEED;
            }

            // From here on, failures call Cleanup, because the logs and engine objects now exist.
            if (!this.RunRoutine.ConfigLoaded)
            {
                string msg = string.Format("Failed to load config file \"{0}\".\n\nRe-Install ZenraBex", this.RoutinesManager.GetDravaRelConfigFile());
                ShowMessageBox(msg, "Problem Running Plate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Cleanup();
                return RunEngineResponse.FAIL;
            }
            else
            {
                // Each hardware module is fetched by index and disposed after its status is read.
                // The first module with a non-zero status ends the method, so the modules after it
                // are not inspected.
                int nbHardwareModules = this.RunRoutine.Engine.GetNbHardwareModules();
                for (int i = 0; i < nbHardwareModules; i++)
                {
                    ManagedHardwareModule module = this.RunRoutine.Engine.GetHardwareModules(i);
                    if (module != null)
                    {
                        int status = module.GetStatus();
                        if (status != 0) // Not OK
                        {
                            string name = module.GetName();
                            string type = module.GetType();
                            module.Dispose();

                            Cleanup();

                            // A reconnect is offered only for the control-board type while a run
                            // response is awaited: OK returns RETRY, and Cancel returns FAIL. Any
                            // other failing module shows its name, type and status, then returns
                            // FAIL.
                            if (type == "Gener8 Beta Box2 Control Board" && waitingForRunResponse)
                            {
                                DialogResult dlgRes = DialogResult.Retry;
                                // The dialog runs on the UI thread through Invoke, so dlgRes holds
                                // the user's choice before it is tested below.
                                this.Invoke(new Action(() =>
                                {
                                    dlgRes = ShowMessageBox("You are not connected to an instrument\n\nOptions:\n(1) Try to reconnect to the instrument(OK); or\n(2) Return to beginning of run(CANCEL)?",
                                        "Instrument Not Connected", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }));

                                if (dlgRes == DialogResult.Yes || dlgRes == DialogResult.OK)
                                {
                                    return RunEngineResponse.RETRY;
                                }
                                else
                                {
                                    return RunEngineResponse.FAIL;
                                }
                            }
                            else
                            {
                                ShowMessageBox(string.Format("Hardware Module Name \"{0}\" and Type \"{1}\" returned a '{2}' status.\n{3}", name, type, status, ReturningToSetup), "Hardware Module Returned Error Status", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                return RunEngineResponse.FAIL;
                            }
                        }
                        else
                        {
                            module.Dispose();
                        }
                    }
                }

                if (QSAbortRun)
                {
                    Cleanup();
                    return RunEngineResponse.SUCCEED;
                }

                // Recorded as SUCCEED once every module has passed; the method's own return value
                // is still decided later.
                this.engineResponse = RunEngineResponse.SUCCEED;

                Heartbeat();

                instrumentPersistentSettings = new ManagedQLBetaBox2InstrumentSettings();

                if (this.gener8BetaBox2Control != null)
                {
                    // Check for errors
                    this.RunRoutine.Logger.ResetStorageString();
                    // The storage string is reset before this call, so a failure copies only this
                    // call's messages to the error log. A non-zero status ends the run only when
                    // ShowInstrumentErrorDialogIfErrorDetected returns true; otherwise setup
                    // carries on with whatever settings came back.
                    int status = this.gener8BetaBox2Control.GetPersistentSettings(out instrumentPersistentSettings, this.RunRoutine.Logger);
                    if (status != 0)
                    {
                        StringForLoggerObjectString = this.RunRoutine.Logger.GetStorageString();
                        if (StringForLoggerObjectString.Length > 0)
                        {
                            MyStringErrorLog.Log(StringForLoggerObjectString);
                        }

                        if (ShowInstrumentErrorDialogIfErrorDetected(false, true))
                        {
                            Cleanup();
                            return RunEngineResponse.FAIL;
                        }
                    }

                    this.CloseStartRunWaitDialog();
                    // This instrument-state check can end the run, and it is made only when an
                    // instrument control exists.
                    if (this.CheckInstrumentState(true) == RunEngineResponse.FAIL)
                    {
                        return RunEngineResponse.FAIL;
                    }
                }

                // The wait dialog is closed again outside the block, so it also closes when there
                // is no instrument control.
                this.CloseStartRunWaitDialog();
                
                // Both counts stay zero in the colour calibration path, which leaves the dye-set
                // audit line below with an empty list.
                int numberOfProbesWells = 0;
                int numberOfIntercWells = 0;

                // A normal run validates the plate and shows the run options. A colour calibration
                // instead takes the dye set from the stored NVM position and passes false as the
                // by-column acquisition flag.
                if (!IsColorCalibration)
                {
                    instrumentDyeSet = Properties.Settings.Default.RunOptionsDyeSetName;
                    // Validated here with the saved dye set name, and validated again once the
                    // options form has closed.
                    ValidateInstrumentPersistentSettings(instrumentPersistentSettings, instrumentDyeSet, true);

                    // Check color compensation
                    bool missingOrUnrecognizedColorCompensationInfo = false;

                    // A zero mask, or any invalid matrix in the first set, counts as missing
                    // calibration. For example, a mask of 0 fails at once even when every stored
                    // matrix is valid.
                    if (this.instrumentColorCompensationMatrixMask == 0)
                    {
                        missingOrUnrecognizedColorCompensationInfo = true;
                    }

                    ICollection<ColorCompensationMatrix> colorValues = this.instrumentFirstColorCompensationMatrices.Values;
                    foreach (ColorCompensationMatrix ccMatrix in colorValues)
                    {
                        if (!ccMatrix.IsValid)
                        {
                            missingOrUnrecognizedColorCompensationInfo = true;
                            break;
                        }
                    }

                    if (missingOrUnrecognizedColorCompensationInfo)
                    {
                        ShowMessageBox("Instrument Color Calibration Information is Missing or Corrupt.\n\nPerform an Instrument Color Calibration.",
                            "Run - Invalid Instrument Color Calibration Info",
                            MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        Cleanup();
                        return RunEngineResponse.FAIL;
                    }

                    // Check wells files fox validity
                    IEnumerable<string> supermixes = RunList.OfType<Well>().Select(well => well.SuperMix);
                    IEnumerable<string> cartridges = RunList.OfType<Well>().Select(well => well.DropletGeneratorCartridge);

                    // Null and empty strings both count as unassigned.
                    int numberOfWellsWithoutSuperMix = supermixes.Count(s => String.IsNullOrEmpty(s));
                    int numberOfWellsWithoutCartridge = cartridges.Count(s => String.IsNullOrEmpty(s));

                    // First detect if there are any wells with unassigned supermixes.
                    if (numberOfWellsWithoutSuperMix > 0)
                    {
                        string message = string.Format("{0} of {1} wells do not have the supermix selected.\n",
                                numberOfWellsWithoutSuperMix,
                                RunList.Count);

                        ShowMessageBox(message + " Reload template or plate. Returning to Setup.",
                            ZenraBexError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        Cleanup();
                        return RunEngineResponse.FAIL;
                    }

                    if (numberOfWellsWithoutCartridge > 0)
                    {
                        string message = string.Empty;

                        // When the cartridge selector is hidden, the message reports these wells
                        // as having an invalid supermix selection instead of a missing cartridge.
                        if (Chemistry.DisplayCartridgePartNumberComboBox)
                        {
                            message += string.Format("{0} of {1} wells do not have the cartridge selected.\n", numberOfWellsWithoutCartridge, RunList.Count);
                        }
                        else
                        {
                            message += string.Format("{0} of {1} wells have an invalid supermix selection.\n", numberOfWellsWithoutCartridge, RunList.Count);
                        }

                        ShowMessageBox(message + " Reload template or plate. Returning to Setup.",
                            ZenraBexError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        Cleanup();
                        return RunEngineResponse.FAIL;
                    }

                    // Check for supermixes and cartridges that are not in the chemistry configurations.
                    IEnumerable<Well> wellsThatHaveSupermixNotInConfigFile =
                        from well in RunList.OfType<Well>()
                        where !Chemistry.Configurations.Any(cc =>
                            cc.SuperMixName == well.SuperMix
                            )
                        select well;

                    // These queries are deferred, so each one is evaluated when Any() is called
                    // and again when its wells are grouped for the message.
                    IEnumerable<Well> wellsThatHaveCartridgeNotInConfigFile =
                        from well in RunList.OfType<Well>()
                        where !Chemistry.Configurations.Any(cc =>
                            cc.CartridgePartNumber == well.DropletGeneratorCartridge
                            )
                        select well;

                    if (wellsThatHaveSupermixNotInConfigFile.Any())
                    {
                        string message = string.Empty;

                        var supermixGroupings =
                            from well in wellsThatHaveSupermixNotInConfigFile
                            group well by well.SuperMix;
                        foreach (var supermixGrouping in supermixGroupings)
                        {
                            message += string.Format(
                                "{0} well(s) have invalid supermix \"{1}\".\n",
                                supermixGrouping.Count(),
                                supermixGrouping.Key);
                        }

                        ShowMessageBox(message + " Reload template or plate. Returning to Setup.",
                            ZenraBexError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        Cleanup();
                        return RunEngineResponse.FAIL;
                    }
                    else if (wellsThatHaveCartridgeNotInConfigFile.Any())
                    {
                        string message = string.Empty;

                        // With the cartridge selector hidden, the same wells are grouped and
                        // reported by their supermix instead.
                        if (Chemistry.DisplayCartridgePartNumberComboBox)
                        {
                            var cartridgeGroupings =
                                from well in wellsThatHaveCartridgeNotInConfigFile
                                group well by well.DropletGeneratorCartridge;
                            foreach (var cartridgeGrouping in cartridgeGroupings)
                            {
                                message += string.Format(
                                    "{0} well(s) have invalid cartridge \"{1}\".\n",
                                    cartridgeGrouping.Count(),
                                    cartridgeGrouping.Key);
                            }
                        }
                        else
                        {
                            var superMixGroupings =
                                from well in wellsThatHaveCartridgeNotInConfigFile
                                group well by well.SuperMix;
                            foreach (var superMixGrouping in superMixGroupings)
                            {
                                message += string.Format(
                                    "{0} well(s) have invalid supermix \"{1}\".\n",
                                    superMixGrouping.Count(),
                                    superMixGrouping.Key);
                            }
                        }

                        ShowMessageBox(message + " Reload template or plate. Returning to Setup.",
                            ZenraBexError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        Cleanup();
                        return RunEngineResponse.FAIL;
                    }

                    // Then check for supermix in the wrong system rev
                    // or invalid configuration to indicate this.
                    IEnumerable<Well> wellsThatHaveSupermixInWrongSystemRev =
                        from well in RunList.OfType<Well>()
                        where Chemistry.Configurations.Any(cc =>
                            cc.SuperMixName == well.SuperMix
                            )
                            && !Chemistry.Configurations.Any(cc =>
                                cc.SuperMixName == well.SuperMix
                                && cc.SystemRevision == this.instrumentSystemVersionSpecifics.SystemVersion
                                )
                        select well;

                    // As with the supermix query above, a cartridge is in the wrong system
                    // revision when some configuration names it but none pairs it with the
                    // instrument's system version. Unknown values were already rejected, so they
                    // never reach these lists.
                    IEnumerable<Well> wellsThatHaveCartridgeInWrongSystemRev =
                        from well in RunList.OfType<Well>()
                        where Chemistry.Configurations.Any(cc =>
                            cc.CartridgePartNumber == well.DropletGeneratorCartridge
                            )
                            && !Chemistry.Configurations.Any(cc =>
                                cc.CartridgePartNumber == well.DropletGeneratorCartridge &&
                                cc.SystemRevision == this.instrumentSystemVersionSpecifics.SystemVersion
                                )
                        select well;

                    // For example, a supermix configured only for revisions 1 and 2, used on a
                    // revision 3 instrument, is listed here and not as unknown.
                    if (wellsThatHaveSupermixInWrongSystemRev.Any())
                    {
                        string message = string.Empty;

                        var supermixGroupings =
                            from well in wellsThatHaveSupermixInWrongSystemRev
                            group well by well.SuperMix;
                        foreach (var supermixGrouping in supermixGroupings)
                        {
                            message += string.Format(
                                "{0} well(s) have supermix \"{1}\", which is invalid for this instrument.\n",
                                supermixGrouping.Count(),
                                supermixGrouping.Key);
                        }

                        ShowMessageBox(message + " Reload template or plate. Returning to Setup.",
                            ZenraBexError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        Cleanup();
                        return RunEngineResponse.FAIL;
                    }
                    else if (wellsThatHaveCartridgeInWrongSystemRev.Any())
                    {
                        string message = string.Empty;

                        if (Chemistry.DisplayCartridgePartNumberComboBox)
                        {
                            var cartridgeGroupings =
                                from well in wellsThatHaveCartridgeInWrongSystemRev
                                group well by well.DropletGeneratorCartridge;
                            foreach (var cartridgeGrouping in cartridgeGroupings)
                            {
                                message += string.Format(
                                    "{0} well(s) have cartridge \"{1}\", which is invalid for this instrument.\n",
                                    cartridgeGrouping.Count(),
                                    cartridgeGrouping.Key);
                            }
                        }
                        else
                        {
                            var superMixGroupings =
                                from well in wellsThatHaveCartridgeInWrongSystemRev
                                group well by well.SuperMix;

                            foreach (var superMixGrouping in superMixGroupings)
                            {
                                message += string.Format(
                                    "{0} well(s) have supermix \"{1}\", which is invalid for this instrument.\n",
                                    superMixGrouping.Count(),
                                    superMixGrouping.Key);
                            }

                        }

                        ShowMessageBox(message + " Reload template or plate. Returning to Setup.",
                            ZenraBexError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        Cleanup();
                        return RunEngineResponse.FAIL;
                    }                     
                    else
                    {
                        // Then check for a valid configuration for each well.

                        IEnumerable<Tuple<Well, IEnumerable<ChemistryConfiguration>>> wellConfigPairs = from well in RunList.OfType<Well>()
                                                                                                         select
                                                                                                             new Tuple
                                                                                                                 <Well,
                                                                                                                     IEnumerable
                                                                                                                         <
                                                                                                                         ChemistryConfiguration
                                                                                                                         >>
                                                                                                                 (
                                                                                                                     well,
                                                                                                                     Chemistry
                                                                                                                         .
                                                                                                                         Configurations
                                                                                                                         .
                                                                                                                         GetConfigurations
                                                                                                                         (
                                                                                                                         well
                                                                                                                             .
                                                                                                                             SuperMix,
                                                                                                                         well
                                                                                                                             .
                                                                                                                             DropletGeneratorCartridge,
                                                                                                                         (int
                                                                                                                         ) this.
                                                                                                                             instrumentSystemVersionSpecifics
                                                                                                                             .
                                                                                                                             SystemVersion
                                                                                                                         )
                                                                                                                 );

                        // Each well must match exactly one configuration on supermix, cartridge
                        // and system version. Zero matches means the combination is not
                        // configured, and two or more, such as duplicate entries for the same
                        // three values, are ambiguous; both end the run. This check is what lets
                        // Single() below take the one match.
                        if(wellConfigPairs.Any(wwc => wwc.Item2.Count() != 1))
                        {
                            string message = "Some wells have invalid configurations.";
                            
                            ShowMessageBox(message + " Reload template or plate. Returning to Setup.",
                            ZenraBexError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                            Cleanup();
                            return RunEngineResponse.FAIL;                       
                        }

                        // Still deferred: each Count below enumerates wellConfigPairs again,
                        // calling GetConfigurations once more for every well.
                        var wellChemistryConfigPairs = from wwac
                                                           in wellConfigPairs
                                                       select new Tuple<Well, ChemistryConfiguration>(wwac.Item1, wwac.Item2.Single());


                        // Wells are counted by the exact strings Probes and Interc; a well of any
                        // other chemistry type falls into neither count.
                        numberOfProbesWells = wellChemistryConfigPairs
                            .Where(wwc => wwc.Item2.ChemistryType == "Probes")
                            .Count();
                        numberOfIntercWells = wellChemistryConfigPairs
                            .Where(wwc => wwc.Item2.ChemistryType == "Interc")
                            .Count();

                        DialogResult dlgRes = DialogResult.Abort;
                        // Runs on the UI thread through Invoke, so the modal options form is owned
                        // by this form and dlgRes is set before the code continues.
                        this.Invoke(new Action(() => {

                            uint prodGatingMask = instrumentColorCompensationMatrixMask;
                           
                            // Clearing the Eva bits leaves the calibration mask bits of the other
                            // dye sets. For example, a mask holding the Eva bits and one other dye
                            // set's bits passes only that other dye set as still to be chosen.
                            uint majorChemistryTypeLeftToBeDetermined = prodGatingMask & ~DyeSet.Eva.Mask;

                            // Null when standard routines are in use; otherwise the current
                            // routines folder is passed to the form.
                            string folderLocation = ZenraBex.RoutinesManager.RunWithStandardRoutines ? null : this.RoutinesManager.CurrentRoutinesFolder;

                            // Show the run options form.
                            RunOptionsForm runOptionsForm = new RunOptionsForm(
                                majorChemistryTypeLeftToBeDetermined,
                                numberOfProbesWells,
                                DyeSet.Eva.Mask,
                                numberOfIntercWells,
                                folderLocation);

                            AdjustTextSizeForAllControls(runOptionsForm);

                            // When the marker file exists, the dialog is skipped, NVM position 2
                            // is chosen, and the run continues as if OK had been pressed.
                            if (File.Exists(@"C:\DrariRel\Startup\AutoRepeatRun"))
                            {
                                runOptionsForm.Dispose();
                                this.runOptionsSelectedColorCompensationNVMPosition = 2;
                                dlgRes = DialogResult.OK;                                
                            }
                            else
                            {
                                dlgRes = runOptionsForm.ShowDialog(this);

                                // Cancelling the run options aborts the run.
                                if (dlgRes == DialogResult.Cancel)
                                {
                                    dlgRes = DialogResult.Abort;
                                }

                                if (dlgRes == DialogResult.OK)
                                {
                                    // The selected dye set's mask, narrowed to ushort, becomes the
                                    // NVM position that picks the colour compensation matrix.
                                    this.runOptionsSelectedColorCompensationNVMPosition = (ushort)runOptionsForm.SelectedDyeSet.Mask;
                                }
                                runOptionsForm.Dispose();
                            }     

                        }));

                        // Applied before the abort check below, so the positions are set even when
                        // the user cancels the options form.
                        SetRunOptionsSelectedColorCompensationNVMPositions(this.runOptionsSelectedColorCompensationNVMPosition, (ushort)DyeSet.Eva.Mask, 0);

                        if (dlgRes == DialogResult.Abort)
                        {
                            Cleanup();
                            return RunEngineResponse.FAIL;
                        }

                        // Read again after the form has closed, so validation uses the dye set
                        // name as it stands at that point.
                        instrumentDyeSet = Properties.Settings.Default.RunOptionsDyeSetName;
                        ValidateInstrumentPersistentSettings(instrumentPersistentSettings, instrumentDyeSet, true);

                        SetRunAcquisitionOrder(Properties.Settings.Default.RunOptionsAquireWellsByColumn);
                    }
                }
                else
                {
                    // Single() requires exactly one dye set for the stored NVM position and throws
                    // otherwise.
                    instrumentDyeSet = DyeSet.GetDyeSets(this.runOptionsSelectedColorCompensationNVMPosition).Single().Name;
                    ValidateInstrumentPersistentSettings(instrumentPersistentSettings, instrumentDyeSet, true);

                    SetRunAcquisitionOrder(false);
                }

                // For example, 4 probe wells and 2 intercalator wells log Selected Dye Sets -
                // followed by the chosen dye set, and, then the Eva name. Intercalator wells alone
                // give the singular form with only the Eva name. A colour calibration has both
                // counts at zero and logs an empty list.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Acquisition order set to {0} based.", RowBasedInstrumentRun ? "row" : "column"));
                    StringBuilder dyeSetDescription = new StringBuilder();
                    StringBuilder pluralStringForDyeSet = new StringBuilder();
                    if (numberOfProbesWells > 0)
                    {
                        dyeSetDescription.Append(instrumentDyeSet);
                    }
                    if (numberOfIntercWells > 0)
                    {
                        if (numberOfProbesWells > 0)
                        {
                            dyeSetDescription.Append(" and ");
                            pluralStringForDyeSet.Append("s");
                        }
                        dyeSetDescription.Append(DyeSet.Eva.Name); // it's always EvaGreen in interc mode
                    }
                    m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Selected Dye Set{0} - {1}.", pluralStringForDyeSet.ToString(), dyeSetDescription.ToString()));
                }

                // Generate run list if user is continuing a previous run.
                GenerateRunList();

                // Find current wellrun and update well control.
                wellrun = null;
                // A new run starts at the first list entry, while a continued run starts at the
                // well whose FixedLabel matches the saved starting well. The label is expected to
                // be in RunList, because wellrun is dereferenced right after the search.
                if (!ContinuePreviousRun)
                {
                    wellrun = (Well)RunList[0];
                }
                else
                {
                    for (int i = 0; i < RunList.Count; i++)
                    {
                        if (((Well)RunList[i]).FixedLabel == ContinuePreviousRunStartingWell)
                        {
                            wellrun = (Well)RunList[i];
                            break;
                        }
                    }
                }

                wellpos = ConvertToRowColumn(wellrun.FixedLabel);
                this.currentWellCtrl =
                    (QSWellInfoCtrl) qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(wellpos.Y, wellpos.X);
                this.currentMiniWellCtrl =
                    (QSMiniWellInfoCtrl) QSRunTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(
                        wellpos.Y, wellpos.X);

                // The large and mini plate controls for this well are given the Well, and the
                // previous-well references are cleared for the new run.
                this.currentWellCtrl.w = wellrun;
                this.currentMiniWellCtrl.w = wellrun;
                this.previousWellCtrl = null;
                this.previousMiniWellCtrl = null;

                // Each UpdateRun call is fenced by waits on ChartReadyForNewData, polled every 250
                // ms with Heartbeat, so the charts are not handed new data while an earlier update
                // is pending.
                while (!this.ChartReadyForNewData)
                {
                    Heartbeat();
                    Thread.Sleep(250);
                }
                // With UpdateRunInitFlag set, UpdateRun receives the zeroed arrays and NVM
                // position 0 for the initial display; the flag is cleared straight afterwards.
                this.UpdateRunInitFlag = true;
                UpdateRun(wellrun, numberOfColorChannels, concentrations, confidenceLowerBounds, confidenceUpperBounds, additionalResults1, additionalResults2,
                    thresholds, thresholdConfidences, minWidthGates, maxWidthGates, widthGateConfidences, minQualityGates, minQualityGateConfidences,
                    acquiredBufferTriggerSigmaMultipliers, acquiredBufferTriggerFixedOffsets, acquiredBufferTriggerMinAmplitudes,
                    (float)startTemp, (float)endTemp, widthGateSigmaMultipliers, abnormalRun, unaccountedDrops, totalDroplets, dropletDetectionCount, allEventsDropletCount, baselineInfo, adaptiveWidthGateFit, doublets, hoursForPostAnalysis, doubletCorrectionSuccessful, instrumentSystemVersionSpecifics.SystemVersion,
                    0, skinlessCalibrationApplied, dropletVolume, productionGatingMask);
                this.UpdateRunInitFlag = false;
                while (!this.ChartReadyForNewData)
                {
                    Heartbeat();
                    Thread.Sleep(250);
                }
                // Clean up for a new run.
                this.BeginInvoke(new Action(() =>
                {
                    this.currentWellCtrl.LabelFAMConcentration.Visible = false;
                    this.currentWellCtrl.LabelVICConcentration.Visible = false;
                }));
            }

            Heartbeat();
            // A door lock failure marks the run aborted on the instrument before any routine has
            // been started.
            if (!this.LockDoor())
            {
                this.SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                ShowMessageBox("Unable to Lock Plate Access Door.\nReturning to Setup.", ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                Cleanup();
                return RunEngineResponse.FAIL;
            }

            this.SetInstrumentRunState(InstrumentStatus.RunStates.RunInProcess);

            // Store instrument make, model, serial number, and compensation matrix information for run summary report.
            equipmentMake = instrumentMake;
            equipmentModel = instrumentModel;
            equipmentSerialNumber = instrumentSerialNumber;
            // A missing instrument matrix is replaced by an identity matrix with no dye set.
            // compensationMatrix then gets a new object built from that matrix's dye set and
            // values for the run summary.
            if (instrumentColorCompensationMatrix == null)
            {
                instrumentColorCompensationMatrix = new ColorCompensationMatrix(null, ColorCompensationMatrix.IdentityMatrix, false);
            }
            compensationMatrix = new ColorCompensationMatrix(instrumentColorCompensationMatrix.DyeSet,
                instrumentColorCompensationMatrix.Matrix, false);
            equipmentColorCompensationMatrixMask = instrumentColorCompensationMatrixMask;

            // Deep copies keep the report's matrices unchanged if the instrument dictionaries are
            // altered later in the run.
            equipmentFirstColorCompensationMatrices = DeepCopyColorCompensationMatricesDictionaryToDictionary(instrumentFirstColorCompensationMatrices);
            equipmentSecondColorCompensationMatrices = DeepCopyColorCompensationMatricesDictionaryToDictionary(instrumentSecondColorCompensationMatrices);
            equipmentDropletVolume = instrumentDropletVolume;

            // open file for ASCII run data output.
            SetPlateHolderId(InstrumentPlateHolderId);

            // Only the first two gain entries, one per colour channel, are zeroed before they are
            // written with the equipment data.
            Array.Clear(PMTSoftwareGain, 0, numberOfColorChannels);

            {
                // Equipment data is written once before any well and the writer is then closed.
                // Each well later opens a new ProcessedWriter with the same plate name to add its
                // own data.
                ProcessedWriter pw = new ProcessedWriter(PlateNameInPlateRunFolder, QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled);
                if (pw != null && pw.IsFileOpen)
                {
                    pw.WriteEquipmentData(instrumentMake, instrumentModel, instrumentSerialNumber, instrumentColorCompensationMatrix, instrumentDropletVolume, PMTSoftwareGain, instrumentFirstColorCompensationMatrices, instrumentColorCompensationMatrixMask, PlateHolderId, instrumentSecondColorCompensationMatrices);
                    pw.Close();
                    pw = null;
                }

                // Flag the run as abnormal if a custom compensation matrix is stored in the NVM position in use.
                switch (this.runOptionsSelectedColorCompensationNVMPosition)
                {
                    // Position 1 checks CompensationMatrix0001, position 4 checks
                    // CompensationMatrix0004, and 2, 3 or any other value checks
                    // CompensationMatrix0002. Only the first four entries are compared with the
                    // identity matrix, and one mismatch marks the run abnormal. For example,
                    // position 3 with identity values in those entries leaves abnormalRun false.
                    case 1:
                        for (int i = 0; i < 4; i++)
                        {
                            if (instrumentPersistentSettings.CompensationMatrix0001[i] != ColorCompensationMatrix.IdentityMatrix[i])
                            {
                                abnormalRun = true;
                                break;
                            }
                        }
                        break;
                    case 2:
                    case 3:
                    default:
                        for (int i = 0; i < 4; i++)
                        {
                            if (instrumentPersistentSettings.CompensationMatrix0002[i] != ColorCompensationMatrix.IdentityMatrix[i])
                            {
                                abnormalRun = true;
                                break;
                            }
                        }
                        break;
                    case 4:
                        for (int i = 0; i < 4; i++)
                        {
                            if (instrumentPersistentSettings.CompensationMatrix0004[i] != ColorCompensationMatrix.IdentityMatrix[i])
                            {
                                abnormalRun = true;
                                break;
                            }
                        }
                        break;
                }

                // The logs are flushed and the routine storage string is reset, so pre-main
                // messages start from an empty store.
                LogEvents.Flush();
                LogErrors.Flush();
                this.RunRoutine.Logger.ResetStorageString();

                // The chemistry configuration of the first list entry picks the routines folder
                // and drives pre-main, even when a previous run is being continued.
                wellrun = (Well)RunList[0];

                ChemistryConfiguration runChemistryConfiguration = null;
                runChemistryConfiguration = GetCurrentWellChemistryConfiguration(wellrun);

                if (runChemistryConfiguration == null)
                {
                    return RunEngineResponse.FAIL;
                }

                // Failures up to this point return FAIL directly; RunPostMain is used only once
                // pre-main has been attempted.
                if (UpdateRoutinesManagerStandardFolder(runChemistryConfiguration) == RunEngineResponse.FAIL)
                {
                    return RunEngineResponse.FAIL;
                }
                
                int routineResponse = 0;
                
                // Pre-main is called here with true, and from the well loop with false whenever
                // the next well needs a different main routine.
                if (RunPreMain(out routineResponse, true) == RunEngineResponse.FAIL)
                {
                    return RunEngineResponse.FAIL;
                }

                // The hint is used only if an abort follows. It separates an ordinary abort during
                // pre-main from one taken after an instrument-error dialog.
                PostMainHint postMainHint = PostMainHint.UserAbortedPreMain;
                if (ShowInstrumentErrorDialogIfErrorDetected(true, true))
                {
                    postMainHint = PostMainHint.UserAbortedAfterPreMainDueToDetectedInstrumentError;
                }

                if (QSAbortRun)
                {
                    routineResponse = this.RunRoutine.Abort();
                    return RunPostMain(postMainHint, routineResponse);
                }

                // Pre-main must leave the engine waiting for the main-well call; any other code
                // aborts the routine and is passed on to RunPostMain.
                if (routineResponse != RoutineEngineWaitingForMainWellCall)
                {
                    this.RunRoutine.Abort();
                    return RunPostMain(PostMainHint.ErrorInPreMain, routineResponse);
                }

                // MainWellSetup must return 0 before the detector module is fetched.
                routineResponse = MainWellSetup();
                if (routineResponse != RoutineEngineSuccess)
                {
                    this.RunRoutine.Abort();
                    return RunPostMain(PostMainHint.ErrorInMainWell, routineResponse);
                }

                StringForLoggerObjectString = this.RunRoutine.Logger.GetStorageString();
                if (StringForLoggerObjectString.Length > 0)
                {
                    MyStringErrorLog.Log(StringForLoggerObjectString);
                }

                // Create events thread log source.
                EngineThreadsLogSource = new DravaRelEngineThreadsLogSource(this.RunRoutine.Engine);
                LogEvents.AddLogSource(EngineThreadsLogSource);

                // The detector module is looked up by name and type, then cast. A null result
                // skips the well loop, and the run ends through RunPostMain with
                // ErrorGettingLogicalModuleForDetector.
                TheLogicalModule = (ManagedLogicalModule_DefaultQuantitationProcessing)this.RunRoutine.Engine.GetLogicalModuleByNameAndType("Detector", "Gener8 Beta Box2 Detector");

                // Not able to get logical module for device
                if (TheLogicalModule == null)
                {
                    postMainHint = PostMainHint.ErrorGettingLogicalModuleForDetector;
                }
                else
                {
                    int numberOfWells = RunList.Count;
                    // These file-structure arrays are reused across wells: their elements are
                    // reset in place at the start of each well and filled just before each write.
                    QLBFilePeakProcessingDetail[] peakProcessingDetails = new QLBFilePeakProcessingDetail[numberOfColorChannels];
                    QLBFilePeakProcessingDetailMinAmplitude[] peakProcessingMinAmplitudes = new QLBFilePeakProcessingDetailMinAmplitude[numberOfColorChannels];
                    QLBFileQuantitationProcessingDetail[] quantitationProcessingDetails = new QLBFileQuantitationProcessingDetail[numberOfColorChannels];
                    QLBFileQuantitationData[] quantitationData = new QLBFileQuantitationData[numberOfColorChannels];
                    QLBFileUserQuality[] userQualities = new QLBFileUserQuality[numberOfColorChannels];
                    ulong[] statusBits = new ulong[numberOfColorChannels];
                    bool[] channelsEnabled = new bool[] { true, true };
                    Thread userInputThread = null;
                    float[][] scaleMatrices = null;

                    string softwareName = QSVersion.GetAppName() + " " + QSVersion.GetAppVersion(4);
                    TheLogicalModule.SetSoftwareName(softwareName);
                    Cursor.Current = Cursors.Default;

                    // UserAbortedMainWell works as a marker. If the loop ends with this hint
                    // unchanged and no abort, the run is reported as NormalPostMain. Any hint set
                    // inside the loop, such as after an instrument-error dialog, replaces the
                    // normal outcome.
                    postMainHint = PostMainHint.UserAbortedMainWell;
                    // Once the starting well of a continued run is found this stays true, so every
                    // later well in the list runs.
                    bool startingWellReached = false;

                    // Run the main routine for each well.
                    for (int wellIndex = 0; wellIndex < numberOfWells; wellIndex++)
                    {
                        Heartbeat();

                        // The fluid check runs before every well, including wells skipped when
                        // continuing a run. Each of the four critical states sets QSAbortRun and
                        // ends the run through RunPostMain with response 0, without calling
                        // RunRoutine.Abort. Any other status lets the well proceed.
                        FluidStatus fluidStatus = CheckFluidStatus();
                        switch (fluidStatus)
                        {
                            case FluidStatus.BottleAccessDoorAbort:
                                QSAbortRun = true;
                                return RunPostMain(PostMainHint.UserAbortedBeforeMainWellDueToOpenBottleAccessDoor, 0);
                            case FluidStatus.FluidLevelsStabilityAbort:
                                QSAbortRun = true;
                                return RunPostMain(PostMainHint.UserAbortedBeforeMainWellDueToUnstableFluidLevels, 0);
                            case FluidStatus.CarrierLevelCritical:
                                QSAbortRun = true;
                                return RunPostMain(PostMainHint.CarrierFluidLevelCritical, 0);
                            case FluidStatus.WasteLevelCritical:
                                QSAbortRun = true;
                                return RunPostMain(PostMainHint.WasteFluidLevelCritical, 0);
                        }

                        wellrun = (Well)RunList[wellIndex];
                        // CurrentWell is the integer form of the label; it later indexes SPDTree
                        // and names the raw data file.
                        CurrentWell = Well.ConvertToInt(wellrun.FixedLabel);

                        // Skip wells until the starting well when continuing a previous run.
                        if (ContinuePreviousRun)
                        {
                            if (wellrun.FixedLabel == ContinuePreviousRunStartingWell)
                            {
                                startingWellReached = true;
                            }
                            if (!startingWellReached)
                            {
                                continue;
                            }
                        }

                        // For the first processed well, runChemistryConfiguration is the one read
                        // before pre-main. For each later well it was read at the end of the
                        // previous iteration.
                        productionGatingMask = runChemistryConfiguration.ProductionGatingMask;
                        this.runOptionsSelectedColorCompensationNVMPosition = GetRunOptionsSelectedColorCompensationNVMPosition(runChemistryConfiguration);

                        LogEvents.Flush();
                        LogErrors.Flush();

                        // Detector data is reset and AcquisitionComplete is cleared before the
                        // routine starts, ahead of the acquisition wait that tests the flag.
                        TheLogicalModule.ResetAllData();
                        AcquisitionComplete = false;

                        dropletVolume = runChemistryConfiguration.DropletVolume;
                        TheLogicalModule.SetDropletVolume(dropletVolume);

                        // Scale matrices that are all identity matrices are not used.
                        scaleMatrices = runChemistryConfiguration.SkinlessCalibrationFactorMatrixSet.GetAllMatrices();
                        // A matrix set is dropped only when every matrix equals the identity. For
                        // example, three identity matrices run the loop to matrixIndex 3, equal to
                        // matrixCount, so null is passed; if the second matrix differs, the loop
                        // breaks at 1 and all three are passed. GetUpperBound(0) + 1 is the number
                        // of matrices.
                        if (scaleMatrices != null)
                        {
                            int matrixCount = scaleMatrices.GetUpperBound(0) + 1;
                            int matrixIndex;
                            for (matrixIndex = 0; matrixIndex < matrixCount; matrixIndex++)
                            {
                                if (!ColorCompensationMatrix.MatrixArraysMatch(scaleMatrices[matrixIndex], ColorCompensationMatrix.IdentityMatrix))
                                {
                                    break;
                                }
                            }
                            if (matrixIndex == matrixCount)
                            {
                                scaleMatrices = null;
                            }
                        }
                        TheLogicalModule.SetColorCompensationScaleMatrices(scaleMatrices);
                        if (scaleMatrices == null)
                        {
                            skinlessCalibrationApplied = 0;
                        }
                        else
                        {
                            skinlessCalibrationApplied = 1;
                        }

                        // Per-well banners go to both logs, and the events log also names the
                        // routines folder in use.
                        MyStringLog.Log(string.Format("** STARTING {0} MAIN ROUTINE **", wellrun.FixedLabel));
                        DirectoryInfo routinesFolder = new DirectoryInfo(this.RoutinesManager.CurrentRoutinesFolder);
                        MyStringLog.Log(string.Format("** MAIN ROUTINE FOLDER: \"{0}\" **", routinesFolder.Name));
                        MyStringErrorLog.Log(string.Format("** STARTING {0} MAIN ROUTINE **", wellrun.FixedLabel));

                        // Both values are reset to their defaults for each well before the well's
                        // experiment type string is parsed. The parser can change the width-gating
                        // sigma through its ref argument.
                        experimentType = 0;
                        defaultSigmaWidthGating = instrumentSystemVersionSpecifics.ABSWidthGatingSigmaMultiplier;
                        if (wellrun != null)
                        {
                            experimentType = PeakDataProcessor.GetExperimentTypeFromString(wellrun.ExperimentType, ref defaultSigmaWidthGating, instrumentSystemVersionSpecifics);
                        }

                        // Starting the main routine must return 0; any other code aborts the
                        // routine and ends the run as ErrorInMainWell.
                        routineResponse = this.RunRoutine.Start();
                        if (routineResponse != RoutineEngineSuccess)
                        {
                            this.RunRoutine.Abort();
                            return RunPostMain(PostMainHint.ErrorInMainWell, routineResponse);
                        }

                        // A new STA thread with invariant culture, running CheckUserInput, is
                        // started for each well.
                        userInputThread = new Thread(new ThreadStart(CheckUserInput));
                        userInputThread.CurrentCulture = CultureInfo.InvariantCulture;
                        userInputThread.SetApartmentState(ApartmentState.STA);
                        userInputThread.Start();

                        // Clean up the data of the previous well.
                        numberOfProcessedChannels = 0;
                        if (QLEvents != null)
                        {
                            QLEvents = null;
                        }
                        // The event list, gating flags and cluster calls left by the previous well
                        // are cleared, including both per-channel threshold cluster call sets when
                        // they exist.
                        EventGatingFlags.Clear(ref QLEventGatingFlags);
                        EventClusterCalls.Clear(ref QLEventClusterCalls);
                        if (QLEventThresholdClusterCallsPerChannel != null)
                        {
                            EventClusterCalls.Clear(ref QLEventThresholdClusterCallsPerChannel[0]);
                            EventClusterCalls.Clear(ref QLEventThresholdClusterCallsPerChannel[1]);
                        }

                        // All per-channel results and file structures are zeroed and the auto and
                        // single-well threshold flags restored. A channel that
                        // FinalLockAndProcessData does not fill is therefore written as zeros.
                        for (int channel = 0; channel < numberOfColorChannels; channel++)
                        {
                            widthGateSigmaMultipliers[channel] = 0f;
                            minWidthGates[channel] = 0f;
                            maxWidthGates[channel] = 0f;
                            widthGateConfidences[channel] = 0f;
                            minQualityGates[channel] = 0f;
                            minQualityGateConfidences[channel] = 0f;
                            thresholds[channel] = 0f;
                            thresholdConfidences[channel] = 0f;
                            concentrations[channel] = 0f;
                            confidenceLowerBounds[channel] = 0f;
                            confidenceUpperBounds[channel] = 0f;
                            additionalResults1[channel] = 0f;
                            additionalResults2[channel] = 0f;
                            acquiredBufferTriggerSigmaMultipliers[channel] = 0f;
                            acquiredBufferTriggerFixedOffsets[channel] = 0f;
                            acquiredBufferTriggerMinAmplitudes[channel] = 0f;

                            peakProcessingDetails[channel].TriggerSigmaMultiplier = 0f;
                            peakProcessingDetails[channel].TriggerFixedOffset = 0f;
                            peakProcessingMinAmplitudes[channel].TriggerMinAmplitude = 0f;

                            quantitationProcessingDetails[channel].WidthGateSigmaMultiplier = 0f;
                            quantitationProcessingDetails[channel].MinWidthGate = 0f;
                            quantitationProcessingDetails[channel].MinWidthGateConfidence = 0f;
                            quantitationProcessingDetails[channel].MaxWidthGate = 0f;
                            quantitationProcessingDetails[channel].MaxWidthGateConfidence = 0f;
                            quantitationProcessingDetails[channel].MinQualityGate = 0f;
                            quantitationProcessingDetails[channel].MinQualityGateConfidence = 0f;
                            quantitationProcessingDetails[channel].Threshold = 0f;
                            quantitationProcessingDetails[channel].ThresholdConfidence = 0f;
                            quantitationProcessingDetails[channel].ManualThreshold = 0f;
                            quantitationProcessingDetails[channel].MultiWellThreshold = 0f;
                            quantitationProcessingDetails[channel].MultiWellThresholdConfidence = 0f;
                            quantitationProcessingDetails[channel].MultiWellManualThreshold = 0f;
                            quantitationProcessingDetails[channel].UseAutoThreshold = true;
                            quantitationProcessingDetails[channel].UseSingleWell = true;

                            quantitationData[channel].Concentration = 0f;
                            quantitationData[channel].ConfidenceLowerBound = 0f;
                            quantitationData[channel].ConfidenceUpperBound = 0f;

                            switch (channel)
                            {
                                case 0:
                                    // Each channel takes its user quality flags and score from
                                    // its own index of the well's arrays.
                                    userQualities[channel].Flags = wellrun.QualityFlags[0];
                                    userQualities[channel].Score = wellrun.QualityScore[0];
                                    break;
                                case 1:
                                    userQualities[channel].Flags = wellrun.QualityFlags[1];
                                    userQualities[channel].Score = wellrun.QualityScore[1];
                                    break;
                            }

                            statusBits[channel] = 0;
                        }

                        // The loop runs to numberOfColorChannels + 1, so all three baseline
                        // entries are cleared.
                        for (int channel = 0; channel < numberOfColorChannels + 1; channel++)
                        {
                            baselineInfo[channel].Mean = 0f;
                            baselineInfo[channel].Stdev = 0f;
                            baselineInfo[channel].Min = 0f;
                            baselineInfo[channel].Max = 0f;
                            baselineInfo[channel].Initial = 0f;
                            baselineInfo[channel].BuffersProcessed = 0;
                            baselineInfo[channel].BuffersUsed = 0;
                        }

                        // Scalar per-well results are reset here; FinalLockAndProcessData sets
                        // them again through ref arguments.
                        startTemp = 0.0;
                        endTemp = 0.0;
                        unaccountedDrops = 0;
                        totalDroplets = 0;
                        dropletDetectionCount = 0;
                        allEventsDropletCount = 0;
                        doublets = 0f;
                        doubletCorrectionSuccessful = true;

                        // The plate controls are pointed at this well, so the refreshes below draw
                        // it.
                        wellpos = ConvertToRowColumn(wellrun.FixedLabel);
                        this.currentWellCtrl =
                            (QSWellInfoCtrl) qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(wellpos.Y, wellpos.X);
                        this.currentMiniWellCtrl =
                            (QSMiniWellInfoCtrl) QSRunTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(
                                wellpos.Y, wellpos.X);
                        this.currentWellCtrl.w = wellrun;
                        this.currentMiniWellCtrl.w = wellrun;
                        UpdateWellCtrlCounter = 0;

                        // Refresh the well controls until the acquisition of the well is done.
                        while (true)
                        {
                            // Each pass queues a refresh with BeginInvoke, then tests the exit
                            // conditions: acquisition complete, the engine back to waiting for the
                            // next main-well call, or an abort. The 500 ms sleep paces the queued
                            // refreshes.
                            this.BeginInvoke(new Action(() =>
                            {
                                UpdateWellControls(Color.Black, false);
                            }));

                            if (AcquisitionComplete || this.RunRoutine.EngineStatus(true) == RoutineEngineWaitingForMainWellCall || QSAbortRun)
                            {
                                break;
                            }
                            Thread.Sleep(500);
                        }

                        while (!this.ChartReadyForNewData)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                UpdateWellControls(Color.Black, false);
                            }));
                            Heartbeat();
                            Thread.Sleep(250);
                        }

                        // Processes the acquired data, fills the result arrays and ref values, and
                        // sets numberOfProcessedChannels, which limits how many channels the file
                        // write below copies.
                        FinalLockAndProcessData(dropletVolume, experimentType, wellrun.AssayType, defaultSigmaWidthGating, ref numberOfProcessedChannels,
                            minWidthGates, maxWidthGates, widthGateConfidences, minQualityGates, minQualityGateConfidences, thresholds, thresholdConfidences,
                            concentrations, confidenceLowerBounds, confidenceUpperBounds, additionalResults1, additionalResults2,
                            acquiredBufferTriggerSigmaMultipliers, acquiredBufferTriggerFixedOffsets, acquiredBufferTriggerMinAmplitudes, widthGateSigmaMultipliers,
                            productionGatingMask, baselineInfo, ref startTemp, ref endTemp, ref unaccountedDrops, ref totalDroplets, ref dropletDetectionCount,
                            ref allEventsDropletCount, ref adaptiveWidthGateFit, ref doublets, ref doubletCorrectionSuccessful);

                        // A raw data file without events still gets an empty event list.
                        if (QLEvents == null)
                        {
                            // The raw data file name is built from the plate name, the well string
                            // and _RAW.qlb, inside the plate run folder.
                            string rawDataFile = Path.Combine(PlateRunFolder, string.Format("{0}_{1}_RAW.qlb", PlateName, Well.ConvertToString(CurrentWell)));
                            if (File.Exists(rawDataFile))
                            {
                                QLEvents = new ManagedQLEvent[0];
                            }
                        }

                        while (!this.ChartReadyForNewData)
                        {
                            Heartbeat();
                            Thread.Sleep(250);
                        }
                        // ResetRunCharts is set before this well's UpdateRun; unlike the initial
                        // call, the real NVM position is now passed.
                        ResetRunCharts = true;
                        UpdateRun(wellrun, numberOfColorChannels, concentrations, confidenceLowerBounds, confidenceUpperBounds, additionalResults1, additionalResults2,
                            thresholds, thresholdConfidences, minWidthGates, maxWidthGates, widthGateConfidences, minQualityGates, minQualityGateConfidences,
                            acquiredBufferTriggerSigmaMultipliers, acquiredBufferTriggerFixedOffsets, acquiredBufferTriggerMinAmplitudes,
                            (float)startTemp, (float)endTemp, widthGateSigmaMultipliers, abnormalRun, unaccountedDrops, totalDroplets, dropletDetectionCount, allEventsDropletCount, baselineInfo, adaptiveWidthGateFit, doublets, hoursForPostAnalysis, doubletCorrectionSuccessful, instrumentSystemVersionSpecifics.SystemVersion,
                            this.runOptionsSelectedColorCompensationNVMPosition, skinlessCalibrationApplied, dropletVolume, productionGatingMask);
                        while (!this.ChartReadyForNewData)
                        {
                            Heartbeat();
                            Thread.Sleep(250);
                        }

                        // Write the well data.
                        pw = new ProcessedWriter(PlateNameInPlateRunFolder, QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled);
                        // Only the first numberOfProcessedChannels channels receive this well's
                        // values; the rest keep the zeros from the reset. The min and max width
                        // gates share one confidence value. Manual and multi-well thresholds are
                        // written as zero, with the auto single-well threshold flags set.
                        if (pw != null && pw.IsFileOpen)
                        {
                            for (int channel = 0; channel < numberOfProcessedChannels; channel++)
                            {
                                peakProcessingDetails[channel].TriggerSigmaMultiplier = acquiredBufferTriggerSigmaMultipliers[channel];
                                peakProcessingDetails[channel].TriggerFixedOffset = acquiredBufferTriggerFixedOffsets[channel];
                                peakProcessingMinAmplitudes[channel].TriggerMinAmplitude = acquiredBufferTriggerMinAmplitudes[channel];

                                quantitationProcessingDetails[channel].WidthGateSigmaMultiplier = widthGateSigmaMultipliers[channel];
                                quantitationProcessingDetails[channel].MinWidthGate = minWidthGates[channel];
                                quantitationProcessingDetails[channel].MinWidthGateConfidence = widthGateConfidences[channel];
                                quantitationProcessingDetails[channel].MaxWidthGate = maxWidthGates[channel];
                                quantitationProcessingDetails[channel].MaxWidthGateConfidence = widthGateConfidences[channel];
                                quantitationProcessingDetails[channel].MinQualityGate = minQualityGates[channel];
                                quantitationProcessingDetails[channel].MinQualityGateConfidence = minQualityGateConfidences[channel];
                                quantitationProcessingDetails[channel].Threshold = thresholds[channel];
                                quantitationProcessingDetails[channel].ThresholdConfidence = thresholdConfidences[channel];
                                quantitationProcessingDetails[channel].ManualThreshold = 0f;
                                quantitationProcessingDetails[channel].MultiWellThreshold = 0f;
                                quantitationProcessingDetails[channel].MultiWellThresholdConfidence = 0f;
                                quantitationProcessingDetails[channel].MultiWellManualThreshold = 0f;
                                quantitationProcessingDetails[channel].UseAutoThreshold = true;
                                quantitationProcessingDetails[channel].UseSingleWell = true;

                                quantitationData[channel].Concentration = concentrations[channel];
                                quantitationData[channel].ConfidenceLowerBound = confidenceLowerBounds[channel];
                                quantitationData[channel].ConfidenceUpperBound = confidenceUpperBounds[channel];

                                // Status bits come from the SPDTree entry at CurrentWell, channel
                                // by channel.
                                statusBits[channel] = SPDTree[CurrentWell].GetStatusBits(channel);
                            }

                            // One write per well, after which the file is closed until the next
                            // well.
                            pw.WriteWellData((uint)CurrentWell, (byte)numberOfProcessedChannels, (float)endTemp, (byte)16, 3f, 0f, (byte)1, (float)startTemp,
                                QLEvents, QLEventGatingFlags, QLEventClusterCalls, doublets, hoursForPostAnalysis, doubletCorrectionSuccessful,
                                peakProcessingDetails, peakProcessingMinAmplitudes, quantitationProcessingDetails, quantitationData,
                                abnormalRun, unaccountedDrops, totalDroplets, dropletDetectionCount, allEventsDropletCount,
                                (byte)instrumentSystemVersionSpecifics.MajorPeakDetectionVersion, (byte)instrumentSystemVersionSpecifics.MinorPeakDetectionVersion,
                                (byte)instrumentSystemVersionSpecifics.MajorPostAnalysisVersion, (byte)instrumentSystemVersionSpecifics.MinorPostAnalysisVersion,
                                (byte)0, channelsEnabled, baselineInfo, userQualities, statusBits, adaptiveWidthGateFit, instrumentSystemVersionSpecifics.SystemVersion,
                                this.runOptionsSelectedColorCompensationNVMPosition, skinlessCalibrationApplied, dropletVolume, productionGatingMask);
                            pw.Close();
                            pw = null;
                        }

                        // Both waits stop early on an abort. Otherwise the method waits for the
                        // chart, then for the engine to be ready for the next main-well call,
                        // before the next well starts.
                        while (!QSAbortRun && !this.ChartReadyForNewData)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                UpdateWellControls(Color.Black, false);
                            }));
                            Heartbeat();
                            Thread.Sleep(250);
                        }

                        // Wait for the main routine to finish the well.
                        while (!QSAbortRun && this.RunRoutine.EngineStatus(true) != RoutineEngineWaitingForMainWellCall)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                UpdateWellControls(Color.Black, false);
                            }));
                            Thread.Sleep(500);
                        }

                        // The refresh counter reset and the clearing of previous controls run on
                        // the UI thread after the refreshes already queued.
                        this.BeginInvoke(new Action(() =>
                        {
                            UpdateWellCtrlCounter = 0;
                            UpdateWellControls(Color.Black, false);
                            this.previousWellCtrl = null;
                            this.previousMiniWellCtrl = null;
                        }));

                        // An instrument-error dialog after a well changes the final hint. If the
                        // run is not aborted, later wells still run, and the run ends with this
                        // hint instead of NormalPostMain.
                        if (ShowInstrumentErrorDialogIfErrorDetected(true, true))
                        {
                            postMainHint = PostMainHint.UserAbortedAfterMainWellDueToDetectedInstrumentError;
                        }

                        // An abort here breaks out of the loop after this well's data has been
                        // written; the routine is then aborted below the loop.
                        if (QSAbortRun)
                        {
                            break;
                        }

                        // Counts down the wells left to run, never going below zero.
                        _numberOfWellsToRun = _numberOfWellsToRun > 0 ? _numberOfWellsToRun - 1 : 0;

                        // Prepare the routine for the next well.
                        if (wellIndex + 1 != numberOfWells)
                        {
                            // The next well's configuration is read now, so the routines folder
                            // and main routine can be switched before the loop starts that well.
                            // The last well skips this step.
                            wellrun = (Well)RunList[wellIndex + 1];
                            runChemistryConfiguration = GetCurrentWellChemistryConfiguration(wellrun);
                            if (runChemistryConfiguration == null)
                            {
                                routineResponse = this.RunRoutine.Abort();
                                this.SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                                return RunPostMain(PostMainHint.ErrorFindingChemistryConfiguration, routineResponse);
                            }

                            if (UpdateRoutinesManagerStandardFolder(runChemistryConfiguration) == RunEngineResponse.FAIL)
                            {
                                routineResponse = this.RunRoutine.Abort();
                                this.SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                                return RunPostMain(PostMainHint.StandardRoutinesFolderDoesNotExist, routineResponse);
                            }

                            // The next well needs another main routine.
                            if (this.RunRoutine.RoutineFileName != this.RoutinesManager.GetMainRoutine())
                            {
                                // When the routine just used is not MainWell.qtl, the instrument
                                // state, door lock, run state and pre-main are all redone before
                                // the main-well set-up. With MainWell.qtl, only the main-well
                                // set-up is repeated.
                                if (Path.GetFileName(this.RunRoutine.RoutineFileName) != "MainWell.qtl")
                                {
                                    if (this.CheckInstrumentState(false) == RunEngineResponse.FAIL)
                                    {
                                        routineResponse = this.RunRoutine.Abort();
                                        this.SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                                        return RunPostMain(PostMainHint.UserAbortedAfterContinuationFromDetectedInstrumentError, routineResponse);
                                    }

                                    if (!this.LockDoor())
                                    {
                                        routineResponse = this.RunRoutine.Abort();
                                        this.SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                                        ShowMessageBox("Unable to Lock Plate Access Door.\nReturning to Setup.", ZenraBexError, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                        return RunPostMain(PostMainHint.ErrorLockingPlateAccessDoor, 0);
                                    }

                                    this.SetInstrumentRunState(InstrumentStatus.RunStates.RunInProcess);

                                    LogEvents.Flush();
                                    LogErrors.Flush();
                                    this.RunRoutine.Logger.ResetStorageString();

                                    // Pre-main is rerun with false, and its messages start from a
                                    // freshly reset storage string.
                                    if (RunPreMain(out routineResponse, false) == RunEngineResponse.FAIL)
                                    {
                                        routineResponse = this.RunRoutine.Abort();
                                        return RunPostMain(PostMainHint.ErrorInPreMain, routineResponse);
                                    }

                                    // The loop's hint is saved and restored after a successful
                                    // pre-main. Pre-main's own abort hints are therefore used only
                                    // if the run stops here, and an earlier error-dialog hint
                                    // carries on.
                                    PostMainHint mainWellHint = postMainHint;
                                    postMainHint = PostMainHint.UserAbortedPreMain;
                                    if (ShowInstrumentErrorDialogIfErrorDetected(true, true))
                                    {
                                        postMainHint = PostMainHint.UserAbortedAfterPreMainDueToDetectedInstrumentError;
                                    }

                                    if (QSAbortRun)
                                    {
                                        routineResponse = this.RunRoutine.Abort();
                                        return RunPostMain(postMainHint, routineResponse);
                                    }

                                    if (routineResponse != RoutineEngineWaitingForMainWellCall)
                                    {
                                        this.RunRoutine.Abort();
                                        return RunPostMain(PostMainHint.ErrorInPreMain, routineResponse);
                                    }
                                    postMainHint = mainWellHint;
                                }

                                // As at the start of the run, a new main-well set-up is followed
                                // by a new engine-threads log source and a fresh lookup of the
                                // detector module.
                                routineResponse = MainWellSetup();
                                if (routineResponse != RoutineEngineSuccess)
                                {
                                    this.RunRoutine.Abort();
                                    return RunPostMain(PostMainHint.ErrorInMainWell, routineResponse);
                                }

                                StringForLoggerObjectString = this.RunRoutine.Logger.GetStorageString();
                                if (StringForLoggerObjectString.Length > 0)
                                {
                                    MyStringErrorLog.Log(StringForLoggerObjectString);
                                }

                                EngineThreadsLogSource = new DravaRelEngineThreadsLogSource(this.RunRoutine.Engine);
                                LogEvents.AddLogSource(EngineThreadsLogSource);

                                TheLogicalModule = (ManagedLogicalModule_DefaultQuantitationProcessing)this.RunRoutine.Engine.GetLogicalModuleByNameAndType("Detector", "Gener8 Beta Box2 Detector");
                                if (TheLogicalModule == null)
                                {
                                    postMainHint = PostMainHint.ErrorGettingLogicalModuleForDetector;
                                    // A missing detector module stops the loop, and the hint
                                    // carries the cause to RunPostMain.
                                    break;
                                }
                            }
                        }
                    }
                }

                // Abort the routine.
                routineResponse = this.RunRoutine.Abort();

                // For example, finishing all wells with no abort and no dialog leaves
                // UserAbortedMainWell, so NormalPostMain is reported. A user abort keeps
                // UserAbortedMainWell and reports it as that hint, and a detector lookup failure
                // reports its own hint.
                if (QSAbortRun || postMainHint != PostMainHint.UserAbortedMainWell)
                {
                    return RunPostMain(postMainHint, routineResponse);
                }
                
                return RunPostMain(PostMainHint.NormalPostMain, routineResponse);
            }     
        }// Engine
    }
}
