using System.Net.NetworkInformation;
using GMap.NET.MapProviders;
using System.Net;
using System.Windows.Forms;
using GMap.NET.WindowsForms;

namespace GMapNETUtilities
{
    public class InternetConnection
    {
        /// <summary>
        /// Returns true if a network connection is available
        /// </summary>
        private static bool CheckForInternetConnection()
        {
            // This is true when any network interface is up, even without a route to the internet.
            bool value = NetworkInterface.GetIsNetworkAvailable();

            return value;
        }

        /// <summary>
        /// Returns true if a network connection is available and sets up the map proxy
        /// </summary>
        public static bool ProxyConnection()
        {
            bool value = false;
            value = CheckForInternetConnection();
            if (!value)
            {
                MessageBox.Show("NO Internet Connection\n\nAccessMode.CacheOnly", "Error:");
            }
            else if (!GMapControl.IsDesignerHosted)
            {
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                proxy.Credentials = CredentialCache.DefaultCredentials;
                WebClient wc = new WebClient { Proxy = proxy };
                // Test request through the credentialed proxy; if it fails, WebClient throws a
                // WebException out of this method instead of returning false.
                wc.DownloadString("http://www.google.com");
                GMapProvider.WebProxy = WebRequest.DefaultWebProxy;
            }
            return value;
        }
    }
}
