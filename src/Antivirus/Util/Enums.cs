namespace YouTube_Downloader.Antivirus.Util
{
    public static class Enums
    {
        /// <summary>
        /// Shell folder ids; each value equals the matching Environment.SpecialFolder value.
        /// </summary>
        public enum CSIDL
        {
            CSIDL_NETHOOD = 0x0013
        }
    }
}
