/*
 * Code-behind for the borderless main window. On load, a trial copy shows the buy-now
 * notification. Its three image buttons open activation, minimize the window or close it.
 */
using System;
using System.Windows.Forms;
using YouTube_Downloader.Logs;
using YouTube_Downloader.Windows;

namespace YouTube_Downloader
{
    public partial class mainForm : Form
    {
        public mainForm()
        {
            InitializeComponent();
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            // Load errors are logged instead of thrown, so a failure while reading settings or
            // showing the notification still leaves the window open.
            try
            {
                // A trial copy offers the buy-now pop-up, once.
                if (Properties.Settings.Default.ActVersionType == "Trial" && !Notification.IsFormAlreadyOpen(typeof(Notification)))
                {
                    new Notification().Show();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("mainForm-mainForm_Load" + ex.Message);
            }
        }

        private void activateMain_Click(object sender, EventArgs e)
        {
            new ActivationForm().Show();
        }

        private void minimizeMain_Click(object sender, EventArgs e)
        {
            // The form sets FormBorderStyle.None, so these buttons take the place of the title bar
            // controls.
            this.WindowState = FormWindowState.Minimized;
        }

        private void closeMain_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
