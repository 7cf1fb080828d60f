using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MobileAPI
{
    /// <summary>
    /// Client of the mobile web API (JSON over HTTP).
    /// </summary>
    public class JSONMobAPI
    {
        /// <summary>
        /// Posts a finished call as one JSON object to <paramref name="url"/> and returns the response body.
        /// Dates are UTC, "yyyy-MM-dd HH:mm:ss". Network and HTTP errors (WebException) reach the caller.
        /// </summary>
        public string JsonAddRecentCall(string phoneRegister, string callType, string status, string remoteNumber,
            string dateStart, string dateEnd, string source, string url)
        {
            JObject call = new JObject
            {
                { "phoneRegister", phoneRegister },
                { "callType", callType },
                { "status", status },
                { "remoteNumber", remoteNumber },
                { "dateStart", dateStart },
                { "dateEnd", dateEnd },
                { "source", source }
            };
            byte[] data = Encoding.UTF8.GetBytes(call.ToString(Formatting.None));

            var request = WebRequest.Create(new Uri(url));
            request.Method = "POST";
            request.ContentType = "application/json";
            request.ContentLength = data.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
