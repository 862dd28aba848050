// Stands in for the native DravaRel engine: its exported entry points, called by the managed wrappers
// of DravaRel with pointers to the native objects (C++ new/delete included).
using System;
using System.Threading;

namespace DravaRel
{
    public static unsafe class NativeMethods
    {
        public static readonly string EngineVersion = "DravaRelEngine " + typeof(NativeMethods).Assembly.GetName().Version;

        static EventDetector D(QLEventDetection* q) => Native.Get<EventDetector>(q);
        static EngineCore E(Engine* e) => Native.Get<EngineCore>(e);
        static ControlBoard B(Module_Gener8BetaBox2Control* m) => Native.Get<ControlBoard>(m);
        static DetectorModule L(LogicalModule_DefaultQuantitationProcessing* m) => Native.Get<DetectorModule>(m);
        static RoutineThread T(EngineThread_StepTypes* t) => Native.Get<RoutineThread>(t);

        // ---- C++ runtime ----
        public static void* @new(uint size) => Native.Alloc((int)size);
        public static void delete(void* p) { if (p != null) Native.Free(p); }

        static readonly IntPtr engineVersion = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(EngineVersion);
        public static sbyte* GetEngineVersion() => (sbyte*)engineVersion;
        public static int GetInstrumentTypeFromSystemVersion(ushort systemVersion) => systemVersion >= 2 && systemVersion != ushort.MaxValue ? 1 : 0;

        // ---- QLEventDetection ----
        public static QLEventDetection* QLEventDetection_Construct(QLEventDetection* q, int numChannels) { Native.Register(q, new EventDetector(q, numChannels)); return q; }
        public static int QLEventDetection_Initialize(QLEventDetection* q) => D(q).Initialize();
        public static int QLEventDetection_Finalize(QLEventDetection* q) { Native.Forget(q); return 0; }
        public static int QLEventDetection_GetAlgorithmName(QLEventDetection* q, sbyte* name, int size) { Native.Put(name, 0, Constants_AlgorithmName, size); return 0; }
        const string Constants_AlgorithmName = "ZenraBex Default Peak Detection";
        public static int QLEventDetection_SetInstrumentType(QLEventDetection* q, int type) => D(q).SetInstrumentType(type);
        public static int QLEventDetection_SetExperimentType(QLEventDetection* q, int type) => D(q).SetExperimentType(type);
        public static int QLEventDetection_GetAssayType(QLEventDetection* q, int ch) => ch >= 0 && ch < q->mNumChannels ? D(q).AssayType[ch] : 0;
        public static int QLEventDetection_SetAssayType(QLEventDetection* q, int ch, int type) { if (ch < 0 || ch >= q->mNumChannels) return -1; D(q).AssayType[ch] = type; return 0; }
        public static int QLEventDetection_SetColorCompensationMatrix(QLEventDetection* q, float* m) { var d = D(q); for (int i = 0; i < d.Matrix.Length; i++) d.Matrix[i] = m[i]; return 0; }
        public static int QLEventDetection_GetColorCompensationMatrix(QLEventDetection* q, float* m) { var d = D(q); for (int i = 0; i < d.Matrix.Length; i++) m[i] = d.Matrix[i]; return 0; }
        public static int QLEventDetection_SetSamplingRate(QLEventDetection* q, uint rate) { if (rate == 0) return -1; q->mSamplingRate = rate; return 0; }
        public static int QLEventDetection_SetFlowRate(QLEventDetection* q, float rate) { q->mFlowRate = rate; return 0; }
        public static int QLEventDetection_SetTriggerParameters(QLEventDetection* q, int ch, float sigma, float offset) => D(q).SetTrigger(ch, sigma, offset);
        public static int QLEventDetection_GetTriggerParameters(QLEventDetection* q, int ch, float* sigma, float* offset) => D(q).GetTrigger(ch, sigma, offset);
        public static int QLEventDetection_SetMinAmplitudeGatingParameters(QLEventDetection* q, int ch, float gate) => D(q).SetMinAmplitude(ch, gate);
        public static int QLEventDetection_GetMinAmplitudeGatingParameters(QLEventDetection* q, int ch, float* gate) => D(q).GetMinAmplitude(ch, gate);
        public static int QLEventDetection_SetWidthGatingParameters(QLEventDetection* q, int ch, float min, float max, float sigma) => D(q).SetWidth(ch, min, max, sigma);
        public static int QLEventDetection_GetWidthGatingParameters(QLEventDetection* q, int ch, float* min, float* max, float* sigma) => D(q).GetWidth(ch, min, max, sigma);
        public static int QLEventDetection_GetAdaptiveWidthGates(QLEventDetection* q, int ch, float* mins, float* maxs, float* amps) => D(q).GetAdaptiveWidthGates(ch, mins, maxs, amps);
        public static int QLEventDetection_SetQualityGatingParameters(QLEventDetection* q, int ch, float gate) => D(q).SetQuality(ch, gate);
        public static int QLEventDetection_GetQualityGatingParameters(QLEventDetection* q, int ch, float* gate) => D(q).GetQuality(ch, gate);
        public static int QLEventDetection_SetVerticalStreakGatingParameters(QLEventDetection* q, int ch, float a, float w, float s) => D(q).SetVerticalStreak(ch, a, w, s);
        public static int QLEventDetection_GetVerticalStreakGatingParameters(QLEventDetection* q, int ch, float* a, float* w, float* s) => D(q).GetVerticalStreak(ch, a, w, s);
        public static int QLEventDetection_SetRejectedPeakCSV(QLEventDetection* q, sbyte* file) => D(q).SetRejectedPeakCSV(Native.Str(file));
        public static int QLEventDetection_SetCustomDigitalFilterCSV(QLEventDetection* q, sbyte* file) => D(q).SetCustomDigitalFilterCSV(Native.Str(file));
        public static int QLEventDetection_DetectEvents(QLEventDetection* q, ushort* data, uint samplesPerChannel, uint* numEvents) => D(q).DetectEvents(data, samplesPerChannel, numEvents);
        public static int QLEventDetection_GetEvents(QLEventDetection* q, void* events, uint count) => D(q).GetEvents((byte*)events, count);
        public static int QLEventDetection_PopulateEvents(QLEventDetection* q, void* events, uint count) => D(q).PopulateEvents((byte*)events, count);
        public static int QLEventDetection_GetEventGatingFlags(QLEventDetection* q, int ch, uint* flags, uint count) => D(q).GetFlags(ch, flags, count);
        public static int QLEventDetection_SetEventGatingFlags(QLEventDetection* q, int ch, uint* flags, uint count) => D(q).SetFlags(ch, flags, count);
        public static int QLEventDetection_GetClusterCalls(QLEventDetection* q, byte* calls, uint count) => D(q).GetCalls(calls, count);
        public static int QLEventDetection_SetClusterCalls(QLEventDetection* q, byte* calls, uint count) => D(q).SetCalls(calls, count);
        public static int QLEventDetection_ApplyGating(QLEventDetection* q, int keepExisting, uint mask) => D(q).ApplyGating(keepExisting, mask);
        public static int QLEventDetection_ResetEventGatingFlags(QLEventDetection* q) => D(q).ResetFlags();
        public static int QLEventDetection_GetGatedEventCount(QLEventDetection* q, int ch, uint mask) => D(q).GatedEventCount(ch, mask);
        public static uint QLEventDetection_GetNumVerticalStreaks(QLEventDetection* q) => D(q).NumVerticalStreaks;
        public static int QLEventDetection_EstimateThreshold(QLEventDetection* q, int ch, float* threshold, float* confidence) => D(q).EstimateThreshold(ch, threshold, confidence);
        public static int QLEventDetection_ApplyThreshold(QLEventDetection* q, int ch, float threshold, uint* negatives, uint* positives) => D(q).ApplyThreshold(ch, threshold, negatives, positives);
        public static int QLEventDetection_ClusterEvents(QLEventDetection* q, float* confidence, int* wasThresholded) => D(q).ClusterEvents(confidence, wasThresholded);
        public static int QLEventDetection_ApplyClusters(QLEventDetection* q, int ch, uint* negatives, uint* positives, int useHighNibble) => D(q).ApplyClusters(ch, negatives, positives, useHighNibble != 0);
        public static int QLEventDetection_EstimateC0(QLEventDetection* q, uint negatives, uint positives, float* c0, float* lower, float* upper, float dropletVolume, uint confidence)
            => EventDetector.EstimateC0(negatives, positives, c0, lower, upper, dropletVolume, confidence);
        public static int QLEventDetection_GetCumulativeBaselineInfo(QLEventDetection* q, int ch, float* mean, float* sd, float* min, float* max, float* initial, int* processed, int* used)
            => D(q).GetCumulativeBaselineInfo(ch, mean, sd, min, max, initial, processed, used);

        // ---- LogicalModule_DefaultQuantitationProcessing (the processed data is a QLEventDetection) ----
        public static QLEventDetection* LogicalModule_DefaultQuantitationProcessing_GetProcessedData(LogicalModule_DefaultQuantitationProcessing* m) => L(m).Data;
        public static int LogicalModule_DefaultQuantitationProcessing_GetProcessedDataNbEvents(LogicalModule_DefaultQuantitationProcessing* m) => (int)L(m).Data->mNumEvents;
        public static int LogicalModule_DefaultQuantitationProcessing_GetProcessedDataNbChannels(LogicalModule_DefaultQuantitationProcessing* m) => L(m).Data->mNumChannels;
        public static int LogicalModule_DefaultQuantitationProcessing_SetProcessedDataMinAmplitudeGatingParameters(LogicalModule_DefaultQuantitationProcessing* m, int ch, double gate) => L(m).Detector.SetMinAmplitude(ch, (float)gate);
        public static int LogicalModule_DefaultQuantitationProcessing_SetProcessedDataQualityGatingParameters(LogicalModule_DefaultQuantitationProcessing* m, int ch, double gate) => L(m).Detector.SetQuality(ch, (float)gate);
        public static int LogicalModule_DefaultQuantitationProcessing_SetProcessedDataVerticalStreakGatingParameters(LogicalModule_DefaultQuantitationProcessing* m, int ch, double a, double w, double s) => L(m).Detector.SetVerticalStreak(ch, (float)a, (float)w, (float)s);
        public static int LogicalModule_DefaultQuantitationProcessing_SetProcessedDataWidthGatingParameters(LogicalModule_DefaultQuantitationProcessing* m, int ch, double min, double max, double s) => L(m).Detector.SetWidth(ch, (float)min, (float)max, (float)s);
        public static int LogicalModule_DefaultQuantitationProcessing_SetProcessedDataInstrumentType(LogicalModule_DefaultQuantitationProcessing* m, int type) => L(m).Detector.SetInstrumentType(type);
        public static int LogicalModule_DefaultQuantitationProcessing_SetProcessedDataExperimentType(LogicalModule_DefaultQuantitationProcessing* m, int type) => L(m).Detector.SetExperimentType(type);
        public static int LogicalModule_DefaultQuantitationProcessing_SetProcessedDataAssayType(LogicalModule_DefaultQuantitationProcessing* m, int ch, int type) => QLEventDetection_SetAssayType(L(m).Data, ch, type);
        public static int LogicalModule_DefaultQuantitationProcessing_ApplyProcessedDataGating(LogicalModule_DefaultQuantitationProcessing* m, int keepExisting, uint mask) => L(m).Detector.ApplyGating(keepExisting, mask);
        public static int LogicalModule_DefaultQuantitationProcessing_ResetProcessedDataGating(LogicalModule_DefaultQuantitationProcessing* m) => L(m).Detector.ResetFlags();
        public static int LogicalModule_DefaultQuantitationProcessing_SetProcessedDataCustomDigitalFilterCSV(LogicalModule_DefaultQuantitationProcessing* m, sbyte* file) => L(m).Detector.SetCustomDigitalFilterCSV(Native.Str(file));
        public static int LogicalModule_DefaultQuantitationProcessing_SetSoftwareName(LogicalModule_DefaultQuantitationProcessing* m, sbyte* name) { L(m).SoftwareName = Native.Str(name); return 0; }
        public static int LogicalModule_DefaultQuantitationProcessing_ResetAllData(LogicalModule_DefaultQuantitationProcessing* m) => L(m).Detector.Initialize();
        public static int LogicalModule_DefaultQuantitationProcessing_SetDropletVolume(LogicalModule_DefaultQuantitationProcessing* m, float volume) { if (volume < 0.05f || volume > 2f) return -1; L(m).DropletVolume = volume; return 0; }
        public static int LogicalModule_DefaultQuantitationProcessing_SetColorCompensationScaleMatrices(LogicalModule_DefaultQuantitationProcessing* m, float* matrices, int count)
        {
            var s = count > 0 ? new float[count][] : null;
            for (int i = 0; i < count; i++) { s[i] = new float[4]; for (int k = 0; k < 4; k++) s[i][k] = matrices[i * 4 + k]; }
            L(m).ScaleMatrices = s;
            return 0;
        }
        public static int LogicalModule_QuantitationProcessing_LockProcessedData(LogicalModule_DefaultQuantitationProcessing* m, int timeout) => L(m).DataLock.Wait(timeout) ? 0 : 258;
        public static void LogicalModule_QuantitationProcessing_ReleaseProcessedData(LogicalModule_DefaultQuantitationProcessing* m) { if (L(m).DataLock.CurrentCount == 0) L(m).DataLock.Release(); }

        // ---- Engine ----
        public static Engine* Engine_Construct(Engine* e) { new EngineCore(e); return e; }
        public static void Engine_Destruct(Engine* e)
        {
            var core = E(e);
            core.UnloadAll();
            foreach (var m in core.HardwareModules) { (m as ControlBoard)?.CloseLogFile(); Native.Free(m.Pointer); }
            foreach (var m in core.LogicalModules) { if (m is DetectorModule d) Native.Free(d.Data); Native.Free(m.Pointer); }
            Native.Free(*(void**)((byte*)e + Layout.EngineLogger));
            Native.Forget(e);
        }
        public static int HwdModule_GetStatus(HwdModule* m) => Native.Get<Module>(m).GetStatus();
        public static int Engine_XMLLoadConfig(Engine* e, sbyte* file, int mode, LoggerObject* logger) => E(e).LoadConfig(Native.Str(file), mode, logger);
        public static EngineThread_StepTypes* Engine_XMLLoadRoutineThread(Engine* e, sbyte* file, LoggerObject* logger) { var t = E(e).LoadRoutine(Native.Str(file), logger); return t == null ? null : (EngineThread_StepTypes*)t.Pointer; }
        public static void Engine_Start(Engine* e) => E(e).Start();
        public static void Engine_Run(Engine* e) => E(e).Run();
        public static void Engine_Pause(Engine* e) => E(e).Pause();
        public static void Engine_Abort(Engine* e) => E(e).Abort();
        public static void Engine_UnloadAllThreads(Engine* e) => E(e).UnloadAll();
        public static EngineThread* Engine_GetCurrentThread(Engine* e, int index) { var t = E(e).Threads; return index >= 0 && index < t.Count ? (EngineThread*)t[index].Pointer : null; }
        public static EngineThread_StepTypes* Engine_GetRootRoutineThread(Engine* e) { var t = E(e).Threads; return t.Count > 0 ? (EngineThread_StepTypes*)t[0].Pointer : null; }
        public static EngineThread_StepTypes* Engine_GetRoutineThreadByName(Engine* e, sbyte* name)
        {
            string n = Native.Str(name);
            var t = E(e).Threads.Find(r => string.Equals(r.Name, n, StringComparison.OrdinalIgnoreCase));
            return t == null ? null : (EngineThread_StepTypes*)t.Pointer;
        }
        public static HwdModule* Engine_GetHardwareModule(Engine* e, int index) { var m = E(e).HardwareModules; return index >= 0 && index < m.Count ? (HwdModule*)m[index].Pointer : null; }
        public static HwdModule* Engine_GetHardwareModuleByNameAndType(Engine* e, sbyte* name, sbyte* type)
        {
            string n = Native.Str(name), t = Native.Str(type);
            var m = E(e).HardwareModules.Find(h => h.Name == n && h.Type == t);
            return m == null ? null : (HwdModule*)m.Pointer;
        }
        public static LogicalModule* Engine_GetLogicalModuleByNameAndType(Engine* e, sbyte* name, sbyte* type)
        {
            string n = Native.Str(name), t = Native.Str(type);
            var m = E(e).LogicalModules.Find(h => h.Name == n && h.Type == t);
            return m == null ? null : (LogicalModule*)m.Pointer;
        }
        public static int Engine_LockHistory(Engine* e, int timeout) => E(e).HistoryGate.Wait(timeout) ? 0 : 258;
        public static void Engine_ReleaseHistory(Engine* e) { var g = E(e).HistoryGate; if (g.CurrentCount == 0) g.Release(); }

        // ---- threads, variables, histories ----
        public static Variable* EngineThread_StepTypes_GetVariable(EngineThread_StepTypes* t, sbyte* name) { var v = T(t).Find(Native.Str(name)); return v == null ? null : (Variable*)v.Pointer; }
        public static Variable* EngineThread_StepTypes_GetVariable(EngineThread_StepTypes* t, int index) { var v = T(t).Variables; return index >= 0 && index < v.Count ? (Variable*)v[index].Pointer : null; }
        public static int EngineThread_StepTypes_VariableExist(EngineThread_StepTypes* t, sbyte* name) => T(t).Find(Native.Str(name)) != null ? 1 : 0;
        public static int Variable_LockHistory(Variable* v, int timeout) => Native.Get<VariableData>(v)?.Gate.Wait(timeout) == true ? 0 : 258;
        public static void Variable_ReleaseHistory(Variable* v) { var g = Native.Get<VariableData>(v).Gate; if (g.CurrentCount == 0) g.Release(); }
        public static int HistoryMessageQueue_Lock(HistoryMessageQueue* q, int timeout) => Native.Get<History>(q).Lock(timeout);
        public static void HistoryMessageQueue_Release(HistoryMessageQueue* q) => Native.Get<History>(q).Release();
        public static void HistoryMessageQueue_Reset(HistoryMessageQueue* q) => Native.Get<History>(q).Reset();
        public static sbyte* HistoryMessageQueue_GetHistory(HistoryMessageQueue* q, int index, long* fileTime) => Native.Get<History>(q).Get(index, fileTime);

        // ---- loggers and the software user interface ----
        public static LoggerObjectString* LoggerObjectString_Construct(LoggerObjectString* l) { Native.Register(l, new Logger(l)); return l; }
        public static void LoggerObjectString_Destruct(LoggerObjectString* l) { Native.Get<Logger>(l).Free(); Native.Forget(l); }
        public static void LoggerObjectString_ResetStorageString(LoggerObjectString* l) => Native.Get<Logger>(l).Reset();
        public static SoftwareUserInterface* SoftwareUserInterface_Construct(SoftwareUserInterface* ui) { Native.Register(ui, new UserInterface(ui)); return ui; }
        public static void SoftwareUserInterface_Destruct(SoftwareUserInterface* ui) { Native.Get<UserInterface>(ui).Free(); Native.Forget(ui); }
        public static int SoftwareUserInterface_WaitForInputRequest(SoftwareUserInterface* ui, sbyte** message, int* type, int timeout) => Native.Get<UserInterface>(ui).Wait(message, type, timeout);
        public static void SoftwareUserInterface_SetUserInput(SoftwareUserInterface* ui, double value) => Native.Get<UserInterface>(ui).Answer(value, null);
        public static void SoftwareUserInterface_SetUserStringInput(SoftwareUserInterface* ui, sbyte* value) => Native.Get<UserInterface>(ui).Answer(0, Native.Str(value));
        public static void SoftwareUserInterface_SetUserNotification(SoftwareUserInterface* ui) => Native.Get<UserInterface>(ui).Answer(0, null);

        // ---- Module_Gener8BetaBox2Control ----
        public static bool Module_Gener8BetaBox2Control_IsUsbInitialized(Module_Gener8BetaBox2Control* m) => B(m).Connected;
        public static int Module_Gener8BetaBox2Control_Retry(Module_Gener8BetaBox2Control* m) => B(m).Retry();
        public static int Module_Gener8BetaBox2Control_CreateLogFile(Module_Gener8BetaBox2Control* m, sbyte* path, sbyte* message, LoggerObject* logger) => B(m).CreateLogFile(Native.Str(path), Native.Str(message));
        public static int Module_Gener8BetaBox2Control_CloseLogFile(Module_Gener8BetaBox2Control* m, LoggerObject* logger) => B(m).CloseLogFile();
        public static int Module_Gener8BetaBox2Control_Door_DoorLock(Module_Gener8BetaBox2Control* m, LoggerObject* logger) { var b = B(m); int r = b.Command(logger, "Door lock"); if (r == 0) b.DoorLock = 1; return r; }
        public static int Module_Gener8BetaBox2Control_Door_DoorUnlock(Module_Gener8BetaBox2Control* m, LoggerObject* logger) { var b = B(m); int r = b.Command(logger, "Door unlock"); if (r == 0) b.DoorLock = 0; return r; }
        public static int Module_Gener8BetaBox2Control_Door_DoorOpen(Module_Gener8BetaBox2Control* m, LoggerObject* logger) { var b = B(m); int r = b.DoorLock == 1 ? -221 : b.Command(logger, "Door open"); if (r == 0) b.DoorState = 4; return r; }
        public static int Module_Gener8BetaBox2Control_Door_DoorClose(Module_Gener8BetaBox2Control* m, LoggerObject* logger) { var b = B(m); int r = b.Command(logger, "Door close"); if (r == 0) b.DoorState = 2; return r; }
        public static int Module_Gener8BetaBox2Control_StatusLED_SetControlRegister(Module_Gener8BetaBox2Control* m, int leds, LoggerObject* logger) { var b = B(m); int r = b.Command(logger, "Status LEDs 0x" + leds.ToString("X4")); if (r == 0) { b.Leds = leds; Device.SetParam(0, 104, (ushort)leds); } return r; }
        public static int Module_Gener8BetaBox2Control_DumpFirmwareErrorStacks(Module_Gener8BetaBox2Control* m, LoggerObject* logger) => B(m).Command(logger, "Dump firmware error stacks");
        public static int Module_Gener8BetaBox2Control_ClearFirmwareErrorStacks(Module_Gener8BetaBox2Control* m, LoggerObject* logger) => B(m).Command(logger, "Clear firmware error stacks");
        public static int Module_Gener8BetaBox2Control_Fluidics_GetLevelsStableState(Module_Gener8BetaBox2Control* m, int* state, LoggerObject* logger) { int r = B(m).Command(logger, "Fluid levels stable state"); *state = r == 0 ? 1 : 0; return r; }
        public static int Module_Gener8BetaBox2Control_Status_GetStatusRegister(Module_Gener8BetaBox2Control* m, int* status, LoggerObject* logger) { var b = B(m); int r = b.Command(logger, "Status register"); *status = r == 0 ? b.StatusRegister() : 0; return r; }
        public static int Module_Gener8BetaBox2Control_GetVersionStrings(Module_Gener8BetaBox2Control* m, sbyte* buffer, int size, LoggerObject* logger) { var b = B(m); int r = b.Command(logger, "Version strings"); Native.Put(buffer, 0, r == 0 ? b.VersionStrings() : "", size); return r; }
        public static int Module_Gener8BetaBox2Control_GetPersistentSettings(Module_Gener8BetaBox2Control* m, QLBetaBox2InstrumentSettings* settings, LoggerObject* logger) { var b = B(m); int r = b.Command(logger, "Get persistent settings"); if (r == 0) b.ReadSettings(settings); return r; }
        public static int Module_Gener8BetaBox2Control_SetPersistentSettings(Module_Gener8BetaBox2Control* m, QLBetaBox2InstrumentSettings* settings, LoggerObject* logger) { var b = B(m); int r = b.Command(logger, "Set persistent settings"); if (r == 0) b.WriteSettings(settings); return r; }
    }
}
