// Stand-in for the ExceptionHandling library's UnhandledExceptionManager: Program.Main calls AddHandler(false) first
// thing, so that an exception nobody catches is reported (console and log file, plus a message box for a windowed
// program) before the process ends.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ExceptionHandling
{
    public static class UnhandledExceptionManager
    {
        private static bool consoleApp;

        /// <summary>Hooks the UI-thread and app-domain unhandled-exception events; consoleApp leaves out the message box.</summary>
        public static void AddHandler(bool consoleApp = false)
        {
            UnhandledExceptionManager.consoleApp = consoleApp;
            if (!consoleApp)
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => Report(e.Exception);
            }
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Report(e.ExceptionObject as Exception);
        }

        private static void Report(Exception ex)
        {
            string text = DateTime.Now + " unhandled exception in " + AppDomain.CurrentDomain.FriendlyName + Environment.NewLine + ex;
            Console.Error.WriteLine(text);
            try { File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnhandledExceptionLog.txt"), text + Environment.NewLine); }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            if (!consoleApp)
                MessageBox.Show(ex?.Message + Environment.NewLine + Environment.NewLine + "The program will close.", "Unhandled error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Environment.Exit(1);
        }
    }
}
