/*
 * Collects directory paths, filename tests and operating-system checks for file scanning.
 * GetUserAppDataPath and GetCommonAppDataPath trim the WinForms data path to its parent and create
 * it if missing. GetSystemFolders combines those two with the assembly directory, local account
 * names read through WMI and fixed paths, all lowercased. IgnoreFileList appends fixed substrings
 * to a caller's list. The extension tests run regexes on lowercased names, and the OS checks
 * compare OSInfo.Name with exact strings.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using YouTube_Downloader.Antivirus;
using System.Reflection;
using System.IO;
using System.Management;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation; 
namespace YouTube_Downloader.Antivirus.Util
{
    public class CommonUtil
    {
        public string LogFilePath = string.Empty;
        public string ProductName = string.Empty;


        public CommonUtil()
        {            
        }

        public static  string AssemblyPath() // to get assemlby path
        {
            string strAssemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;  // using reflection to get assembly path
            // Cuts at the last separator to keep the directory, so C:\App\tool.exe becomes C:\App.
            strAssemblyPath = strAssemblyPath.Substring(0, strAssemblyPath.LastIndexOf(Path.DirectorySeparatorChar));
            return strAssemblyPath;
        }

        public string GetCommonAppDataPath() // to get commom app data 
        {
            string CommonAppDataPath = Application.CommonAppDataPath;	// Retrieving Common App Directory Path By Windows Form Class
            // Drops the last segment of the WinForms path, which is the version folder, so every
            // version shares one directory.
            CommonAppDataPath = CommonAppDataPath.Substring(0, CommonAppDataPath.LastIndexOf(Path.DirectorySeparatorChar));	// Removing From Last Separator
            // Creating the directory here lets callers use the returned path without checking that
            // it exists.
            if (!System.IO.Directory.Exists(CommonAppDataPath))	// Checking Directory Exists
            {
                System.IO.Directory.CreateDirectory(CommonAppDataPath);
            }
            return CommonAppDataPath;
        }

        public string GetUserAppDataPath() // to get user app data 
        {
            string UserAppDataPath = Application.UserAppDataPath;	// Retrieving User Directory Path By Windows Form Class
            UserAppDataPath = UserAppDataPath.Substring(0, UserAppDataPath.LastIndexOf(Path.DirectorySeparatorChar));
            if (!System.IO.Directory.Exists(UserAppDataPath))
            {
                System.IO.Directory.CreateDirectory(UserAppDataPath);
            }
            return UserAppDataPath;
        }
        /// <summary>
        /// Appends to the list without clearing or checking it first, so calling it twice on the
        /// same list adds each entry twice.
        /// </summary>
        public void IgnoreFileList(ref System.Collections.Generic.List<string> IgnoreList) //to create ignore file list
        {

            IgnoreList.Add("outlook");
            IgnoreList.Add("microsoft office");
            IgnoreList.Add(@"\application data\microsoft");
            IgnoreList.Add("microsoft.net");
            IgnoreList.Add(@"net\framework");
            IgnoreList.Add(@"%windir%\tracing");
            IgnoreList.Add("mcafee");
            IgnoreList.Add("symantec");
            IgnoreList.Add("navw32");
            IgnoreList.Add("navw64");
            IgnoreList.Add("msocache");
            IgnoreList.Add(";");
            IgnoreList.Add("?");
            IgnoreList.Add("*");
            IgnoreList.Add(@"a:\");
            IgnoreList.Add(@"b:\");
            IgnoreList.Add(@"\tracing");

        }

        public void GetSystemFolders(ref System.Collections.Generic.List<string> SystemFolders)
        {
            ManagementObjectCollection.ManagementObjectEnumerator mobjCollEnum = null;
            try
            {
                // Because the list is passed by ref, a list created here replaces the caller's
                // null reference.
                if (null == SystemFolders)
                {
                    SystemFolders = new System.Collections.Generic.List<string>();
                }

                string MachineName = Environment.MachineName;
                // Filtering Win32_UserAccount by domain equal to the machine name selects local
                // accounts; each Name is stored lowercased.
                SelectQuery oQuery = new SelectQuery("Win32_UserAccount",
                   string.Format("domain='{0}'", MachineName));
                ManagementScope oManagementScope = new ManagementScope(@"\\.\root\cimv2");
                oManagementScope.Connect();
                mobjCollEnum = new ManagementObjectSearcher(oManagementScope,
                   oQuery).Get().GetEnumerator();
                if (mobjCollEnum != null)
                {
                    while (mobjCollEnum.MoveNext())
                    {
                        ManagementObject mobjMngntObj = (ManagementObject)mobjCollEnum.Current;
                        SystemFolders.Add(mobjMngntObj["Name"].ToString().ToLower());
                    }
                }
            }
            finally
            {
                if (mobjCollEnum != null)
                {
                    mobjCollEnum.Dispose();
                }
                // These run in finally, so the fixed folders are added even if the WMI query
                // throws, and the exception still reaches the caller afterwards.
                SystemFolders.Add(GetUserAppDataPath().ToLower());
                SystemFolders.Add(GetCommonAppDataPath().ToLower());
                SystemFolders.Add(AssemblyPath().ToLower());
                SystemFolders.Add(Win32API.GetShFolderPath(Enums.CSIDL.CSIDL_NETHOOD).ToLower());
                SystemFolders.Add(string.Format("{0}\\{1}", Environment.GetEnvironmentVariable("systemdrive"),"system volume information").ToLower());
            }
        }

        /// <summary>
        /// Each alternative is anchored to the end of the lowercased name, and ? makes the
        /// character before it optional, so \.js?$ matches names ending in .j or .js.
        /// </summary>
        private const string EXECUTABLES = @"\.js?$|\.msi?$|\.htm?$|\.xbs?$|\.php?$|\.bat?$|\.dat?$|\.eml?$|\.exe\$?$";
        private const string COMPRESSED = @"\.zip?$|\.rar\$?$";

        public bool isExecutable(string fName)
        {
            return Regex.IsMatch(fName.ToLower(), EXECUTABLES);
        }

        public bool isCompressed(string fName)
        {
            return Regex.IsMatch(fName.ToLower(), COMPRESSED);
        }

        public static bool isSupported()
        {
            string OSName = OSInfo.Name;
            // The match is exact and case-sensitive. An OSInfo.Name of unknown counts as
            // supported, and any other name, such as Windows 10, returns false.
            if (OSName.Equals("Windows 7") || OSName.Equals("Windows 8") ||
                OSName.Equals("Windows XP") || OSName.Equals("unknown"))
                return true;
            else
                return false;
        }

        public static bool isWindowsXP()
        {
            string OSName = OSInfo.Name;
            if (OSName.Equals("Windows XP"))
            {
                return true;
            }
            else
                return false;
        }
    }
}
