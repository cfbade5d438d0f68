/*
 * Names the events a tray notification reports: hiding, showing, animation start and stop, icon
 * change and disposal.
 */
using System.Windows.Forms;
using System.Timers;
using System.Drawing.Drawing2D;
using System.Management;


namespace YouTube_Downloader.Classes
{
    public enum SystemTrayNotificationEventType
    {
        Hiding,
        Showing,
        StartingAnimation,
        StopingAnimation,
        IconChanged,
        Disposing
    }
}
