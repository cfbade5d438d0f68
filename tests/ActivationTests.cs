/*
 * Drives ActivationForm and Notification against a fresh database. Each test starts with
 * FreshDatabase and ends by closing windows and resetting settings. Message boxes are collected
 * through MessagesShownBy. A LicenceServer runs only inside using blocks, so outside them the
 * program reaches no server. The tests cover key checks and registration, starting and expiring a
 * trial, and the buy-now buttons.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using YouTube_Downloader.Antivirus;
using YouTube_Downloader.ApplicationRequirement;
using YouTube_Downloader.Connection;
using YouTube_Downloader.Windows;
using static YouTube_Downloader.Tests.Support;

namespace YouTube_Downloader.Tests
{
    public class ActivationTests : IDisposable
    {
        const string NotValid = "Sorry, the product key that you have entered is not valid. Please try again.";
        const string NoInternet = "Please Check your internet connection and try again.";
        readonly SQLiteProcess _SQLiteProcess = new SQLiteProcess();

        public ActivationTests()
        {
            FreshDatabase();
        }

        public void Dispose()
        {
            CloseWindowsAndResetSettings();
        }

        /// <summary>
        /// Writes the four key parts into myTextBox1 to myTextBox4, so parts must hold at least
        /// four strings.
        /// </summary>
        static void EnterKey(Form form, params string[] parts)
        {
            for (int i = 0; i < 4; i++)
                form.Controls["myTextBox" + (i + 1)].Text = parts[i];
        }

        [Fact]
        public void FullVersionKeyIsCheckedSentToTheServerAndRefused()
        {
            ActivationForm form = new ActivationForm();
            form.Show();
            Button activate = (Button)form.Controls["activateFull"];
            // An empty key is refused before any other check.
            Assert.Equal(new[] { "Please enter a product key and try again." }, MessagesShownBy(activate.PerformClick));
            EnterKey(form, "ABCD", "EFG", "IJKL", "MNOP");
            // EFG has three letters, and no server is running yet. Getting NotValid rather than a
            // connection message shows the key's shape is checked before any network call, and the
            // check also clears the first box.
            Assert.Equal(new[] { NotValid }, MessagesShownBy(activate.PerformClick));
            Assert.Equal("", form.Controls["myTextBox1"].Text);

            EnterKey(form, "ABCD", "EFGH", "IJKL", "MNOP");
            // A well-formed key with no server answering gives the connection message and adds no
            // VersionFull row.
            Assert.Equal(new[] { "Please connect to internet and try again." }, MessagesShownBy(activate.PerformClick));
            Assert.Empty(Rows(_SQLiteProcess.SelectFromFull()));

            using (LicenceServer server = new LicenceServer())
            {
                Assert.Equal(new[] { NotValid }, MessagesShownBy(activate.PerformClick));
                string mac = new InternetConnectionAndWebRequest().GetMacAddress();
                // The logged request must carry the parts joined with dashes, the MAC, MNOP as the
                // name, the machine name and a dotted IP address.
                Assert.Matches("GET /register\\?key=ABCD-EFGH-IJKL-MNOP&mac=" + mac + "&name=MNOP&machine=" + Regex.Escape(Environment.MachineName) + "&ip=[0-9.]+&", server.Requests);
            }
            // Unlike the no-server case, a refused registration still leaves one VersionFull row
            // of 365 days, while the settings stay at Trial with 7 days. The 365L is a long
            // because SQLite returns INTEGER columns as Int64.
            Assert.Equal(365L, Rows(_SQLiteProcess.SelectFromFull()).Single()["Days"]);
            Assert.Equal("Trial", Properties.Settings.Default.ActVersionType);
            Assert.Equal(7, Properties.Settings.Default.ActDaysRemaining);
        }

        [Fact]
        public void TrialStartsWithTheServersDaysOpensTheMainWindowAndLaterExpires()
        {
            ActivationForm form = new ActivationForm();
            form.Show();
            // The trial button is hidden on a fresh database, so the tests call its handler by
            // name instead of clicking it.
            Assert.False(form.Controls["activateTrial"].Visible);
            using (LicenceServer server = new LicenceServer())
            {
                Assert.Empty(MessagesShownBy(() => Call(form, "activateTrial_Click", form, EventArgs.Empty)));
                Assert.Contains("GET /trialdays?mac=", server.Requests);
            }
            Assert.Equal(7L, Rows(_SQLiteProcess.SelectFromTrial()).Single()["Days"]);
            Assert.Equal(0, Properties.Settings.Default.ActDaysRemaining);
            Assert.True(form.IsDisposed);
            Assert.Single(Application.OpenForms.OfType<mainForm>());

            // After this call, the next trial attempt reports expiry with no server running.
            _SQLiteProcess.UpdateDatabase(0, "", true);
            form = new ActivationForm();
            Assert.Equal(new[] { "Your 7 days trial period has been expired. We recommend you to buy full version of Lansatia HD Video Downloader." },
                MessagesShownBy(() => Call(form, "activateTrial_Click", form, EventArgs.Empty)));
        }

        [Fact]
        public void BuyNowGoesToTheBuyNowPageOnlyWhenTheServerAnswers()
        {
            ActivationForm form = new ActivationForm();
            Notification popUp = new Notification();
            form.Show();
            popUp.Show();
            Action buyInForm = ((Button)form.Controls["buyNowBtn"]).PerformClick;
            Action buyInPopUp = ((Button)popUp.Controls["btnbynow"]).PerformClick;
            // Combining the delegates with + clicks both buttons in turn, so one MessagesShownBy
            // call collects both messages.
            Assert.Equal(new[] { NoInternet, NoInternet }, MessagesShownBy(buyInForm + buyInPopUp));

            using (new LicenceServer())
            {
                // Both reach Process.Start(ExternalUrls.BuyNow); Mono 6.8 cannot hand an address to
                // a browser, so what it then says is its own error, not the connection message.
                Assert.DoesNotContain(NoInternet, MessagesShownBy(buyInForm + buyInPopUp));
                // The buy-now address is checked by fetching it over HTTP rather than through a
                // browser.
                Assert.Contains("<h1>Buy now</h1>", new InternetConnectionAndWebRequest().GetWebRequest(ExternalUrls.BuyNow));
            }
        }
    }
}
