/*
 * Lists the states a download can be in.
 */
namespace YouTube_Downloader
{
    public enum DownloadStatus
    {
        /// <summary>
        /// Zero, so an unset DownloadStatus value reads as None.
        /// </summary>
        None = 0,
        Downloading = 1,
        Paused = 2,
        Success = 3,
        Failed = 4,
        Canceled = 5
    }
}
