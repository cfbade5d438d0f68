using System;
using System.Threading;

namespace System.ComponentModel
{
    public class AbortableBackgroundWorker : BackgroundWorker
    {
        private Thread workerThread;
        private Object _tag;
        public AbortableBackgroundWorker()
            : base()
        {
            // Abort calls CancelAsync, which throws unless cancellation is supported.
            this.WorkerSupportsCancellation = true;
            this.WorkerReportsProgress = true;
        }

        public void RunWork(object objectState)
        {
            DoWorkEventArgs e = new DoWorkEventArgs(objectState);
            Exception error = null;
            try
            {
                this.OnDoWork(e);
            }
            catch (Exception ex)
            {
                error = ex;
            }

            // Completion is raised on the calling thread; a handler exception is passed as Error
            // instead of propagating.
            this.OnRunWorkerCompleted(new RunWorkerCompletedEventArgs(e.Result, error, e.Cancel));
        }

        public Object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Recorded so Abort can reach the thread running the handler, whether a pool thread
            // from RunWorkerAsync or the caller's own thread in RunWork.
            this.workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true; //We must set Cancel property to true!
                Thread.ResetAbort(); //Prevents ThreadAbortException propagation
            }
            finally
            {
                // Cleared however the handler ends, so a later Abort cannot reach a thread that
                // has gone back to other work.
                this.workerThread = null;
            }
        }

        public void Abort()
        {
            // Sets CancellationPending first, so a handler that polls it can stop on its own. Only
            // RunWorkerAsync clears that flag again, so a RunWork run is reached by the abort alone.
            if (IsBusy)
                this.CancelAsync();
            try
            {
                // Read once, so a handler that ends between the test and the abort cannot make it null.
                Thread thread = Interlocked.Exchange(ref this.workerThread, null);
                if (thread != null)
                {
                    // The abort surfaces as ThreadAbortException inside OnDoWork, which turns it
                    // into a cancellation rather than an error.
                    thread.Abort();
                }
            }
            catch
            { 
            }
        }

    }
}
