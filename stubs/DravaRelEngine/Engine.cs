// Stands in for the native DravaRel engine: the engine core (configuration, hardware and logical
// modules, routine threads and their states, history queues, loggers, the software user interface).
// Configuration (DravaRel.ini) and routines (*.qtl) are plain XML:
//   <DravaRel><HardwareModule Name="Beta Control Board" Type="Gener8 Beta Box2 Control Board" SystemVersion="0004"/>
//             <LogicalModule Name="Detector" Type="Gener8 Beta Box2 Detector"/></DravaRel>
//   <Routine Name="MainWell"><Variable Name="Well" Value="1"/>
//            <Step Type="Log|Wait|SetVariable|UserInput|MoveToWell|Acquire" .../></Routine>
// MoveToWell moves to the 1-based well number held by a variable (default "Well"); Acquire reads the
// detector data of the well into the detector module (its processed data) until the well is empty, and with
// RawFile="variable" writes the samples to the RAW .qlb that variable names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;

namespace DravaRel
{
    /// <summary>
    /// Keeps engine state in zero-filled unmanaged blocks whose fields are written at Layout
    /// offsets, and maps each block's address to its managed object in a locked dictionary, so a
    /// later call given only the pointer can find that object again. EngineCore reads module
    /// definitions and routine steps from XML files, builds control board, detector and plain
    /// modules and routine threads, and writes the module and thread counts into its own block.
    /// Start runs the first loaded routine on a background thread, which takes its Step elements in
    /// order, sleeps while paused, and stops at Stopping or at the first step that returns an error
    /// before setting the state back to Idle. A UserInput step blocks in UserInterface.Ask until a
    /// caller of Wait takes the request and Answer supplies the reply, or until the run stops. Each
    /// history queue keeps its latest 128 timestamped messages, shifting out the oldest when full.
    /// </summary>
    internal static unsafe class Native
    {
        static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();

        public static void* Alloc(int size)
        {
            IntPtr p = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) ((byte*)p)[i] = 0;
            return (void*)p;
        }

        public static void Free(void* p)
        {
            lock (objects) objects.Remove((IntPtr)p);
            Marshal.FreeHGlobal((IntPtr)p);
        }

        public static T Register<T>(void* p, T o) { lock (objects) objects[(IntPtr)p] = o; return o; }
        public static T Get<T>(void* p) where T : class { object o; lock (objects) objects.TryGetValue((IntPtr)p, out o); return o as T; }
        public static void Forget(void* p) { lock (objects) objects.Remove((IntPtr)p); }

        public static string Str(sbyte* s) => s == null ? null : Marshal.PtrToStringAnsi((IntPtr)s);

        public static void Put(void* p, int offset, string s, int size)
        {
            byte* d = (byte*)p + offset;
            int n = 0;
            if (s != null) foreach (char ch in s) { if (n >= size - 1) break; d[n++] = (byte)ch; }
            d[n] = 0;
        }

        public static void Log(LoggerObject* logger, string message)
        {
            var l = Get<Logger>(logger);
            if (l != null) l.Append(message);
        }
    }

    /// <summary>LoggerObjectString: a growing text kept as an ANSI string at +8, its length after it.</summary>
    internal unsafe sealed class Logger
    {
        readonly byte* p;
        string text = "";
        public Logger(void* logger) { p = (byte*)logger; Set(""); }
        public void Append(string line) { lock (this) Set(text + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + line + "\r\n"); }
        public void Reset() { lock (this) Set(""); }
        public void Free() { IntPtr old = *(IntPtr*)(p + Layout.LoggerStorage); if (old != IntPtr.Zero) Marshal.FreeHGlobal(old); }
        void Set(string s)
        {
            Free();
            text = s;
            *(IntPtr*)(p + Layout.LoggerStorage) = Marshal.StringToHGlobalAnsi(s);
            *(int*)(p + Layout.LoggerStorageSize) = s.Length;
        }
    }

    /// <summary>HistoryMessageQueue: the last 128 messages, inline after an 8-byte header, count at +74760.</summary>
    internal unsafe sealed class History
    {
        readonly byte* q;
        readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);
        public History(void* queue) { q = (byte*)queue; }
        int Count { get => *(int*)(q + Layout.HistorySize); set => *(int*)(q + Layout.HistorySize) = value; }
        byte* Entry(int i) => q + Layout.HistoryEntries + i * Layout.HistoryEntrySize;

        public void Add(string message)
        {
            gate.Wait();
            if (Count == 128)
            {
                Buffer.MemoryCopy(Entry(1), Entry(0), 127 * Layout.HistoryEntrySize, 127 * Layout.HistoryEntrySize);
                Count = 127;
            }
            *(long*)Entry(Count) = DateTime.Now.ToFileTime();
            Native.Put(Entry(Count), 8, message, Layout.HistoryMessageSize);
            Count++;
            gate.Release();
        }

        public sbyte* Get(int index, long* fileTime)
        {
            if (index < 0 || index >= Count) return null;
            *fileTime = *(long*)Entry(index);
            return (sbyte*)(Entry(index) + 8);
        }

        public int Lock(int timeout) => gate.Wait(timeout) ? 0 : 258;
        public void Release() { if (gate.CurrentCount == 0) gate.Release(); }
        public void Reset() { gate.Wait(); Count = 0; gate.Release(); }
    }

    internal unsafe class Module
    {
        public readonly void* Pointer;
        public readonly XElement Config;
        public string Name => (string)Config.Attribute("Name") ?? "";
        public string Type => (string)Config.Attribute("Type") ?? "";
        public Module(int size, XElement config) : this(Native.Alloc(size), config) { }
        public Module(void* pointer, XElement config)
        {
            Config = config;
            Pointer = pointer;
            Native.Put(Pointer, Layout.ModuleName, Name, Layout.NameSize);
            Native.Put(Pointer, Layout.ModuleType, Type, Layout.NameSize);
            Native.Register(Pointer, this);
        }
        public virtual int GetStatus() => 0;
    }

    /// <summary>LogicalModule "Gener8 Beta Box2 Detector": the processed droplet data of the current well.</summary>
    internal unsafe sealed class DetectorModule : Module
    {
        public readonly QLEventDetection* Data;
        public EventDetector Detector;
        public readonly SemaphoreSlim DataLock = new SemaphoreSlim(1, 1);
        public string SoftwareName;
        public float DropletVolume = 0.85f;
        public float[][] ScaleMatrices;
        public DetectorModule(XElement config) : base(1024, config)
        {
            Data = (QLEventDetection*)Native.Alloc(sizeof(QLEventDetection));
            Detector = Native.Register(Data, new EventDetector(Data, 2));
        }
    }

    internal unsafe sealed class VariableData
    {
        public readonly void* Pointer;
        public string Name, Value;
        public readonly List<string> History = new List<string>();
        public readonly SemaphoreSlim Gate = new SemaphoreSlim(1, 1);
        public VariableData(string name, string value)
        {
            Pointer = Native.Alloc(sizeof(DravaRel.Variable));
            Name = name;
            Native.Put(Pointer, Layout.VariableName, name, Layout.NameSize);
            Native.Register(Pointer, this);
            Set(value);
        }
        public void Set(string value)
        {
            Gate.Wait();
            Value = value; History.Add(value);
            *(int*)((byte*)Pointer + Layout.VariableHistorySize) = History.Count;
            Gate.Release();
        }
    }

    /// <summary>A routine thread (EngineThread_StepTypes) loaded from a .qtl file.</summary>
    internal unsafe sealed class RoutineThread
    {
        public readonly void* Pointer;
        public readonly History History;
        public readonly List<VariableData> Variables = new List<VariableData>();
        public readonly XElement Routine;
        public string Name;

        public RoutineThread(XElement routine, string name, int index)
        {
            Routine = routine;
            Name = name;
            Pointer = Native.Alloc(sizeof(EngineThread_StepTypes));
            void* history = Native.Alloc(sizeof(HistoryMessageQueue));
            History = Native.Register(history, new History(history));
            *(int*)((byte*)Pointer + Layout.ThreadType) = 1;
            *(int*)((byte*)Pointer + Layout.ThreadIndex) = index;
            Native.Put(Pointer, Layout.ThreadName, name, Layout.NameSize);
            *(IntPtr*)((byte*)Pointer + Layout.ThreadHistory) = (IntPtr)history;
            foreach (var v in routine.Elements("Variable")) AddVariable((string)v.Attribute("Name"), (string)v.Attribute("Value") ?? "");
            Native.Register(Pointer, this);
        }

        public VariableData Find(string name) => Variables.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));

        public VariableData AddVariable(string name, string value)
        {
            var v = Find(name);
            if (v != null) { v.Set(value); return v; }
            Variables.Add(v = new VariableData(name, value));
            *(int*)((byte*)Pointer + Layout.ThreadNbVariables) = Variables.Count;
            return v;
        }

        public void Free()
        {
            foreach (var v in Variables) Native.Free(v.Pointer);
            Native.Free(*(void**)((byte*)Pointer + Layout.ThreadHistory));
            Native.Free(Pointer);
        }
    }

    /// <summary>SoftwareUserInterface: requests from a running routine to the program, and the answers.</summary>
    internal unsafe sealed class UserInterface
    {
        public const int None = 0, Value = 1, ValueString = 2, Notification = 3;
        readonly byte* p;
        readonly object gate = new object();
        string message; int type, takenBy; bool answered; double answerValue; string answerString;
        public UserInterface(void* ui) { p = (byte*)ui; }

        /// <summary>Called by a routine thread: posts the request and waits for the answer or for the run to stop.</summary>
        public string Ask(int requestType, string text, double defaultValue, string defaultString, Func<bool> stopped)
        {
            lock (gate)
            {
                *(double*)(p + Layout.UserInterfaceDefaultValue) = defaultValue;
                IntPtr old = *(IntPtr*)(p + Layout.UserInterfaceDefaultString);
                if (old != IntPtr.Zero) Marshal.FreeHGlobal(old);
                *(IntPtr*)(p + Layout.UserInterfaceDefaultString) = Marshal.StringToHGlobalAnsi(defaultString ?? "");
                message = text; type = requestType; answered = false; takenBy = 0;
                Monitor.PulseAll(gate);
                while (!answered && !stopped()) Monitor.Wait(gate, 100);
                message = null; type = None;
                if (!answered) return null;
                return requestType == ValueString ? answerString : requestType == Value ? answerValue.ToString(System.Globalization.CultureInfo.InvariantCulture) : "";
            }
        }

        public int Wait(sbyte** text, int* requestType, int timeout)
        {
            lock (gate)
            {
                // a request goes to one waiting thread only; it stays pending until answered, so that thread is handed it again
                int me = Thread.CurrentThread.ManagedThreadId;
                Func<bool> pending = () => message != null && (takenBy == 0 || takenBy == me);
                if (!pending() && !(Monitor.Wait(gate, timeout) && pending())) { *requestType = None; return 258; }
                *requestType = type; takenBy = me;
                *text = (sbyte*)NativeMethods.@new((uint)message.Length + 1);
                Native.Put(*text, 0, message, message.Length + 1);
                return 0;
            }
        }

        public void Answer(double value, string text)
        {
            lock (gate)
            {
                if (message == null) return;
                answerValue = value; answerString = text; answered = true; message = null;
                Monitor.PulseAll(gate);
            }
        }

        public void Free() { IntPtr old = *(IntPtr*)(p + Layout.UserInterfaceDefaultString); if (old != IntPtr.Zero) Marshal.FreeHGlobal(old); }
    }

    internal unsafe sealed class EngineCore : Module
    {
        public const int Idle = 0, Started = 1, Paused = 2, Stopping = 3;
        public readonly List<Module> HardwareModules = new List<Module>();
        public readonly List<Module> LogicalModules = new List<Module>();
        public readonly List<RoutineThread> Threads = new List<RoutineThread>();
        public readonly History Logger;
        public readonly SemaphoreSlim HistoryGate = new SemaphoreSlim(1, 1);
        public volatile int State = Idle;
        Thread runner;

        public EngineCore(void* engine) : base(engine, new XElement("Engine", new XAttribute("Name", "Engine"), new XAttribute("Type", "Engine Core")))
        {
            void* log = Native.Alloc(sizeof(EngineLogger));
            Logger = Native.Register(log, new History(log));
            *(IntPtr*)((byte*)engine + Layout.EngineLogger) = (IntPtr)log;
        }

        int Count(int offset, int value) => *(int*)((byte*)Pointer + offset) = value;
        public override int GetStatus() => State;

        void Report(LoggerObject* logger, string message) { Native.Log(logger, message); Logger.Add(message); }

        public int LoadConfig(string file, int mode, LoggerObject* logger)
        {
            XElement root;
            try { root = XElement.Parse(File.ReadAllText(file)); }   // a file name, never a URI ("C:\\..." under Mono)
            catch (Exception e) { Report(logger, "Error loading configuration \"" + file + "\": " + e.Message); return -1; }
            if (mode != 2) { HardwareModules.Clear(); LogicalModules.Clear(); }
            foreach (var m in root.Elements("HardwareModule"))
            {
                if (HardwareModules.Any(h => h.Name == (string)m.Attribute("Name") && h.Type == (string)m.Attribute("Type"))) continue;
                HardwareModules.Add((string)m.Attribute("Type") == "Gener8 Beta Box2 Control Board" ? new ControlBoard(m) : new Module(1024, m));
            }
            foreach (var m in root.Elements("LogicalModule"))
            {
                if (LogicalModules.Any(h => h.Name == (string)m.Attribute("Name") && h.Type == (string)m.Attribute("Type"))) continue;
                string type = (string)m.Attribute("Type");
                LogicalModules.Add(type == "Gener8 Beta Box2 Detector" || type == "Default Quantitation File Processing" ? new DetectorModule(m) : new Module(1024, m));
            }
            Count(Layout.EngineNbHardwareModules, HardwareModules.Count);
            Report(logger, string.Format("Configuration \"{0}\" loaded: {1} hardware and {2} logical modules.", file, HardwareModules.Count, LogicalModules.Count));
            return 0;
        }

        public RoutineThread LoadRoutine(string file, LoggerObject* logger)
        {
            XElement root;
            try { root = XElement.Parse(File.ReadAllText(file)); }   // a file name, never a URI ("C:\\..." under Mono)
            catch (Exception e) { Report(logger, "Error loading routine \"" + file + "\": " + e.Message); return null; }
            var t = new RoutineThread(root, (string)root.Attribute("Name") ?? Path.GetFileNameWithoutExtension(file), Threads.Count);
            Threads.Add(t);
            Count(Layout.EngineNbThreads, Threads.Count);
            Report(logger, "Routine \"" + file + "\" loaded.");
            return t;
        }

        public void UnloadAll()
        {
            Abort();
            runner?.Join();
            foreach (var t in Threads) t.Free();
            Threads.Clear();
            Count(Layout.EngineNbThreads, 0);
        }

        public void Start()
        {
            if (State != Idle || Threads.Count == 0) return;
            State = Started;
            RoutineThread root = Threads[0];
            runner = new Thread(() => Execute(root)) { IsBackground = true, Name = root.Name };
            runner.Start();
        }

        public void Pause() { if (State == Started) State = Paused; }
        public void Run() { if (State == Paused) State = Started; }
        public void Abort() { if (State != Idle) State = Stopping; }

        bool Stopped() => State == Stopping;

        /// <summary>Runs the steps of a routine thread one after the other.</summary>
        void Execute(RoutineThread thread)
        {
            thread.History.Add("Routine \"" + thread.Name + "\" started.");
            foreach (var step in thread.Routine.Elements("Step"))
            {
                while (State == Paused) Thread.Sleep(50);
                if (Stopped()) break;
                string error = Step(thread, step);
                if (error != null) { thread.History.Add("Error: " + error); Logger.Add(thread.Name + ": " + error); break; }
            }
            thread.History.Add("Routine \"" + thread.Name + "\" " + (Stopped() ? "aborted." : "finished."));
            State = Idle;
        }

        string Step(RoutineThread thread, XElement step)
        {
            string type = (string)step.Attribute("Type");
            switch (type)
            {
                case "Log": thread.History.Add((string)step.Attribute("Message")); return null;
                case "Wait":
                    for (int ms = (int?)step.Attribute("Milliseconds") ?? 0; ms > 0 && !Stopped(); ms -= 50) Thread.Sleep(Math.Min(ms, 50));
                    return null;
                case "SetVariable": thread.AddVariable((string)step.Attribute("Name"), (string)step.Attribute("Value")); return null;
                case "UserInput":
                    {
                        var ui = Native.Get<UserInterface>(*(void**)((byte*)Pointer + Layout.EngineUserInterface));
                        if (ui == null) return "no user interface for request \"" + (string)step.Attribute("Message") + "\"";
                        string kind = (string)step.Attribute("Input") ?? "Value";
                        int request = kind == "String" ? UserInterface.ValueString : kind == "Notification" ? UserInterface.Notification : UserInterface.Value;
                        string answer = ui.Ask(request, (string)step.Attribute("Message"), (double?)step.Attribute("Default") ?? 0, (string)step.Attribute("Default"), Stopped);
                        if (answer != null && step.Attribute("Variable") != null) thread.AddVariable((string)step.Attribute("Variable"), answer);
                        return null;
                    }
                case "MoveToWell":
                case "Acquire":
                    {
                        var board = HardwareModules.OfType<ControlBoard>().FirstOrDefault(b => b.Connected);
                        if (board == null) return "instrument not connected";
                        if (type == "MoveToWell")
                        {
                            int well;
                            var v = thread.Find((string)step.Attribute("Variable") ?? "Well");
                            if (v == null || !int.TryParse(v.Value, out well) || !board.MoveToWell(well - 1)) return "cannot move to well " + v?.Value;
                            return null;
                        }
                        var detector = LogicalModules.OfType<DetectorModule>().FirstOrDefault(m => m.Name == ((string)step.Attribute("Module") ?? m.Name));
                        if (detector == null) return "no detector module";
                        // the program's answers to the trigger and colour matrix requests, when the routine asked for them
                        Func<string, float?> answer = name => { float f; var v = thread.Find(name); return v != null && float.TryParse(v.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : (float?)null; };
                        for (int c = 0; c < detector.Data->mNumChannels; c++)
                        {
                            detector.Detector.SetTrigger(c, answer("Trigger_Sigma_Multiplier") ?? 3f, answer("Trigger_Fixed_Offset") ?? 100f);
                            if (answer("Trigger_Min_Amplitude") != null) detector.Detector.SetMinAmplitude(c, answer("Trigger_Min_Amplitude").Value);
                        }
                        float[] matrix = board.ReadMatrix((int)(answer("Color_Compensation_NVM_Position") ?? 0));
                        if (matrix != null && detector.Detector.Matrix.Length == matrix.Length) detector.Detector.Matrix = matrix;
                        return board.Acquire(detector, Stopped, step.Attribute("RawFile") == null ? null : thread.Find((string)step.Attribute("RawFile"))?.Value) ? null : "acquisition failed";
                    }
                default: return "step type \"" + type + "\" is not known to this engine";
            }
        }
    }
}
