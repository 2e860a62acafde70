using System.Net;

namespace TorlaBex
{
    public class UrlLorvelio
    {
        /// <summary>
        /// Retrieves the information a webpage sends back.
        /// </summary>
        public static string GetWebpage(string sURL) 
        {
            using (WebClient client = new WebClient())
                return client.DownloadString(sURL);
        }
    }
}
