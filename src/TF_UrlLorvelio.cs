/*
 * NUnit test of UrlLorvelio.GetWebpage against a local HttpListener that serves two requests on a
 * background task. The body of a 200 response is expected back, and a 404 should raise
 * WebException.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_UrlLorvelio
    {
        [Test]
        public void GetWebpage()
        {
            // A free loopback port, then a listener on it that answers /page and 404s the rest.
            TcpListener tcpFree = new TcpListener(IPAddress.Loopback, 0);
            tcpFree.Start();
            string sBase = "http://127.0.0.1:" + ((IPEndPoint)tcpFree.LocalEndpoint).Port + "/";
            // Stopping the probe frees the port for HttpListener, whose prefix must end in a
            // slash.
            tcpFree.Stop();

            HttpListener hlServer = new HttpListener();
            hlServer.Prefixes.Add(sBase);
            hlServer.Start();
            try
            {
                Task.Run(() =>
                {
                    // Two requests are served, one per GetWebpage call, and GetContext blocks
                    // until each arrives.
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext ctx = hlServer.GetContext();
                        ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/page" ? 200 : 404;
                        byte[] baBody = Encoding.UTF8.GetBytes("Served by the test");
                        ctx.Response.OutputStream.Write(baBody, 0, baBody.Length);
                        ctx.Response.Close();
                    }
                });

                Assert.AreEqual("Served by the test", UrlLorvelio.GetWebpage(sBase + "page"));
                Assert.Throws<WebException>(() => UrlLorvelio.GetWebpage(sBase + "missing"));
            }
            finally
            {
                // Closing in finally releases the port even when an assertion fails.
                hlServer.Close();
            }
        }
    }
}
