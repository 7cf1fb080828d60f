// Stands in for the product's web API server, which is not available here.
// Run: mono WebApi.exe [port]  (or WEBAPI_PORT=port; default 8088). Listens on 127.0.0.1 until killed.
// Point the program at it with http_proxy=http://127.0.0.1:PORT (its API url is compiled in);
// requests are accepted with proxy-style absolute URIs as well as plain paths, on any path.
// POST stores the JSON body (one recent call) in memory; any other request lists them as a JSON array.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebApi
{
    /// <summary>
    /// Minimal HTTP/1.1 server (Connection: close, Content-Length bodies) keeping POSTed recent calls in memory.
    /// </summary>
    public class WebApiServer
    {
        private readonly TcpListener listener;
        private readonly List<string> calls = new List<string>();
        private Thread acceptThread;

        /// <summary>Port 0 picks a free port; read <see cref="Port"/> after Start.</summary>
        public WebApiServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        /// <summary>The JSON bodies POSTed so far, oldest first.</summary>
        public IList<string> Calls
        {
            get { lock (calls) { return calls.ToArray(); } }
        }

        public void Start()
        {
            listener.Start();
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "WebApiServer" };
            acceptThread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            if (acceptThread != null)
                acceptThread.Join(2000);
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // listener stopped
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(client));
            }
        }

        private void Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    string head = ReadHead(stream);
                    if (head == null)
                        return;
                    string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        int colon = lines[i].IndexOf(':');
                        if (colon > 0)
                            headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                    }

                    if (!lines[0].StartsWith("POST ", StringComparison.OrdinalIgnoreCase))
                    {
                        string list;
                        lock (calls) { list = "[" + string.Join(",", calls) + "]"; }
                        Respond(stream, list);
                        return;
                    }
                    string value;
                    if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    {
                        byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                        stream.Write(cont, 0, cont.Length);
                    }
                    int length = int.Parse(headers["Content-Length"]);
                    byte[] body = new byte[length];
                    for (int read = 0, n; read < length; read += n)
                    {
                        n = stream.Read(body, read, length - read);
                        if (n == 0)
                            return;
                    }
                    int count;
                    lock (calls) { calls.Add(Encoding.UTF8.GetString(body)); count = calls.Count; }
                    Respond(stream, "{\"status\":\"OK\",\"id\":" + count + "}");
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        /// <summary>Reads the request line and headers (up to the blank line) byte by byte, so the body stays unread.</summary>
        private static string ReadHead(Stream stream)
        {
            var head = new MemoryStream();
            int b, matched = 0;
            while (matched < 4 && head.Length < 65536 && (b = stream.ReadByte()) != -1)
            {
                head.WriteByte((byte)b);
                matched = b == (matched % 2 == 0 ? '\r' : '\n') ? matched + 1 : (b == '\r' ? 1 : 0);
            }
            if (matched < 4)
                return null;
            return Encoding.ASCII.GetString(head.GetBuffer(), 0, (int)head.Length - 4);
        }

        private static void Respond(Stream stream, string body)
        {
            byte[] content = Encoding.UTF8.GetBytes(body);
            byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\n"
                + "Content-Type: application/json; charset=utf-8\r\n"
                + "Content-Length: " + content.Length + "\r\n"
                + "Connection: close\r\n\r\n");
            stream.Write(header, 0, header.Length);
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        public static void Main(string[] args)
        {
            string setting = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("WEBAPI_PORT");
            int port = string.IsNullOrEmpty(setting) ? 8088 : int.Parse(setting);
            var server = new WebApiServer(port);
            server.Start();
            Console.WriteLine("Listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
