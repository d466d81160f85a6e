using System.Collections.Specialized;
using System.Net;
using System.Text;
using WAW.Properties;

namespace WAW
{
    /// <summary>
    /// Verbindung zum Server; die Adresse steht in der Einstellung InternetAddress.
    /// </summary>
    static class Internet
    {
        public static string Download(string page)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(Settings.Default.InternetAddress + page);
            }
        }

        public static string Upload(string page, NameValueCollection values)
        {
            using (WebClient client = new WebClient())
            {
                return Encoding.UTF8.GetString(client.UploadValues(Settings.Default.InternetAddress + page, values));
            }
        }
    }
}
