using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace YouTube_Downloader.Tests
{
    /// <summary>
    /// Runs the licence-server stand-in from stubs/ and keeps the request lines it logs.
    /// </summary>
    public sealed class LicenceServer : IDisposable
    {
        readonly Process _Process;
        readonly List<string> _Log = new List<string>();

        public LicenceServer()
        {
            _Process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Support.RepoRoot, "stubs", "licence_server.py") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            });
            ManualResetEvent listening = new ManualResetEvent(false);
            // The handler is attached before BeginErrorReadLine starts raising events, so no early
            // line is missed. It runs off the test thread, hence the lock it shares with Requests.
            _Process.ErrorDataReceived += (s, e) =>
            {
                lock (_Log) _Log.Add(e.Data);
                if (e.Data != null && e.Data.StartsWith("listening"))
                    listening.Set();
            };
            _Process.BeginErrorReadLine();
            if (!listening.WaitOne(10000))
                throw new TimeoutException("the licence server stand-in did not start");
        }

        public string Requests
        {
            get { lock (_Log) return string.Join("\n", _Log); }
        }

        public void Dispose()
        {
            _Process.Kill();
            _Process.WaitForExit();
        }
    }
}
