using System;
using System.Threading;
using System.Windows.Forms;

namespace ZenraBex
{
    public static class GuiHelper
    {
        /// <summary>
        /// Waits the given milliseconds while the message loop keeps running, so the windows stay
        /// responsive.
        /// </summary>
        public static void Wait(int milliseconds = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(Math.Max(0, Math.Min(10, (int)(end - DateTime.Now).TotalMilliseconds)));
            }
            while (DateTime.Now < end);
        }
    }
}
