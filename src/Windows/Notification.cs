/*
 * A borderless popup window that does not appear in the taskbar. It places itself at the
 * bottom-right corner of the screen whose working area reaches furthest right, and offers a
 * buy-now button and a close button. The buy-now handlers first check connectivity through
 * InternetConnectionAndWebRequest. If the check fails they show a message asking the user to check
 * the connection; otherwise they open ExternalUrls.BuyNow with Process.Start. A one-second timer
 * started in the constructor keeps a counter cycling. Most handlers log exceptions through
 * ErrorLog instead of letting them reach the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using YouTube_Downloader.ApplicationRequirement;
using YouTube_Downloader.Connection;
using YouTube_Downloader.Logs;
using System.Diagnostics;

namespace YouTube_Downloader.Windows
{
    public class Notification : Form
    {
        private Button btnbynow;
        private Button notificationclose;
        readonly InternetConnectionAndWebRequest Internet_WebRequest = new InternetConnectionAndWebRequest();
        /// <summary>
        /// A System.Windows.Forms.Timer, so Tick runs on the UI thread and the handler can update
        /// the form directly.
        /// </summary>
        readonly Timer TimerRealTimeScan;
        /// <summary>
        /// Starts at 1; the tick handler keeps it cycling between 1 and 10.
        /// </summary>
        int secondsCounter = 1;
        private System.ComponentModel.IContainer components = null;
      
        public Notification()
        {
            try{
            // The controls must be built before the timer starts. If anything here throws, the
            // form is still constructed, but the timer may never be created and the error is only
            // logged.
            InitializeComponent();
            TimerRealTimeScan = new Timer();
            TimerRealTimeScan.Tick += TimerRealTimeScan_Tick;
            TimerRealTimeScan.Interval = 1000;
            TimerRealTimeScan.Start();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("Notification-Notification"+ex.Message);  //excption-program does not hangup and msg does not popup.
            }
        }
        /// <summary>
        /// The form is positioned before base.OnLoad raises the Load event, so Load handlers and
        /// the first paint already see the final position.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                ShowBottomRight();
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("Notification-OnLoad"+ex.Message);  //excption-program does not hangup and msg does not popup.
            }
           
        }
        private void ShowBottomRight()
        {
            // The first screen is the starting candidate. The loop replaces it only with a screen
            // whose working area ends further right, so ties keep the earlier screen.
            var lastScreen = Screen.AllScreens[0];
            try
            {
                foreach (var screen in Screen.AllScreens)
                    if (screen.WorkingArea.Right > lastScreen.WorkingArea.Right)
                        lastScreen = screen;
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("Notification-ShowBottomRight"+ex.Message);  //excption-program does not hangup and msg does not popup.
            }
          

            // Example at 96 DPI: with a working area ending at x 1920 and y 1040, and a borderless
            // form of 195 by 250, Left becomes 1725 and Top becomes 790.
            Left = lastScreen.WorkingArea.Right - Width;
            Top = lastScreen.WorkingArea.Bottom - Height;
        }

        /// <summary>
        /// Trace: the counter starts at 1 and rises by one on each tick until it reaches 10. On the
        /// tick that sees 10, it resets to 1 and then the increment below makes it 2. After the
        /// first pass it therefore cycles through 2 to 10, every nine seconds.
        /// </summary>
        void TimerRealTimeScan_Tick(object sender, EventArgs e)
        {
            try
            {
                if (secondsCounter % 10 == 0)
                {
                    secondsCounter = 1;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("Notification-TimerRealTimeScan_Tick"+ex.Message);  //excption-program does not hangup and msg does not popup.
            }
            secondsCounter += 1;
        }
        void Notification_Click(object sender, EventArgs e)
        {
            
        }
        void btnNotificationOk_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Compares exact runtime types, so a form derived from FormType does not count. Returns
        /// true at the first match and false when no forms are open.
        /// </summary>
        public static bool IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == FormType)
                    return true;
            }
            return false;
        }

        private void Notification_Load(object sender, EventArgs e)
        {
           
        }

        private void lblNotificationAlertText4_Click(object sender, EventArgs e)
        {
            try
            {
                // Connectivity is checked first so that the purchase page is only opened when the
                // machine appears to be online.
                if (!Internet_WebRequest.CheckInternet())
                {
                    MessageBox.Show(this,
                            "Please Check your internet connection and try again.",
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                        );
                }
                else
                {
                    // Process.Start with a URL relies on shell execution to open it in the default
                    // browser.
                    Process.Start(ExternalUrls.BuyNow); //open buy now webpage.
                }
            }
            catch(Exception ex)
            {
                ErrorLog.CreateLogFile("Notification-lblNotificationAlertText4_Click" + ex.Message);  //excption-program does not hangup and msg does not popup.
            }
        }

        private void btnNotificationBuyNow_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Internet_WebRequest.CheckInternet())
                {
                    MessageBox.Show(this,
                            "Please Check your internet connection and try again.",
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                        );
                }
                else
                {
                    Process.Start(ExternalUrls.BuyNow); //open buy now webpage.
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("Notification-lblNotificationAlertText4_Click" + ex.Message);  //excption-program does not hangup and msg does not popup.
            }
        }

        void notificationclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void btnbynow_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Internet_WebRequest.CheckInternet())
                {
                    MessageBox.Show(this,
                            "Please Check your internet connection and try again.",
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                        );
                }
                else
                {
                    Process.Start(ExternalUrls.BuyNow); //open buy now webpage.
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one shows a failure to the user in a message box
                // and writes it to the console, rather than logging it to a file.
                MessageBox.Show("ActivationForm-panel3_Click" + ex.Message);
                Console.WriteLine("ActivationForm-panel3_Click" + ex.Message);
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Notification));
            this.btnbynow = new System.Windows.Forms.Button();
            this.notificationclose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnbynow
            // 
            this.btnbynow.BackColor = System.Drawing.Color.Transparent;
            this.btnbynow.BackgroundImage = global::YouTube_Downloader.Properties.Resources.notification_buynow;
            this.btnbynow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnbynow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnbynow.FlatAppearance.BorderSize = 0;
            this.btnbynow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbynow.Location = new System.Drawing.Point(92, 190);
            this.btnbynow.Name = "btnbynow";
            this.btnbynow.Size = new System.Drawing.Size(91, 29);
            this.btnbynow.TabIndex = 0;
            this.btnbynow.UseVisualStyleBackColor = false;
            this.btnbynow.Click += new System.EventHandler(this.btnbynow_Click);
            // 
            // notificationclose
            // 
            this.notificationclose.BackColor = System.Drawing.Color.Transparent;
            this.notificationclose.BackgroundImage = global::YouTube_Downloader.Properties.Resources.notification_close;
            this.notificationclose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.notificationclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.notificationclose.FlatAppearance.BorderSize = 0;
            this.notificationclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.notificationclose.Location = new System.Drawing.Point(158, 5);
            this.notificationclose.Name = "notificationclose";
            this.notificationclose.Size = new System.Drawing.Size(33, 23);
            this.notificationclose.TabIndex = 1;
            this.notificationclose.UseVisualStyleBackColor = false;
            this.notificationclose.Click += new System.EventHandler(this.notificationclose_Click);
            // 
            // Notification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::YouTube_Downloader.Properties.Resources.hd_video_usa;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(195, 250);
            this.Controls.Add(this.notificationclose);
            this.Controls.Add(this.btnbynow);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Notification";
            this.ShowInTaskbar = false;
            this.Text = "Notification";
            this.Load += new System.EventHandler(this.Notification_Load);
            this.Click += new System.EventHandler(this.Notification_Click);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
