using System;
using System.Threading;
using System.Windows.Forms;

namespace ZenraBex
{
    public static class GuiHelper
    {
        /// <summary>
        /// Waits the given milliseconds while the message loop keeps running, so the windows stay
        /// responsive. On a wait dialog's operation (a thread-pool thread) it only waits: that thread
        /// owns no window, and pumping there would race the UI thread.
        /// </summary>
        public static void Wait(int milliseconds = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                if (!Thread.CurrentThread.IsThreadPoolThread) Application.DoEvents();
                Thread.Sleep(Math.Max(0, Math.Min(10, (int)(end - DateTime.Now).TotalMilliseconds)));
            }
            while (DateTime.Now < end);
        }
    }
}
