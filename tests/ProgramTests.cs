/*
 * Starts the built program under mono as a separate process and works it through xdotool. xdotool
 * finds windows by exact title and clicks points scaled from designer coordinates to the real
 * window size. The second test instead runs the program's private thread-exception handler in this
 * process, using a form whose first paint throws. It then reads back both the message box text and
 * the error log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using YouTube_Downloader.Antivirus.Util;

namespace YouTube_Downloader.Tests
{
    /// <summary>
    /// Runs the program as a user does and works its windows with xdotool; checks the handler
    /// that Main joins to the window thread in this process.
    /// </summary>
    public class ProgramTests
    {
        static Process StartProgram()
        {
            return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YouTube_Downloader.exe") + "\"") { UseShellExecute = false });
        }

        static string[] XDoTool(string arguments)
        {
            // Output is read after exit. If xdotool is still running after 20 seconds, it is
            // killed and whatever it printed is returned, with empty lines dropped.
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                if (!xdotool.WaitForExit(20000))
                    xdotool.Kill();
                return xdotool.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        static string Window(string name)
        {
            // --sync waits until a visible window matches, and the ^ and $ anchors make the name
            // an exact match rather than a substring.
            return XDoTool("search --sync --onlyvisible --name ^" + name + "$").First();
        }

        /// <summary>
        /// Clicks the point given in the designer's coordinates of a form of the designer's size.
        /// </summary>
        static void Click(string window, int x, int y, int designWidth, int designHeight)
        {
            // getwindowgeometry --shell prints KEY=value lines that give WIDTH and HEIGHT. The
            // point is scaled by them, so (350, 226) in a 700 by 450 design lands at (700, 452) in
            // a 1400 by 900 window.
            var geometry = XDoTool("getwindowgeometry --shell " + window).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
            XDoTool(string.Format("mousemove --window {0} {1} {2} click 1", window, x * geometry["WIDTH"] / designWidth, y * geometry["HEIGHT"] / designHeight));
        }

        [Fact]
        public void ASecondStartExitsAndQuitInTheActivationWindowEndsTheProgram()
        {
            Process program = StartProgram();
            try
            {
                string main = Window("mainForm");
                Process second = StartProgram();
                // A second start must exit on its own within five seconds while the first keeps
                // running.
                Assert.True(second.WaitForExit(5000));
                Assert.False(program.HasExited);

                // Opens the activation window from the main one, then clicks its quit point, after
                // which the whole program must end.
                Click(main, 350, 226, 700, 450);
                Click(Window("ActivationForm"), 375, 156, 564, 253);
                Assert.True(program.WaitForExit(10000));
            }
            finally
            {
                // Kills a program left running by a failed step so it does not linger into later
                // tests.
                if (!program.HasExited)
                    program.Kill();
            }
        }

        [Fact]
        public void AnExceptionOnTheWindowThreadIsLoggedAndShown()
        {
            // Joined as Main joins it.
            ThreadExceptionEventHandler handler = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), typeof(Program).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static));
            string log = Path.Combine(new CommonUtil().GetCommonAppDataPath(), "ErrorLog.txt");
            // Deleting the old log makes the Contains check below match only text written in this
            // run.
            File.Delete(log);
            Application.ThreadException += handler;
            try
            {
                var shown = Support.MessagesShownBy(() =>
                {
                    using (Form failing = new Form())
                    {
                        bool thrown = false;
                        // The flag limits the throw to the first paint, so later repaints while
                        // the message box is up do not raise again. The loop pumps messages until
                        // that paint has happened.
                        failing.Paint += delegate { if (!thrown) { thrown = true; throw new InvalidOperationException("window thread fault"); } };
                        failing.Show();
                        while (!thrown)
                            Application.DoEvents();
                    }
                });
                Assert.Equal(new[] { "window thread fault" }, shown);
                Assert.Contains("Program-Application_ThreadException: window thread fault", File.ReadAllText(log));
            }
            finally
            {
                Application.ThreadException -= handler;
            }
        }
    }
}
