using System.IO;
using System.Windows.Forms;

namespace YouTube_Downloader.WindowsOperation
{
    public static class SingleApplication
    {
        // Held open for the life of the process; a byte-range lock on it is seen by every other
        // process, under Mono as well as on Windows.
        private static FileStream _LockFile;

        /// <summary>
        /// True when another copy of the program holds the lock file.
        /// </summary>
        public static bool IsAlreadyRunning()
        {
            string lockPath = Path.Combine(Path.GetTempPath(), Application.ProductName + ".lock");
            FileStream lockFile = new FileStream(lockPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                lockFile.Lock(0, 1);
            }
            catch (IOException)
            {
                lockFile.Dispose();
                return true;
            }
            _LockFile = lockFile;
            return false;
        }
    }
}
