/*
 * Turns SeDebugPrivilege on or off for the current process through Process.EnterDebugMode and
 * LeaveDebugMode. A failure, such as missing rights, is logged and not rethrown.
 */
using System;
using System.Diagnostics;
using YouTube_Downloader.Logs;

namespace YouTube_Downloader.WindowsOperation
{
    public static class Permissions
    {
        /// <summary>
        /// Turns the process's debug privilege on or off.
        /// </summary>
        public static void SetPrivileges(bool enable)
        {
            try
            {
                if (enable)
                    Process.EnterDebugMode();
                else
                    Process.LeaveDebugMode();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("Permissions-SetPrivileges" + ex.Message);
            }
        }
    }
}
