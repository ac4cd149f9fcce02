using System;
using System.IO;
using System.Net;

namespace com.rational.ag.loader.external.rest
{
    /// <summary>
    /// Reads the resources of the update service.
    /// </summary>
    public class RestClient
    {
        private String serverAddress;

        public RestClient(String serverAddress)
        {
            this.serverAddress = serverAddress;
        }

        /// <summary>
        /// GET of serverAddress + resource. A bad address throws UriFormatException; a failed
        /// request throws WebException, carrying the HttpWebResponse when the server answered.
        /// </summary>
        public byte[] get(String resource)
        {
            WebRequest request = WebRequest.Create(new Uri(this.serverAddress + resource));
            using (WebResponse response = request.GetResponse())
            using (Stream body = response.GetResponseStream())
            using (MemoryStream content = new MemoryStream())
            {
                body.CopyTo(content);
                return content.ToArray();
            }
        }
    }
}
