using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using YouTube_Downloader.Connection;

namespace YouTube_Downloader.ApplicationRequirement
{
    public class InternetConnectionAndWebRequest
    {
        /// <summary>
        /// True when the product's server answers over HTTP, whatever its status code.
        /// </summary>
        public bool CheckInternet()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ExternalUrls.Server);
                request.Timeout = 5000;
                request.GetResponse().Close();
                return true;
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
        }

        /// <summary>
        /// The MAC address of the first working network interface that is not loopback, or an
        /// empty string when there is none.
        /// </summary>
        public string GetMacAddress()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
        }

        public string GetWebRequest(string url)
        {
            using (WebResponse response = WebRequest.Create(url).GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
