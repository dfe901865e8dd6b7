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
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Returns true if a network connection is available and sets up the map proxy
        /// </summary>
        public static bool ProxyConnection()
        {
            bool value = CheckForInternetConnection();
            if (!value)
            {
                MessageBox.Show("NO Internet Connection\n\nAccessMode.CacheOnly", "Error:");
            }
            else if (!GMapControl.IsDesignerHosted)
            {
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                proxy.Credentials = CredentialCache.DefaultCredentials;
                // Test request through the credentialed proxy; if it fails, there is no connection.
                using (WebClient wc = new WebClient { Proxy = proxy })
                {
                    try
                    {
                        wc.DownloadString("http://www.google.com");
                        GMapProvider.WebProxy = WebRequest.DefaultWebProxy;
                    }
                    catch (WebException)
                    {
                        value = false;
                    }
                }
            }
            return value;
        }
    }
}
