using System;
using System.IO;
using YouTube_Downloader.Antivirus.Util;

namespace YouTube_Downloader.Logs
{
    public static class ErrorLog
    {
        /// <summary>
        /// Appends one time-stamped line to ErrorLog.txt in the common app data folder. It is
        /// called from catch blocks, so it swallows its own failures.
        /// </summary>
        public static void CreateLogFile(string message)
        {
            try
            {
                string logFile = Path.Combine(new CommonUtil().GetCommonAppDataPath(), "ErrorLog.txt");
                File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
