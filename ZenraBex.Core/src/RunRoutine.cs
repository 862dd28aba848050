namespace ZenraBex {
  using System;
  using System.IO;

  using DravaRel;

  // WARNING: This must be identical to qlRunRoutine.h!!!
  // Notes:
  // 1. No Engine States - as Engine States may change, so the StatusCodes will identify the Engine State.
  // 2. Notation is consistent - Success is 0, all failures are negative.
  
  public class RunRoutine : IDisposable {
    // Windows Vista: "C:\DrariRel\Routines\Standard"
    public const string DrariRelRoutinesStandardDirectory = "C:\\DrariRel\\Routines\\Standard";

    /// <summary>
    /// The numbers are part of the contract with callers, so members can be added but existing
    /// values never renumbered; Success is 0, failures are negative and Running is the only
    /// positive code.
    /// </summary>
    public enum StatusCodes {
      InUseException = -15,
      EngineException = -14,
      RoutineNotLoaded = -13,
      LoadRoutineError = -12,
      ConfigNotLoaded = -11,
      LoggerCreateError = -10,
      EngineCreateError = -9,
      InvalidEngine = -8,
      InvalidRoutineFileName = -7,
      InvalidConfigFileName = -6,
      EngineIsStopping = -5,
      EngineIsPaused = -4,
      EngineAlreadyRunning = -3,
      EngineIsIdle = -2,
      Error = -1,
      Success = 0,
      Running = 1
    }

    private struct StatusStruct {
      public int Code;
      public string Message;
    }

    /// <summary>
    /// Each StatusCodes member needs an entry here, otherwise StatusString gives an empty string
    /// for it.
    /// </summary>
    private static StatusStruct[] Statuses = {
      new StatusStruct { Code = (int)StatusCodes.InUseException, Message = "Routine file is in use." },
      new StatusStruct { Code = (int)StatusCodes.EngineException, Message = "DravaRel Engine exception." },
      new StatusStruct { Code = (int)StatusCodes.RoutineNotLoaded, Message = "Routine Not Loaded." },
      new StatusStruct { Code = (int)StatusCodes.LoadRoutineError, Message = "Error Loading Routine." },
      new StatusStruct { Code = (int)StatusCodes.ConfigNotLoaded, Message = "Config Not Loaded." },
      new StatusStruct { Code = (int)StatusCodes.LoggerCreateError, Message = "Error Creating Logger." },
      new StatusStruct { Code = (int)StatusCodes.EngineCreateError, Message = "Error Creating Engine." },
      new StatusStruct { Code = (int)StatusCodes.InvalidEngine, Message = "Invalid DravaRel Engine." },
      new StatusStruct { Code = (int)StatusCodes.InvalidRoutineFileName, Message = "Invalid Routine File Name." },
      new StatusStruct { Code = (int)StatusCodes.InvalidConfigFileName, Message = "Invalid Config File Name." },
      new StatusStruct { Code = (int)StatusCodes.EngineIsStopping, Message = "Engine is stopping." },
      new StatusStruct { Code = (int)StatusCodes.EngineIsPaused, Message = "Engine is paused." },
      new StatusStruct { Code = (int)StatusCodes.EngineAlreadyRunning, Message = "Engine is already running." },
      new StatusStruct { Code = (int)StatusCodes.EngineIsIdle, Message = "Engine is idle." },
      new StatusStruct { Code = (int)StatusCodes.Error, Message = "Unknown Error." },
      new StatusStruct { Code = (int)StatusCodes.Success, Message = "Successful." },
      new StatusStruct { Code = (int)StatusCodes.Running, Message = "Routine is running." }
    };

    /// <summary>
    /// Does a linear search of Statuses; a code with no entry returns string.Empty rather than
    /// throwing.
    /// </summary>
    public static string StatusString(int StatusCode) {
      for (int i = 0, n = Statuses.Length; i < n; i++) {
        if (Statuses[i].Code == StatusCode) return Statuses[i].Message;
      }
      return string.Empty;
    }

    public string ConfigFileName { get; private set; }
    public string RoutineFileName { get; private set; }
    public DravaRel.ManagedEngine Engine { get; private set; }
    public DravaRel.ManagedLoggerObjectString Logger { get; private set; }
    public bool ConfigLoaded { get; private set; }

    public delegate void HeartbeatDelegate();
    public HeartbeatDelegate Heartbeat;

    private bool RoutineLoaded;

    /// <summary>
    /// Any Engine or Logger passed in is kept and is disposed by Dispose, so this object takes
    /// ownership of them.
    /// </summary>
    public RunRoutine(string ConfigFileName = null , string RoutineFileName = null , HeartbeatDelegate Heartbeat = null , DravaRel.ManagedEngine Engine = null , DravaRel.ManagedLoggerObjectString Logger = null) {
      this.UnloadAllThreads();

      this.ConfigFileName = ConfigFileName;
      this.RoutineFileName = RoutineFileName;
      this.Engine = Engine;
      this.Logger = Logger;
      this.Heartbeat = Heartbeat;

      this.ConfigLoaded = false;
      this.RoutineLoaded = false;
    }

    // Implement IDisposable.
    // Do not make this method virtual.
    // A derived class should not be able to override this method.
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // Dispose(bool disposing) executes in two distinct scenarios.
    // If disposing equals true, the method has been called directly
    // or indirectly by a user's code. Managed and unmanaged resources
    // can be disposed.
    // If disposing equals false, the method has been called by the
    // runtime from inside the finalizer and you should not reference
    // other objects. Only unmanaged resources can be disposed.
    private bool bDisposed = false;
    private void Dispose(bool bDisposing) {
      // Check to see if Dispose has already been called.
      if (!bDisposed) {
        // If disposing equals true, dispose all managed
        // and unmanaged resources.
        if (bDisposing) {
          // Dispose managed resources.
          if (this.Engine != null) {
            // Clearing the references makes every later operation return InvalidEngine instead of
            // touching a disposed engine.
            this.Engine.Dispose();
            this.Engine = null;
          }

          if (this.Logger != null) {
            this.Logger.Dispose();
            this.Logger = null;
          }
        }
        bDisposed = true;
      }
    }

    // Use C# destructor syntax for finalization code.
    // This destructor will run only if the Dispose method
    // does not get called.
    // It gives your base class the opportunity to finalize.
    // Do not provide destructors in types derived from this class.
    ~RunRoutine() {
      // Do not re-create Dispose clean-up code here.
      // Calling Dispose(false) is optimal in terms of
      // readability and maintainability.
      Dispose(false);
    }

    /// <summary>
    /// The heartbeat runs synchronously on the calling thread, so a slow callback delays the
    /// operation that raised it.
    /// </summary>
    private void InternalHeartbeat() {
      if (this.Heartbeat != null) this.Heartbeat();
    }

    /// <summary>
    /// Only missing parts are created. On success this returns the engine's state, e.g.
    /// EngineIsIdle (-2) for an idle engine, not Success (0).
    /// </summary>
    public int Initialize() {
      if (this.Engine == null) {
        this.Engine = new DravaRel.ManagedEngine();
        if (this.Engine == null) return (int)StatusCodes.EngineCreateError;
      }

      if (this.Logger == null) {
        this.Logger = new DravaRel.ManagedLoggerObjectString();
        if (this.Logger == null) return (int)StatusCodes.LoggerCreateError;
      }

      this.InternalHeartbeat();
      return this.EngineStatus();
    }

    public int LoadConfig() {
      if (this.Engine == null) return (int)StatusCodes.InvalidEngine;

      if (this.ConfigFileName == null || this.ConfigFileName == string.Empty || !File.Exists(this.ConfigFileName)) return (int)StatusCodes.InvalidConfigFileName;

      // Cleared first so that if XML_LoadConfig throws, ConfigLoaded stays false and LoadRoutine
      // and Start keep refusing.
      this.ConfigLoaded=false;
      // AppendIfExist is passed, so a second call loads on top of the configuration the engine
      // already holds.
      this.Engine.XML_LoadConfig(this.ConfigFileName, DravaRel.EngineLoadMode.AppendIfExist, this.Logger);
      this.ConfigLoaded = true;

      this.InternalHeartbeat();    
      return (int)StatusCodes.Success;
    }

    public int LoadConfig(string ConfigFileName) {
      // The new name is stored even when the load then fails.
      this.ConfigFileName=ConfigFileName;
      return this.LoadConfig();
    }

    public int UnloadAllThreads() {
      if (this.Engine == null) return (int)StatusCodes.InvalidEngine;

      this.InternalHeartbeat();
      this.Engine.UnloadAllThreads();
      // Any routine thread is gone after this, so Start, Pause, Run and Abort refuse until
      // LoadRoutine succeeds again.
      this.RoutineLoaded = false;
      this.InternalHeartbeat();

      return (int)StatusCodes.Success;
    }

    public int LoadRoutine () {
      if (this.Engine == null) return (int)StatusCodes.InvalidEngine;
      if (!this.ConfigLoaded) return (int) StatusCodes.ConfigNotLoaded;
      if (this.RoutineFileName == null || this.RoutineFileName == string.Empty || !File.Exists(this.RoutineFileName)) return (int) StatusCodes.InvalidRoutineFileName;

      // Unloading first leaves only the new routine in the engine; it also clears RoutineLoaded,
      // so a null result below leaves it false.
      int iStat = this.UnloadAllThreads();
      if (iStat != (int)StatusCodes.Success) return iStat;
      

      DravaRel.ManagedRoutineThread MRT = this.Engine.XML_LoadRoutineThread(RoutineFileName, this.Logger);
      if (MRT == null) return (int)StatusCodes.LoadRoutineError;
      this.RoutineLoaded = true;

      this.InternalHeartbeat();  
      return (int) StatusCodes.Success;
    }

    public int LoadRoutine(string RoutineFileName) {
      this.RoutineFileName = RoutineFileName;
      return LoadRoutine();
    }

    public int Start () {
      if (this.Engine == null) return (int)StatusCodes.InvalidEngine;
      if (!this.ConfigLoaded) return (int)StatusCodes.ConfigNotLoaded;
      if (!this.RoutineLoaded) return (int)StatusCodes.RoutineNotLoaded;

      int iStat = this.EngineStatus();
      // Starts only from idle; any other state, including Error, is handed back to the caller
      // unchanged.
      if (iStat != (int) StatusCodes.EngineIsIdle) return iStat;

      this.Engine.Start();
      return (int)StatusCodes.Success;
    }

    public int Pause () {
      if (this.Engine == null) return (int)StatusCodes.InvalidEngine;
      if (!this.ConfigLoaded) return (int)StatusCodes.ConfigNotLoaded;
      if (!this.RoutineLoaded) return (int)StatusCodes.RoutineNotLoaded;

      int iStat = this.EngineStatus();
      // EngineAlreadyRunning is the running state, so pausing is allowed only while running.
      if (iStat != (int)StatusCodes.EngineAlreadyRunning) return iStat;

      this.Engine.Pause();
      return (int)StatusCodes.Success;
    }

    public int Run () {
      if (this.Engine == null) return (int)StatusCodes.InvalidEngine;
      if (!this.ConfigLoaded) return (int)StatusCodes.ConfigNotLoaded;
      if (!this.RoutineLoaded) return (int)StatusCodes.RoutineNotLoaded;

      int iStat = this.EngineStatus();
      // Resumes only a paused engine.
      if (iStat != (int)StatusCodes.EngineIsPaused) return iStat;

      this.Engine.Run();
      return (int)StatusCodes.Success;
    }

    public int Abort () {
      if (this.Engine == null) return (int)StatusCodes.InvalidEngine;
      if (!this.ConfigLoaded) return (int)StatusCodes.ConfigNotLoaded;
      if (!this.RoutineLoaded) return (int)StatusCodes.RoutineNotLoaded;

      int iStat = this.EngineStatus();
      // Abort is refused only when idle; running, paused, stopping and unrecognised states are all
      // aborted.
      if (iStat == (int)StatusCodes.EngineIsIdle) return iStat;

      this.Engine.Abort();
      return (int)StatusCodes.Success;
    }

    public int EngineStatus (bool UpdateHeartbeat = true) {
      // The heartbeat fires before the null check, so it runs even with no engine; pass false to
      // poll without it.
      if (UpdateHeartbeat) this.InternalHeartbeat();
      if (this.Engine == null) return (int)StatusCodes.InvalidEngine;

      // Maps the engine's raw state 0 to 3 onto StatusCodes; any other value becomes Error.
      switch (this.Engine.GetStatus()) {
      case 0:
      return (int)StatusCodes.EngineIsIdle;

      case 1:
      return (int)StatusCodes.EngineAlreadyRunning;

      case 2:
      return (int)StatusCodes.EngineIsPaused;

      case 3:
      return (int)StatusCodes.EngineIsStopping;

      default: return (int)StatusCodes.Error; 
      }
      }
    }
  }
