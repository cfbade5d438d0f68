/*
 * Maps the running system to a display name for Windows versions. Non-NT platforms give "unknown",
 * and an NT version is looked up by one key built from its major and minor numbers. A key with no
 * case falls back to the system's own version string.
 */
using System;

namespace YouTube_Downloader.Antivirus.Util
{
    public static class OSInfo
    {
        /// <summary>
        /// The Windows version's name, or "unknown" for any other system.
        /// </summary>
        public static string Name
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                    return "unknown";
                // The key is Major * 10 + Minor, so 6.1 gives 61 (Windows 7) and 10.0 gives 100
                // (Windows 10), while an unlisted pair such as 6.4 gives 64 and returns
                // os.VersionString.
                switch (os.Version.Major * 10 + os.Version.Minor)
                {
                    case 50: return "Windows 2000";
                    case 51: return "Windows XP";
                    case 52: return "Windows Server 2003";
                    case 60: return "Windows Vista";
                    case 61: return "Windows 7";
                    case 62: return "Windows 8";
                    case 63: return "Windows 8.1";
                    case 100: return "Windows 10";
                    default: return os.VersionString;
                }
            }
        }
    }
}
