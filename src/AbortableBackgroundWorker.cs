using System.ComponentModel;
using System.Threading;

namespace quaviVio
{
    /// <summary>
    /// A BackgroundWorker whose work can be stopped at once with Abort, not only asked to cancel.
    /// </summary>
    public class AbortableBackgroundWorker : BackgroundWorker
    {
        private Thread workerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                // The aborted work reports as cancelled, and the pool thread lives on.
                e.Cancel = true;
                Thread.ResetAbort();
            }
            finally
            {
                workerThread = null;
            }
        }

        public void Abort()
        {
            if (workerThread != null)
            {
                workerThread.Abort();
                workerThread = null;
            }
        }
    }
}
