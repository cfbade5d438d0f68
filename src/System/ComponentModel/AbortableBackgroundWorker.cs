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
                this.workerThread = null;
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true; //We must set Cancel property to true!
                Thread.ResetAbort(); //Prevents ThreadAbortException propagation
            }
        }

        public void Abort()
        {
            if (IsBusy == false)
                return;

            // Sets CancellationPending first, so a handler that polls it can stop on its own.
            this.CancelAsync();
            try
            {
                if (this.workerThread != null)
                {
                    // The abort surfaces as ThreadAbortException inside OnDoWork, which turns it
                    // into a cancellation rather than an error.
                    this.workerThread.Abort();
                    this.workerThread = null;
                }
            }
            catch
            { 
            }
        }

    }
}
