/*
 * Starts the desktop application. It exits early if CommonUtil.isSupported fails or another
 * instance is already running. Otherwise it starts a background thread that creates the SQLite
 * tables, installs exception handlers, enables privileges and sets the process-wide default web
 * proxy, then runs mainForm on this STA thread. Privileges are switched off again after
 * Application.Run returns, once the main form has closed. Main pauses one second after starting
 * the table thread but never joins it, so table creation can overlap with the rest of startup.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using YouTube_Downloader.Antivirus;
using YouTube_Downloader.Antivirus.Util;
using YouTube_Downloader.ApplicationRequirement;
using YouTube_Downloader.classes.Connection;
using YouTube_Downloader.Connection;
using YouTube_Downloader.WindowsOperation;
using YouTube_Downloader.Logs;
using YouTube_Downloader.Windows;
using YouTube_Downloader.Properties;

namespace YouTube_Downloader
{
    static class Program
    {
        /// <summary>
        /// Backing field for ThreadFunctionality, which holds the table-creation thread started in
        /// Main; the property is public, so code outside this class can read or replace the
        /// reference.
        /// </summary>
        static Thread _THREAD_FUNCTIONALITY;     
        public static Thread ThreadFunctionality   
        {
            get { return _THREAD_FUNCTIONALITY; }     
            set { _THREAD_FUNCTIONALITY = value; }    
        }

#region MAIN METHOD
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for dialogs, drag and
        /// drop and other COM-based features.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!CommonUtil.isSupported()) return;

            InternetConnectionAndWebRequest Internet_WebRequest = new InternetConnectionAndWebRequest();
            ApplicationActivation Application_Activation = new ApplicationActivation();
            ApplicationProperties Aplication_Properties = new ApplicationProperties();
            SQLiteProcess SQLite_Handler = new SQLiteProcess();

            Application.EnableVisualStyles();
            // When another instance is found, Main returns before starting the table thread or
            // showing any window.
            if (SingleApplication.IsAlreadyRunning())
            {
                return;
            }

            ThreadFunctionality = new Thread(FunctionalityThread);
            ThreadFunctionality.Start();
            // Gives the table-creation thread a one-second head start before the UI starts; this
            // is a fixed delay, not a wait for the thread to finish.
            Thread.Sleep(1000);
            
            int result = Settings.Default.ActVersionPoint;
            // These handlers are attached before Application.Run, so exceptions raised on the UI
            // thread while the form runs go to Application_ThreadException.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Permissions.SetPrivileges(true);
            // Setting DefaultWebProxy here applies to every later WebRequest that does not set its
            // own proxy.
            System.Net.WebRequest.DefaultWebProxy = Helper.InitialProxy();
           

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainForm());

            Permissions.SetPrivileges(false);
             
        }
#endregion


#region FUNCTIONALITY THREAD
        /// <summary>
        /// Entry point of the background thread; catching here keeps an exception from ending the
        /// process, because an unhandled exception on a worker thread would do so.
        /// </summary>
        static void FunctionalityThread()
        {
            try
            {
                SQLiteHandling();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("Program-FunctionalityThread: "+ex.Message);
            }
        }
        public static void SQLiteHandling()
        {
            try
            {
                // All eight CreateTable calls share one try block, so the first failure skips the
                // remaining tables and only that one error is logged.
                SQliteTables.CreateTable(Queries.TFunctionality, Queries.QFunctionality);
                SQliteTables.CreateTable(Queries.TScanDetails, Queries.QScanDetails);
                SQliteTables.CreateTable(Queries.TScanHistory, Queries.QScanHistoryTable);
                SQliteTables.CreateTable(Queries.TScanResult, Queries.QScanResult);
                SQliteTables.CreateTable(Queries.TVersionFull, Queries.QVesrionFull);
                SQliteTables.CreateTable(Queries.TVersionTrial, Queries.QVersionTrial);
                SQliteTables.CreateTable(Queries.THashed, Queries.QHashed);
                SQliteTables.CreateTable(Queries.TSetting, Queries.QSetting);
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("Program-SQLiteHandling: "+ex.Message);
            }
        }
        #endregion

#region APPLICATION EXITATION AND UNCATCH EXCEPTION METHODS
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }
        /// <summary>
        /// Because this handler exists, Windows Forms reports the exception through it and keeps
        /// the application running instead of terminating it: the error is logged, then shown to
        /// the user.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ErrorLog.CreateLogFile("Program-Application_ThreadException: " + e.Exception.Message);
            MessageBox.Show(e.Exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
#endregion
    }
}
