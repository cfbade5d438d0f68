/*
 * Runs the license activation window. The user types or pastes a key into four four-character
 * boxes, then either registers it as a full license with a web service or starts a trial.
 * activateFull_Click builds the key through ReturnActivationKey and gathers machine details: MAC
 * address, machine name, host IP and an optional geolocation lookup. It sends them to the
 * registration URL, shows the reply through ValidateKey, and on an accepted code with positive
 * remaining days stores the license in application settings and restarts. activateTrial_Click
 * fetches trial days from the server, saves them and swaps this form for the main form, while the
 * key-press and paste handlers keep the four boxes filled in order.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using YouTube_Downloader.ApplicationRequirement;
using YouTube_Downloader.Antivirus;
using System.Management;
using System.Net;
using YouTube_Downloader.Logs;
using YouTube_Downloader.Connection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Web;
using System.Net.NetworkInformation;

namespace YouTube_Downloader
{
    public partial class ActivationForm : Form
    {

        /// <summary>
        /// Sent together by ActivationForm_MouseDown so Windows treats a left click anywhere on
        /// this borderless form as a click on a title bar, which lets the user drag the window.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1; 
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// ReleaseCapture frees the mouse capture the click took, so the SendMessage that follows
        /// can start the system's own window-move loop.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")] 
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Helpers shared by the handlers: connectivity checks, MAC lookup and HTTP requests;
        /// parsing of server replies and remaining-day counts; and local recording of the chosen
        /// version.
        /// </summary>
        InternetConnectionAndWebRequest Internet_WebRequest = new InternetConnectionAndWebRequest();
        ApplicationActivation Application_Activation = new ApplicationActivation();
        SQLiteProcess _SQLiteProcess = new SQLiteProcess();
        mainForm _MainBaseForm = null;

        public ActivationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kill ends the process at once, so no FormClosing handlers run and any setting not
        /// already saved is lost.
        /// </summary>
        private void quitBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception ex)
            {
                // The error goes both to the console and to a message box.
                Console.WriteLine("ActivationForm-btnQuit_Click" + ex.Message);
                MessageBox.Show("ActivationForm-btnQuit_Click" + ex.Message);
            }

        }

        private void buyNowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The purchase page opens only when the connectivity check passes. Process.Start
                // hands the URL to the shell, which opens it in the default browser.
                if (!Internet_WebRequest.CheckInternet())
                {
                    MessageBox.Show(this, "Please Check your internet connection and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Process.Start(ExternalUrls.BuyNow);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ActivationForm-panel3_Click" + ex.Message);
                Console.WriteLine("ActivationForm-panel3_Click" + ex.Message);
            }
        }

        private void activateFull_Click(object sender, EventArgs e)
        {
            // These values are gathered before any validation, so they are computed even when the
            // key turns out to be empty or malformed.
            string productKey = ReturnActivationKey();
            string macaddress = Internet_WebRequest.GetMacAddress();
            // The fourth key box's trimmed text is what goes out as the name parameter of the
            // registration request.
            string name = myTextBox4.Text.Trim().ToString();
            string machinename = Environment.MachineName;
            string strHostName = Dns.GetHostName();
            // The first address resolved for the local host name is sent as the client IP and also
            // drives the geolocation lookup.
            string clientIPAddress = Dns.GetHostByName(strHostName).AddressList[0].ToString();
            try
            {
                // ReturnActivationKey reports problems with sentinel strings rather than null, so
                // these comparisons must match its literals exactly.
                if (productKey == "No Value")
                {
                    MessageBox.Show(this, "Please enter a product key and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ClearControls();
                }
                else if (productKey == "Invalid Product Key")
                {
                    MessageBox.Show(this, "Sorry, the product key that you have entered is not valid. Please try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ClearControls();
                }
                else
                {
                    // The wait cursor set here is reset to the default after the outer try block.
                    Cursor.Current = Cursors.WaitCursor;

                    if (Internet_WebRequest.CheckInternet())
                    {

                        // These stay empty when the lookup fails or returns no rows. The empty
                        // catch below makes location optional, so registration goes ahead without
                        // it.
                        string country = "";
                        string city = "";
                        string zipCode = "";

                        DataSet ds = new DataSet();

                        try
                        {
                            // DataSet.ReadXml downloads the XML reply from the URL and loads it as
                            // tables. The first row of the first table supplies the countryName,
                            // cityName and zipCode columns.
                            ds.ReadXml(@"http://api.ipinfodb.com/v3/ip-city/?key=YOUR_IPINFODB_API_KEY&ip=" + clientIPAddress + "&format=xml");
                            if (ds.Tables != null)
                            {
                                if (ds.Tables.Count > 0)
                                {

                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        country = ds.Tables[0].Rows[0]["countryName"].ToString();
                                        city = ds.Tables[0].Rows[0]["cityName"].ToString();
                                        zipCode = ds.Tables[0].Rows[0]["zipCode"].ToString();
                                    }

                                }
                            }
                        }
                        catch
                        {
                        }


                        // The local record is written before the server is contacted, so it is
                        // made even when the server later rejects the key.
                        _SQLiteProcess.InserIntoFull();

                        // Arguments fill the URL placeholders in this order: key, MAC, name,
                        // machine name, IP, country, city, zip code. The server reply is parsed
                        // three times below.
                        string result = Internet_WebRequest.GetWebRequest(string.Format(ExternalUrls.FullVersionRegister, productKey, macaddress, name, machinename, clientIPAddress, country, city, zipCode));
                        // Element 0 is the response code, 1 the message and 2 the remaining days.
                        // A non-numeric code throws FormatException, which the outer catch logs
                        // without telling the user.
                        int IntResponseCode = Convert.ToInt32(Application_Activation.ReturnResponseText(result)[0].ToString());
                        string responseMessage = Application_Activation.ReturnResponseText(result)[1].ToString();
                        string remainingDays = Application_Activation.ReturnResponseText(result)[2].ToString();
                        int remDays = 0;
                        // With an empty day count remDays stays 0. An accepted code then falls to
                        // the expired message instead of activating.
                        if (remainingDays != "" && remainingDays != null)
                        {
                            remDays = Convert.ToInt32(remainingDays);
                        }
                        // Every response code is shown to the user here, before the remaining-days
                        // check decides whether to activate.
                        ValidateKey(IntResponseCode, responseMessage);
                        // For example, code 1000 with days "30" saves a full license expiring 30
                        // days from now and restarts; code 1000 with days "0" only shows the
                        // expired message.
                        if (IntResponseCode == 1000 || IntResponseCode == 800)
                        {
                            if (remDays > 0)
                            {
                                // All license settings are saved before the restart so the new
                                // instance reads version type Full and ActVersionPoint 2.
                                Properties.Settings.Default.ActDaysRemaining = remDays;
                                Properties.Settings.Default.ActVersionType = "Full";
                                Properties.Settings.Default.IsFirstRun = false;
                                Properties.Settings.Default.ActActivationDate = DateTime.Now;
                                Properties.Settings.Default.ActExpiryDate = DateTime.Now.AddDays(remDays);
                                Properties.Settings.Default.ActProductKey = productKey;
                                Properties.Settings.Default.ActVersionPoint = 2;
                                Properties.Settings.Default.Save();
                                // Application.Restart shuts the application down and starts a new
                                // instance.
                                Application.Restart();
                                Application.Exit();
                            }
                            else
                            {
                                MessageBox.Show(this, "Your Product Validity has Expired.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);                                
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Please connect to internet and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message for them.
                ErrorLog.CreateLogFile("ActivationForm-btnActivateFullVersion_Click" + ex.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Turns a server response code into a message box. Codes 700 and 900 show fixed
        /// invalid-key text and 800 and 1000 show fixed success text. Every other code, including
        /// 300, 400, 500, 2000, 3000 and unknown ones, shows the server's own message as given. An
        /// exception while showing a box is logged.
        /// </summary>
        public void ValidateKey(int intResponseCode, string strResponseMessage)
        {
            try
            {
                switch (intResponseCode)
                {
                    case 300:
                        MessageBox.Show(this, strResponseMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 400:
                        MessageBox.Show(this, strResponseMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 500:
                        MessageBox.Show(this, strResponseMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 700:
                        MessageBox.Show(this, "Sorry, the product key that you have entered is not valid. Please try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 800:
                        MessageBox.Show(this, "Your product has been activated successfully.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 900:
                        MessageBox.Show(this, "Sorry, the product key that you have entered is not valid. Please try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 1000:
                        MessageBox.Show(this, "Your product has been activated successfully.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 2000:
                        MessageBox.Show(this, strResponseMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 3000:
                        MessageBox.Show(this, strResponseMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    default:
                        MessageBox.Show(this, strResponseMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;


                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ActivationForm-ValidateKey" + ex.Message);
            }
        }
        /// <summary>
        /// Joins the four boxes with dashes when each holds exactly four characters; only lengths
        /// are checked here and content is left to the server. For example, "ABCD", "EF12", "3456",
        /// "7890" gives "ABCD-EF12-3456-7890". A three-character box gives "Invalid Product Key",
        /// and any empty box gives "No Value", which takes precedence.
        /// </summary>
        public string ReturnActivationKey()
        {
            string Key = "";
            if (!string.IsNullOrEmpty(myTextBox1.Text) && !string.IsNullOrEmpty(myTextBox2.Text) && !string.IsNullOrEmpty(myTextBox3.Text) && !string.IsNullOrEmpty(myTextBox4.Text))
            {
                if (myTextBox1.Text.Length == 4 && myTextBox2.Text.Length == 4 && myTextBox3.Text.Length == 4 && myTextBox4.Text.Length == 4)
                {
                    Key = myTextBox1.Text + "-" + myTextBox2.Text + "-" + myTextBox3.Text + "-" + myTextBox4.Text;
                    return Key;
                }
                else
                {
                    return "Invalid Product Key";
                }
            }
            else
            {
                return "No Value";
            }
        }
        /// <summary>
        /// Called after either local key failure so the user starts the key again from empty boxes.
        /// </summary>
        public void ClearControls()
        {
            myTextBox1.Text = "";
            myTextBox2.Text = "";
            myTextBox3.Text = "";
            myTextBox4.Text = "";
        }



        #region TrialVersion
        private void activateTrial_Click(object sender, EventArgs e)
        {
            try
            {
                int days = 0;
                // ActVersionPoint picks the stored counter: 1 reads trial days, 2 reads
                // full-version days. Any other value leaves days at 0, so the expired message is
                // shown.
                switch (Properties.Settings.Default.ActVersionPoint)
                {
                    case 1:
                        days = Application_Activation.ReturnTrialVersionReaminingDays();
                        break;
                    case 2:
                        days = Application_Activation.ReturnFullVersionReaminingDays();
                        break;
                }
                // The message text always says seven days, whatever count was read.
                if (days < 1)
                {
                    MessageBox.Show(this, "Your 7 days trial period has been expired. We recommend you to buy full version of Lansatia HD Video Downloader.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (Internet_WebRequest.CheckInternet())
                    {
                        // The trial is recorded locally before the server is asked for remaining
                        // days.
                        _SQLiteProcess.InsertIntoTrial();

                        #region Get Remaining Days From Server
                        try
                        {
                            string macaddress = Internet_WebRequest.GetMacAddress();

                            // A single space fills the product-key placeholder of the trial
                            // request.
                            string productKey = " ";
                            string url = string.Format(ExternalUrls.TrialDaysReamining, macaddress, productKey);

                            // The server's count becomes ActDaysRemaining and sets the expiry; for
                            // example, 5 gives an expiry date five days from now.
                            int remDays = Application_Activation.GetRemainingDays(url);


                                Properties.Settings.Default.ActDaysRemaining = remDays;
                                Properties.Settings.Default.ActVersionType = "Trial";
                                Properties.Settings.Default.ActProductKey = "";
                                Properties.Settings.Default.ActActivationDate = DateTime.Now;
                                Properties.Settings.Default.ActExpiryDate = DateTime.Now.AddDays(remDays);
                                Properties.Settings.Default.ActVersionPoint = 1;
                                Properties.Settings.Default.Save();
                                // This form closes before the main form is created and shown. The
                                // return leaves before the cursor reset at the end of the method.
                                this.Close();
                                mainForm frm = new mainForm();
                                frm.Show();
                                return;
                            
                        }
                        catch (System.Exception ex)
                        {
                            // A failure here is logged and the activation form stays open.
                            ErrorLog.CreateLogFile(ex.Message);
                        }
                        #endregion
                    }
                    else
                    {
                        MessageBox.Show(this, "Please connect to internet and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);                        
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ActivationForm-btnActivateTrialVersion_Click" + ex.Message);
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion


        private void minimizeactivationfrom_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void activationclose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ActivationForm-BtnClose_Click" + ex.Message);
            }
        }

        /// <summary>
        /// Drops the reference held in _MainBaseForm; its signature matches a FormClosed handler.
        /// </summary>
        private void instanceHasBeenClosed(object sender, FormClosedEventArgs e)
        {
            _MainBaseForm = null;
        }

        /// <summary>
        /// On Backspace with text present, box 2's caret is moved to its end while focus stays in
        /// box 1. Other keys are uppercased by rewriting KeyChar. Once box 1 already holds four
        /// characters, the key is swallowed and focus moves to box 2, so that keystroke is not
        /// typed into box 2.
        /// </summary>
        private void myTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                #region Backspace
                if (e.KeyChar == (char)Keys.Back)
                {
                    if (myTextBox1.Text.Length > 0)
                        myTextBox2.Select(myTextBox2.Text.Length, 0);
                }
                else
                {
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                    if (myTextBox1.Text.Length > 3)
                    {
                        e.Handled = true;
                        myTextBox2.Focus();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ActivationForm-TxtLicense1_KeyPress" + ex.Message);
            }
        }

        private void myTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                #region Backspace
                // The caret is moved to the end so Backspace removes the last character. When that
                // character is the only one, focus returns to box 1. Backspace in an empty box
                // falls to the else branch and has no effect.
                if (e.KeyChar == (char)Keys.Back && myTextBox2.Text.Length > 0)
                {
                    myTextBox2.Select(myTextBox2.Text.Length, 0);
                    if (myTextBox2.Text.Length == 1)
                        myTextBox1.Focus();
                }
                else
                {
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                    if (myTextBox2.Text.Length > 3)
                    {
                        e.Handled = true;
                        myTextBox3.Focus();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ActivationForm-TxtLicense2_KeyPress" + ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as box 2: Backspace on the last character returns to box 2, and a fifth key
        /// moves to box 4.
        /// </summary>
        private void myTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Back && myTextBox3.Text.Length > 0)
                {
                    myTextBox3.Select(myTextBox3.Text.Length, 0);
                    if (myTextBox3.Text.Length == 1)
                        myTextBox2.Focus();
                }
                else
                {
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                    if (myTextBox3.Text.Length > 3)
                    {
                        e.Handled = true;
                        myTextBox4.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ActivationForm-TxtLicense3_KeyPress" + ex.Message);
            }
        }
        /// <summary>
        /// As the last box, it refuses a fifth character without moving focus anywhere.
        /// </summary>
        private void myTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Back && myTextBox4.Text.Length > 0)
                {
                    myTextBox4.Select(myTextBox4.Text.Length, 0);
                    if (myTextBox4.Text.Length == 1)
                        myTextBox3.Focus();
                }
                else
                {
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                    if (myTextBox4.Text.Length > 3)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ActivationForm-TxtLicense4_KeyPress" + ex.Message);
            }
        }



        /// <summary>
        /// Shared by all four boxes. Text with exactly three dashes is split on them, each part
        /// going into a box without a length check. Otherwise the first sixteen characters are cut
        /// into fours, so "ABCD-EFGH-IJKL-MNOP" and "ABCDEFGHIJKLMNOP" fill the boxes alike.
        /// Undashed text shorter than sixteen makes Substring throw; boxes filled before that keep
        /// their text and the error is logged.
        /// </summary>
        private void TxtLicense_Pasted(object sender, Controls.ClipboardEventArgs e)
        {
            try
            {
                string clipText = e.ClipBoardText;
                if (clipText.Split('-').Count() == 4)
                {

                    myTextBox1.Text = e.ClipBoardText.Split('-')[0];
                    myTextBox2.Text = e.ClipBoardText.Split('-')[1];
                    myTextBox3.Text = e.ClipBoardText.Split('-')[2];
                    myTextBox4.Text = e.ClipBoardText.Split('-')[3];
                }
                else
                {
                    myTextBox1.Text = e.ClipBoardText.Substring(0, 4);
                    myTextBox2.Text = e.ClipBoardText.Substring(4, 4);
                    myTextBox3.Text = e.ClipBoardText.Substring(8, 4);
                    myTextBox4.Text = e.ClipBoardText.Substring(12, 4);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("ActivationForm-TxtLicense_Pasted" + ex.Message);
            }
        }


        /// <summary>
        /// Only the left button starts a drag; other buttons are ignored.
        /// </summary>
        private void ActivationForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

    }
}
