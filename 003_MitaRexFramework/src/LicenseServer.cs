using System;
using System.Net;
using System.Text;

namespace MitaRex.Framework
{
    public class LicenseServer
    {
        private string apiUrl;
        private IWebProxy proxy;

        public LicenseServer(string url, IWebProxy proxy)
        {
            this.apiUrl = url;
            this.proxy = proxy;
        }

        public string SendApiRequest(string url)
        {
            try
            {
                // This sets TLS 1.2 process-wide and replaces any other protocols the host
                // enabled.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebClient wc = new WebClient();
                wc.Proxy = proxy;
                wc.Encoding = Encoding.UTF8;
                // The relative url is concatenated onto the base url, so the base must end where
                // the query begins.
                return wc.DownloadString(apiUrl + url);
            }
            catch (Exception ex)
            {
                // Any failure, including HTTP errors, surfaces as one "server unreachable"
                // exception with the cause as the inner exception.
                throw new ExtendedLicenseException("The MitaRex server cannot be reach at this time", ex);
            }
        }

        /// <summary>
        /// Posts the url text itself as the form-encoded body to the same concatenated address;
        /// errors are not wrapped here.
        /// </summary>
        public string SendApiRequest2(string url)
        {
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ASCIIEncoding encoding = new ASCIIEncoding();
            // ASCII encoding turns any non-ASCII character into '?', so callers must pass already
            // encoded text.
            byte[] data = encoding.GetBytes(url);

            StringBuilder result = new StringBuilder();
            byte[] buf = new byte[8192];

            WebRequest webRequest = WebRequest.Create(apiUrl + url);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // The timeout is in milliseconds: 180000 ms is three minutes.
            webRequest.Timeout = 180000;
            webRequest.ContentLength = data.Length;

            if (proxy != null)
            {
                webRequest.Proxy = proxy;
            }
            else
            {
                // A null proxy disables the system default proxy, so requests go direct.
                webRequest.Proxy = null;
            }

            using (var requestStream = webRequest.GetRequestStream())
            {
                requestStream.Write(data, 0, data.Length);
            }

            string response = string.Empty;

            using (System.Net.WebResponse webResponse = webRequest.GetResponse())
            {
                using (var dataStream = new System.IO.StreamReader(webResponse.GetResponseStream()))
                {
                    response = dataStream.ReadToEnd();
                    dataStream.Close();
                }
            }

            return response;
        }
    }
}
