/*
 * Tests AbortableBackgroundWorker in two modes. RunWork is expected to run DoWork and raise
 * RunWorkerCompleted synchronously on the calling thread, passing either the result or the thrown
 * exception. RunWorkerAsync followed by Abort must end a worker that is blocked forever and report
 * it as cancelled.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Xunit;

namespace YouTube_Downloader.Tests
{
    public class AbortableBackgroundWorkerTests
    {
        [Fact]
        public void RunWorkCompletesOnTheCallersThreadWithTheResultOrTheError()
        {
            AbortableBackgroundWorker worker = new AbortableBackgroundWorker();
            RunWorkerCompletedEventArgs completed = null;
            int completedOn = 0;
            worker.DoWork += (s, e) => { if ((string)e.Argument == "fail") throw new InvalidOperationException("boom"); e.Result = "done " + e.Argument; };
            worker.RunWorkerCompleted += (s, e) => { completed = e; completedOn = Thread.CurrentThread.ManagedThreadId; };

            worker.RunWork("job");
            // Reading completed right after RunWork returns only works if the completion already
            // happened synchronously.
            Assert.Equal("done job", completed.Result);
            // Equal thread ids prove the handler ran on the test's own thread and not on a pool
            // thread.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, completedOn);

            worker.RunWork("fail");
            Assert.Equal("boom", completed.Error.Message);
        }

        [Fact]
        public void AbortEndsARunningWorkerAsCancelled()
        {
            AbortableBackgroundWorker worker = new AbortableBackgroundWorker();
            ManualResetEvent started = new ManualResetEvent(false), finished = new ManualResetEvent(false);
            RunWorkerCompletedEventArgs completed = null;
            // Because DoWork sleeps forever, only Abort can finish it. The 5-second waits turn a
            // hang into a failed assertion.
            worker.DoWork += (s, e) => { started.Set(); Thread.Sleep(Timeout.Infinite); };
            worker.RunWorkerCompleted += (s, e) => { completed = e; finished.Set(); };

            worker.RunWorkerAsync();
            Assert.True(started.WaitOne(5000));
            worker.Abort();

            Assert.True(finished.WaitOne(5000));
            Assert.True(completed.Cancelled);
        }
    }
}
