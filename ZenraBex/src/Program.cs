/*
 * Starts the application: Main sets process-wide state, declares the optional command-line
 * switches, and then takes one of two paths. With arguments, it records the simulation and
 * batch-analysis flags in appSettings. In simulation mode it also hands a native interceptor a
 * simulator callback, a logger callback and a log file handle; it then parses the switches and
 * either passes a plate path to an existing main form or runs a new one. Without arguments, it
 * settles mutex names through RunZenraBexDueToMutexCondition and IsZenraBexAlreadyRunning, adds
 * the mouse message filter, shows the splash and runs the main form. After the message loop ends,
 * the interceptor is removed and the log stream flushed.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;

using ExceptionHandling;

using CMDLine;

#endregion

namespace ZenraBex
{
  /// <summary>
  /// Program
  /// </summary>
  internal static class Program
  {
    /// <summary>
    /// Application Mutex/Single instance through.
    /// </summary> 
    public static Mutex ApplicationMutex;

    /// <summary>
    /// The Global prefix makes the name visible across all logon sessions; further instances use it
    /// with a digit appended, as in Global\DravaRelMutex3.
    /// </summary>
    public const string DefaultMutexName = @"Global\DravaRelMutex";

    /// <summary>
    /// Native code receives only function pointers made from these delegates, and a collected
    /// delegate would leave its pointer dangling, so the static fields keep both reachable for the
    /// whole run.
    /// </summary>
    private static Delegate simDelegate;
    private static Delegate logDelegate;

    private static MainForm QSMainform;

    /// <summary>
    /// Set to true just before the splash is shown on the no-argument path; nothing in this class
    /// sets it back.
    /// </summary>
    public static bool SplashCurrentlyShown = false;

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
      UnhandledExceptionManager.AddHandler(false);

      //
      //  Prevent the system from sleeping.
      //
      uint previousExecState = 0;
      // Because ES_CONTINUOUS is included, the requirement stays in force until another call
      // changes it, instead of only resetting the idle timer once.
      PowerManagement.SetThreadExecutionState(PowerManagement.ES_CONTINUOUS | PowerManagement.ES_SYSTEM_REQUIRED, ref previousExecState);

      // Invariant culture makes number parsing and formatting on this thread independent of
      // regional settings, and makes the ToLower match below culture-neutral.
      Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
      Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;

      WritableAppSettings.Install(); // Mono: appSettings writable in memory, as the switches below need
      // Only the file's existence is checked, never its content, and this happens before any
      // argument is read.
      if (File.Exists(@"C:\DrariRel\Startup\EnableLabSettings"))
      {
        ConfigurationManager.AppSettings["IsLabSettings"] = "true";
      }

      FileStream fde = null;
      DropletReaderInterceptor dri = null;

      // Decides whether the interceptor is installed, and keeps a simulation launch from
      // forwarding a plate to an existing main form.
      bool SimulationModeCmdLineParameterFound = false;

      QSApplicationSettings.ReadSettings();
      // Every switch is optional and takes a string value; the parser itself is later handed to
      // MainForm.
      CMDLineParser cmdLineParser = new CMDLineParser();
      cmdLineParser.throwInvalidOptionsException = false;
      //Allows comma delimited commands to parse, like in the autoupdate command.
      cmdLineParser.AddHelpOption();
      cmdLineParser.AddStringParameter("-t", "Filename", required: false);
      cmdLineParser.AddStringParameter("-r", "RawDataFolder", required: false);
      cmdLineParser.AddStringParameter("-i", "InputFilename", required: false);
      cmdLineParser.AddStringParameter("-e", "OutputExportTable", required: false);
      //batch reprocessing options
      cmdLineParser.AddStringParameter("-a", "ReprocessMinAmplitude", required: false);
      cmdLineParser.AddStringParameter("-f", "ReprocessFixedOffset", required: false);
      cmdLineParser.AddStringParameter("-p", "ReprocessMinPeakSeparation", required: false);
      cmdLineParser.AddStringParameter("-c", "OutputExportAmplitudes", required: false);
      cmdLineParser.AddStringParameter("-o", "OutputFilename", required: false);
      cmdLineParser.AddStringParameter("-d", "OutputDirectory", required: false);
      cmdLineParser.AddStringParameter("-m", "ReprocessClusterMode", required: false);
      cmdLineParser.AddStringParameter("-dv", "ReprocessDropletVolume", required: false);

      if (args.Length > 0)
      {
        //
        // Check for Simulation mode cmd line.
        //
        try
        { for (int i = 0; i < args.Length; i++)
          {
            if (args[i] != null)
            {
              if (args[i].ToLower().Equals("-simulation"))
              {
                ConfigurationManager.AppSettings["IsSimulation"] = "true";
                SimulationModeCmdLineParameterFound = true;
              }
              else if (String.Compare(args[i], "-batchanalysis", true) == 0)
              {
                ConfigurationManager.AppSettings["InBatchAnalysisMode"] = "true";
              }
            }
          }
        }
        catch (Exception e)
        {
          // A failure only prints its message; startup continues with whatever flags were already
          // set.
          Console.WriteLine(e.Message);
        }

        //
        //  Give a chance to Simulation Mode to Log inside the Reader.
        //
        if (SimulationModeCmdLineParameterFound)
        {
          // FileMode.Create truncates any earlier log, so each simulation run starts a fresh file,
          // and FileShare.ReadWrite lets other handles open it meanwhile.
          string logfilename = @"C:\DrariRel\QuantaLog.txt";
          fde = new FileStream(logfilename, FileMode.Create,
                                             FileAccess.Write, FileShare.ReadWrite);

          // The raw handle holds no reference of its own, so the FileStream must stay open while
          // the interceptor may write to it; Main keeps it until its end, where it is only
          // flushed.
          IntPtr FileIOHandle = fde.SafeFileHandle.DangerousGetHandle();

          try
          {
            DropletReaderDeviceIoControlLoggerProxy drdiol =
              new DropletReaderDeviceIoControlLoggerProxy((Stream)fde);

            DeviceIoControlProxy sim = new DeviceIoControlProxy();

            logDelegate = new DropletReaderDeviceIoControlLoggerProxy.DeviceIoControlDelegate(drdiol.LogDeviceIoControl2);
            simDelegate = new DeviceIoControlProxy.DeviceIoControlDelegate(sim.DeviceIoControl);
            IntPtr logFunctionPointer = Marshal.GetFunctionPointerForDelegate(logDelegate);
            IntPtr simFunctionPointer = Marshal.GetFunctionPointerForDelegate(simDelegate);
            dri = new DropletReaderInterceptor();
            dri.InstallInProcLogAndSim(simFunctionPointer, logFunctionPointer, FileIOHandle);
          }

          catch
          {
            // If any step fails, a partly installed interceptor is removed and the log is flushed;
            // startup continues, and the simulation flag stays set.
            if (dri != null)
            {
              dri.Uninstall();
            }
            fde.Flush();
          }
        }

        //  Parse CMD Line, determine if help was asked
        try
        {
          // A parse error prints the message and the help text, and startup continues with
          // whatever was parsed.
          cmdLineParser.Parse(args);
        }
        catch (CMDLine.CMDLineParser.CMDLineParserException e)
        {
          Console.WriteLine("Error: " + e.Message);
          cmdLineParser.HelpMessage();
        }

        // When ApplicationMutex is the same object as MainForm.MainFormMutex, the existing
        // MainForm.QSMainForm is reused, and no new message loop starts.
        if ((ApplicationMutex != null) && (MainForm.MainFormMutex == Program.ApplicationMutex))
        {
          MainForm.QSMainForm.TopMost = true;
          if ((MainForm.QSMainForm.QSMode != MainForm.AppMode.RUN) && (args != null) && (SimulationModeCmdLineParameterFound == false))
          {
            // One argument is taken as a plate path; with two, no switch may have matched, and the
            // first must name ZenraBex.exe. For example, arguments ...\ZenraBex.exe and P open P.
            if (args.Count() == 1)
              MainForm.QSMainForm.CommandLineDrivenOpenPlate(args[0]);
            else if ((cmdLineParser._matchedSwitches.Count == 0) && (cmdLineParser._unmatchedArgs.Count == 2))
            {
              if (Path.GetFileName(args[0]) == "ZenraBex.exe")
              {
                MainForm.QSMainForm.CommandLineDrivenOpenPlate(args[1]);
              }
            }
          }

          return;
        }
        else
        {
          // This path neither shows the splash nor adds the mouse filter.
          Application.Run(QSMainform = new MainForm(args, cmdLineParser));
        }
      }
      else
      {
        bool TooManyInstancesRunning;
        string currentmutexName = string.Empty;
        string newmutexName = string.Empty;
        // When no name is free, the call shows its error box and returns false, and Main ends
        // before any window exists.
        bool runZenraBex = RunZenraBexDueToMutexCondition(showMessageBox: true, out TooManyInstancesRunning, currentMutexName: ref currentmutexName, newMutexName: ref newmutexName);
        if (!runZenraBex)
        {
          return;
        }

        string alreadyRunningMutexName = string.Empty;
        // The name comes back as DefaultMutexName when that mutex exists; otherwise it stays
        // empty.
        bool instanceOfZenraBexAlreadyRunning = IsZenraBexAlreadyRunning(ref alreadyRunningMutexName);

        // ApplicationMutex is taken under currentmutexName, which is always DefaultMutexName, when
        // this is the first instance (newmutexName never set) or when the probe reported that same
        // name; otherwise it stays null.
        if (string.IsNullOrEmpty(newmutexName) || currentmutexName == alreadyRunningMutexName)
        {
          if (string.IsNullOrEmpty(newmutexName))
          {
            MainForm.InitialInstanceMutexName = currentmutexName;
          }
          ApplicationMutex = new System.Threading.Mutex(true, currentmutexName, out bool createdNew);
        }
        else
        {
          ApplicationMutex = null;
        }

        // Both calls must precede the first window, here the splash;
        // SetCompatibleTextRenderingDefault throws once a window exists.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        //
        //  Add message filters.
        //
        SetMessageFiltering();

        // Enable the splash
        //
        SplashCurrentlyShown = true;
        SplashScreen.ShowSplash();

        // MainForm receives null arguments and a null parser on this path; Application.Run returns
        // when the form closes.
        Application.Run(QSMainform = new MainForm(null, null));
      }

      // Reached after either Application.Run returns: the interceptor is removed first, then the
      // log stream is flushed.
      if (dri != null)
      {
        dri.Uninstall();
      }

      if (fde != null)
      {
        fde.Flush();
      }
    }

    /// <summary>
    /// Does nothing unless both folders exist. It writes one file per routine subfolder, replaced
    /// on each run; subfolder PCR gives C:\DrariRel\Logs\PCR_Manifest.txt.
    /// </summary>
    private static void GenerateRoutineManifestLogs()
    {
      if ((!Directory.Exists(@"C:\DrariRel\Routines\Standard")) || !Directory.Exists(@"C:\DrariRel\Logs"))
      {
        return;
      }

      DirectoryInfo routinesFolder = new DirectoryInfo(@"C:\DrariRel\Routines\Standard");
      foreach (DirectoryInfo subfolder in routinesFolder.GetDirectories())
      {
        Dictionary<string, string> manifest = RoutinesManifest.CreateManifest(subfolder);
        string manifestLogFilepath = Path.Combine(@"C:\DrariRel\Logs", subfolder.Name + "_Manifest.txt");
        // FileMode.Create replaces any earlier log for the same subfolder.
        FileStream fileStream = new FileStream(manifestLogFilepath, FileMode.Create, FileAccess.Write);
        
        // Disposing the StreamWriter also closes the FileStream beneath it.
        using(StreamWriter sw = new StreamWriter(fileStream))
        {
          foreach (KeyValuePair<string, string> kvp in manifest)
          {
            // Key A with value B becomes a line of twelve spaces, then { "A", "B" } and a trailing
            // comma.
            string line = "            { \"" + kvp.Key + "\", \"" + kvp.Value + "\" },";
            sw.WriteLine(line);
          }
        }
      }

      return;
    }

    // Handles the MouseMove event.
    private static void OnGlobalMouseMove(object sender, MouseEventArgs e)
    {
    }

    // Handles the MouseUp event.
    private static void OnGlobalMouseUp(object sender, MouseEventArgs e)
    {
    }

    // Handles the MouseDown event.
    private static void OnGlobalMouseDown(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Sees each message taken from this thread's queue before dispatch. Mouse moves and left or
    /// right button presses and releases raise the static events, which start with an empty handler
    /// so they can be raised without a null check; double-clicks, wheel, middle and X button
    /// messages raise nothing.
    /// </summary>
    private class MouseMessageFilter : IMessageFilter
    {
      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_mousemove
      private const int WM_MOUSEMOVE = 0x0200;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_lbuttondown
      private const int WM_LBUTTONDOWN = 0x0201;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_lbuttonup
      private const int WM_LBUTTONUP = 0x0202;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_lbuttondblclk
      private const int WM_LBUTTONDBLCLK = 0x0203;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_rbuttondown
      private const int WM_RBUTTONDOWN = 0x0204;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_rbuttonup
      private const int WM_RBUTTONUP = 0x0205;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_rbuttondblclk
      private const int WM_RBUTTONDBLCLK = 0x0206;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_mbuttondown
      private const int WM_MBUTTONDOWN = 0x0207;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_mbuttonup
      private const int WM_MBUTTONUP = 0x0208;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_mbuttondblclk
      private const int WM_MBUTTONDBLCLK = 0x0209;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_mousewheel
      private const int WM_MOUSEWHEEL = 0x020A;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_xbuttondown
      private const int WM_XBUTTONDOWN = 0x020B;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_xbuttonup
      private const int WM_XBUTTONUP = 0x020C;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_xbuttondblclk
      private const int WM_XBUTTONDBLCLK = 0x020D;

      // https://learn.microsoft.com/en-us/windows/win32/inputdev/mouse-input-notifications#wm_mousehwheel
      private const int WM_MOUSEHWHEEL = 0x020E;

      /// <summary>  
      /// Event that represents a global MouseMove event.  
      /// </summary>  
      public static event MouseEventHandler MouseMove = delegate { };

      /// <summary>  
      /// Event that represents a global MouseUp event.  
      /// </summary>  
      public static event MouseEventHandler MouseUp = delegate { };

      /// <summary>  
      /// Event that represents a global MouseDown event.  
      /// </summary>  
      public static event MouseEventHandler MouseDown = delegate { };

      public bool PreFilterMessage(ref Message m)
      {
        // Filter MouseMove event  
        if (m.Msg == WM_MOUSEMOVE)
        {
          var pos = System.Windows.Forms.Control.MousePosition;
          // The position comes from Control.MousePosition in screen coordinates, not from the
          // message parameters; the sender is null, the button is None, and the click count is
          // zero.
          MouseMove(null, new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
        } // Filter MouseUp event  
        else if (m.Msg == WM_LBUTTONUP)
        {
          var pos = System.Windows.Forms.Control.MousePosition;
          MouseUp(null, new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
        } // Filter MouseDown event  
        else if (m.Msg == WM_LBUTTONDOWN)
        {
          var pos = System.Windows.Forms.Control.MousePosition;
          MouseDown(null, new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
        }
        else if (m.Msg == WM_RBUTTONUP)
        {
          var pos = System.Windows.Forms.Control.MousePosition;
          // Left and right releases raise the same MouseUp event with MouseButtons.None, so
          // handlers cannot tell the buttons apart.
          MouseUp(null, new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
        } // Filter MouseDown event  
        else if (m.Msg == WM_RBUTTONDOWN)
        {
          var pos = System.Windows.Forms.Control.MousePosition;
          MouseDown(null, new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
        }

        // Returning false lets every message reach its window as usual; the filter only observes.
        return false;
      }
    }

    /// <summary>
    /// Only DefaultMutexName is ever probed. If that mutex already exists, the result is true with
    /// that name. If the probe creates it, createdNew becomes true, so the loop ends after one pass
    /// and the method returns false with mutexName unchanged.
    /// </summary>
    public static bool IsZenraBexAlreadyRunning(ref string mutexName)
    {
      bool createdNew = false;
      int mutexcnt = 1;
      string mutexnameLocal = DefaultMutexName;
      while (createdNew == false)
      {
        //
        // detect if multi instance of ZenraBex is running by opening the mutex
        //
        Mutex probeMutex = new Mutex(true, mutexnameLocal, out createdNew);
        if (createdNew == false)
        {
          mutexName = mutexnameLocal;
          return true;
        }
        mutexnameLocal = DefaultMutexName + mutexcnt.ToString();
        mutexcnt++;
        if (mutexcnt >= 10)
        {
          mutexName = "";
          return false;
        }
      }
      return false;
    }

    /// <summary>
    /// Tries DefaultMutexName, then the names ending 1 through 8, and the first free one becomes
    /// newMutexName. With the default and the name ending 1 taken, newMutexName ends as
    /// Global\DravaRelMutex2.
    /// </summary>
    public static bool RunZenraBexDueToMutexCondition(bool showMessageBox, out bool TooManyInstancesRunning, ref string currentMutexName, ref string newMutexName)
    {
      bool createdNew = false;
      TooManyInstancesRunning = false;
      MainForm.MutexName = Program.DefaultMutexName;
      MainForm.MainFormMutex = new Mutex(true, MainForm.MutexName, out createdNew);
      int mutexcnt = 1;
      // currentMutexName is always DefaultMutexName. A first instance returns true here with
      // newMutexName left as passed in, which is how Main detects it.
      currentMutexName = MainForm.MutexName;
      if (createdNew)
      {
        return true;
      }
      string mutexnameLocal = Program.DefaultMutexName;
      // The first pass retries the default name, which exists, so newMutexName tracks the last
      // taken name until a free one turns up.
      while (createdNew == false)
      {

        //
        // detect if multi instance of ZenraBex is running by opening the mutex
        //
        MainForm.MainFormMutex = new Mutex(true, mutexnameLocal, out createdNew);
        if (createdNew == false)
        {
          newMutexName = mutexnameLocal;
          mutexnameLocal = Program.DefaultMutexName + mutexcnt.ToString();
          mutexcnt++;
          // The counter reaches 10 right after the name ending 8 is probed, so nine names are
          // tried before giving up.
          if (mutexcnt >= 10)
          {
            if (showMessageBox)
            {
              MessageBox.Show("Only 10 instances of ZenraBex are allowed to run.", "Error - Unable To Run ZenraBex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            TooManyInstancesRunning = true;
            newMutexName = "";
            // On failure, MainFormMutex is reopened on the default name and newMutexName is
            // cleared, and Main exits on the false result.
            MainForm.MainFormMutex = new Mutex(true, MainForm.MutexName, out createdNew);
            return false;
          }
          continue;
        }
        else
        {
          // The first free name ends the search and becomes newMutexName.
          newMutexName = mutexnameLocal;
          MainForm.MainFormMutex = new Mutex(true, mutexnameLocal, out createdNew);
          break;
        }
      }
      return true;
    }

    /// <summary>
    /// The filter belongs to the calling thread's message loop, so this must run on the UI thread
    /// before Application.Run. Each call adds another filter and another subscription per event, so
    /// repeated calls multiply how often each handler runs.
    /// </summary>
    public static void SetMessageFiltering()
    {
      Application.AddMessageFilter(new MouseMessageFilter());

      // Subscribe to the MouseMove event.
      MouseMessageFilter.MouseMove += OnGlobalMouseMove;

      // Subscribe to the MouseUp event.
      MouseMessageFilter.MouseUp += OnGlobalMouseUp;

      // Subscribe to the MouseDown event.
      MouseMessageFilter.MouseDown += OnGlobalMouseDown;
    }
  }
}
