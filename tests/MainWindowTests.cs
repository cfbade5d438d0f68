/*
 * Drives the activation and main windows inside the test process. Keystrokes are fed as window
 * messages through reflection, pastes go through the box's command-key handler, and buttons are
 * pressed with PerformClick. Dispose closes all forms and resets settings after each test, so a
 * version type or pop-up from one test does not reach the next.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using YouTube_Downloader.Windows;
using static YouTube_Downloader.Tests.Support;

namespace YouTube_Downloader.Tests
{
    public class MainWindowTests : IDisposable
    {
        public void Dispose()
        {
            CloseWindowsAndResetSettings();
        }

        static void Type(Form form, string keys)
        {
            foreach (char key in keys)
            {
                // 0x0102 is WM_CHAR. Passing it straight to the focused box's protected WndProc
                // makes the box handle it as a typed key. DoEvents then lets focus changes settle
                // before the next key.
                Message message = Message.Create(form.ActiveControl.Handle, 0x0102, (IntPtr)key, IntPtr.Zero);
                Call(form.ActiveControl, "WndProc", message);
                Application.DoEvents();
            }
        }

        static bool Eventually(Func<bool> condition)
        {
            // Polls up to 100 times, 20 ms apart (about two seconds), pumping messages so that
            // posted changes can land. The final check gives the answer.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        static string[] Boxes(Form form)
        {
            return new[] { "myTextBox1", "myTextBox2", "myTextBox3", "myTextBox4" }.Select(name => form.Controls[name].Text).ToArray();
        }

        [Fact]
        public void TypedKeysTurnUpperCaseAndMoveBetweenBoxes()
        {
            ActivationForm form = new ActivationForm();
            form.Show();
            form.Controls["myTextBox1"].Focus();
            Type(form, "abcdefgh");
            // No "e" appears anywhere: four keys fill the first box, focus ends in the second, and
            // the keys after that arrive upper-cased.
            Assert.Equal(new[] { "ABCD", "FGH", "", "" }, Boxes(form));
            Assert.Same(form.Controls["myTextBox2"], form.ActiveControl);

            // The backspace that empties the second box moves back to the first.
            Type(form, "\b\b\b");
            Assert.Equal(new[] { "ABCD", "", "", "" }, Boxes(form));
            Assert.Same(form.Controls["myTextBox1"], form.ActiveControl);
        }

        [Fact]
        public void PastingAKeySpreadsItOverTheFourBoxes()
        {
            ActivationForm form = new ActivationForm();
            form.Show();
            Clipboard.SetText("abcd-efgh-ijkl-mnop");
            // Ctrl+V in the third box still fills all four boxes from the first one. It drops the
            // dashes and keeps the pasted case, unlike typed keys. The true result means the key
            // was handled.
            Assert.True((bool)Call(form.Controls["myTextBox3"], "ProcessCmdKey", new Message(), Keys.Control | Keys.V));
            Assert.Equal(new[] { "abcd", "efgh", "ijkl", "mnop" }, Boxes(form));

            // Sixteen characters without dashes are split into groups of four, this time pasted
            // with Shift+Insert from the first box.
            Clipboard.SetText("QRSTUVWXYZ123456");
            Call(form.Controls["myTextBox1"], "ProcessCmdKey", new Message(), Keys.Shift | Keys.Insert);
            Assert.Equal(new[] { "QRST", "UVWX", "YZ12", "3456" }, Boxes(form));
        }

        [Fact]
        public void TrialCopyShowsOneBuyNowPopUpAtTheBottomRight()
        {
            new mainForm().Show();
            // A second main window must not add a second pop-up, so Single also checks the count.
            new mainForm().Show();
            Notification popUp = Application.OpenForms.OfType<Notification>().Single();
            // The expected corner is the bottom right of the work area that reaches furthest right
            // across all screens.
            Rectangle area = Screen.AllScreens.Select(s => s.WorkingArea).OrderByDescending(a => a.Right).First();
            Assert.Equal(new Point(area.Right, area.Bottom), new Point(popUp.Right, popUp.Bottom));

            ((Button)popUp.Controls["notificationclose"]).PerformClick();
            Assert.Empty(Application.OpenForms.OfType<Notification>());

            // A full copy shows no pop-up.
            Properties.Settings.Default.ActVersionType = "Full";
            new mainForm().Show();
            Assert.Empty(Application.OpenForms.OfType<Notification>());
        }

        [Fact]
        public void MainWindowOpensActivationMinimizesAndEndsTheProgramOnClose()
        {
            Properties.Settings.Default.ActVersionType = "Full";
            mainForm main = new mainForm();
            // The clicks run from Shown, inside the loop started by Application.Run. Clicking
            // closeMain is what ends that loop so the test can go on.
            main.Shown += delegate
            {
                ((Button)main.Controls["activateMain"]).PerformClick();
                ActivationForm activation = Application.OpenForms.OfType<ActivationForm>().Single();
                ((Button)activation.Controls["minimizeactivationfrom"]).PerformClick();
                Assert.True(Eventually(() => activation.WindowState == FormWindowState.Minimized));
                ((Button)activation.Controls["activationclose"]).PerformClick();
                Assert.True(activation.IsDisposed);

                ((Button)main.Controls["minimizeMain"]).PerformClick();
                Assert.True(Eventually(() => main.WindowState == FormWindowState.Minimized));
                ((Button)main.Controls["closeMain"]).PerformClick();
            };
            Application.Run(main);
            Assert.True(main.IsDisposed);
        }
    }
}
