using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Base of dialogs that stay up while work runs: RunAsyncOperation starts a delegate on a
    /// thread-pool thread, and IsAsyncBusy is true until every started delegate has returned.
    /// </summary>
    public class AsyncBaseDialog : Form
    {
        public delegate void AsyncProcessDelegate();

        private int busyCount;

        /// <summary>
        /// True once the dialog has been shown on screen.
        /// </summary>
        public bool IsPanelVisible { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            IsPanelVisible = true;
        }

        public bool IsAsyncBusy
        {
            get { return System.Threading.Volatile.Read(ref busyCount) > 0; }
        }

        protected void RunAsyncOperation(AsyncProcessDelegate d)
        {
            System.Threading.Interlocked.Increment(ref busyCount);
            d.BeginInvoke(AsyncOperationDone, d);
        }

        private void AsyncOperationDone(IAsyncResult ar)
        {
            try { ((AsyncProcessDelegate)ar.AsyncState).EndInvoke(ar); }
            finally { System.Threading.Interlocked.Decrement(ref busyCount); }
        }
    }
}
