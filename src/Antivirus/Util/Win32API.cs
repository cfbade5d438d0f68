/*
 * Resolves a shell folder id to its path by casting it to Environment.SpecialFolder.
 */
using System;

namespace YouTube_Downloader.Antivirus.Util
{
    public static class Win32API
    {
        public static string GetShFolderPath(Enums.CSIDL csidl)
        {
            return Environment.GetFolderPath((Environment.SpecialFolder)csidl);
        }
    }
}
