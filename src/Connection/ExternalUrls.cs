using System.Configuration;

namespace YouTube_Downloader.Connection
{
    /// <summary>
    /// Addresses on the product's server; the server address comes from App.config.
    /// </summary>
    public static class ExternalUrls
    {
        public static readonly string Server = ConfigurationManager.AppSettings["ServerAddress"];

        public static readonly string BuyNow = Server + "buynow";

        // {0} key, {1} MAC address, {2} name, {3} machine name, {4} IP address, {5} country,
        // {6} city, {7} zip code
        public static readonly string FullVersionRegister = Server + "register?key={0}&mac={1}&name={2}&machine={3}&ip={4}&country={5}&city={6}&zip={7}";

        // {0} MAC address, {1} key
        public static readonly string TrialDaysReamining = Server + "trialdays?mac={0}&key={1}";
    }
}
