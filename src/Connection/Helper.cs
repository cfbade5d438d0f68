using System.Net;

namespace YouTube_Downloader.Connection
{
    public static class Helper
    {
        /// <summary>
        /// The system's web proxy, authenticating with the current user's credentials.
        /// </summary>
        public static IWebProxy InitialProxy()
        {
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = CredentialCache.DefaultCredentials;
            return proxy;
        }
    }
}
