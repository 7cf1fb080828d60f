/*
 * Posts one recent call through the JSON client and checks that the body reaching a local web
 * server carries each of the seven values under its own key.
 */
using System.Net;
using MobileAPI;
using Newtonsoft.Json.Linq;
using WebApi;
using Xunit;

namespace NorriRix.Tests
{
    public class MobileApiTests
    {
        [Fact]
        public void JsonAddRecentCallPostsEveryValueToTheApi()
        {
            // Port 0 lets the server take any free port; its Url then becomes the proxy for every
            // web request, so the call to the configured mobile API address ends up here.
            WebApiServer server = new WebApiServer(0);
            server.Start();
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy(server.Url);
                new JSONMobAPI().JsonAddRecentCall("4165550000", "P2P_OUTGOING", "0", "4165551234", "2026-01-02 03:04:05", "2026-01-02 03:05:06", "CDW", Properties.Resources.CNF_url_mobileAPI);

                JObject call = JObject.Parse(Assert.Single(server.Calls));
                Assert.Equal("4165550000", (string)call["phoneRegister"]);
                Assert.Equal("P2P_OUTGOING", (string)call["callType"]);
                Assert.Equal("0", (string)call["status"]);
                Assert.Equal("4165551234", (string)call["remoteNumber"]);
                Assert.Equal("2026-01-02 03:04:05", (string)call["dateStart"]);
                Assert.Equal("2026-01-02 03:05:06", (string)call["dateEnd"]);
                Assert.Equal("CDW", (string)call["source"]);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
