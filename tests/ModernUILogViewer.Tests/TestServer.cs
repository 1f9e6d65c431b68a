/*
 * A background loop takes one request at a time and answers it from a snapshot of the bytes and
 * timestamp. Both are guarded by a lock on the listener, because Append runs on the test thread.
 * Each request is checked in a fixed order: forced status, then login, then If-Modified-Since,
 * then Range. Dispose closes the listener, which makes the pending GetContextAsync fail and ends
 * the loop.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ModernUILogViewer.Tests
{
    /// <summary>
    /// Serves one growing resource from HttpListener on 127.0.0.1: Range, HEAD, Last-Modified,
    /// If-Modified-Since (304), an optional Basic login and an optional forced status.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Starts empty, so the constructor's body goes through the same Append path as later
        /// growth.
        /// </summary>
        private byte[] content = new byte[0];
        /// <summary>
        /// Every Append, the constructor's included, adds one second, so even the first
        /// Last-Modified served is one second past this value.
        /// </summary>
        private DateTime lastModified = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public string Url { get; }
        public HttpStatusCode? ForcedStatus { get; set; }
        /// <summary>"user:password" that Basic authentication must carry; null asks for none.</summary>
        public string RequiredLogin { get; set; }
        /// <summary>
        /// Range header of the latest request that got past the status, login and 304 checks; it is
        /// null when that request sent none.
        /// </summary>
        public string LastRange { get; private set; }

        public TestServer(string body)
        {
            int port = FreePort();
            // Answer never reads the request path, so any path under this port gets the same
            // content.
            Url = "http://127.0.0.1:" + port + "/app.log";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Append(body);
            // Serve is started on the thread pool and not awaited, so the constructor returns once
            // the listener is started.
            Task.Run(Serve);
        }

        /// <summary>Grows the resource and moves Last-Modified one second on.</summary>
        public void Append(string text)
        {
            lock (listener)
            {
                // Builds a new array instead of changing the old one, so a body snapshot taken in
                // Answer stays fixed while it is written.
                content = content.Concat(Encoding.UTF8.GetBytes(text)).ToArray();
                lastModified = lastModified.AddSeconds(1);
            }
        }

        /// <summary>A loopback port where nothing listens once this returns.</summary>
        public static int FreePort()
        {
            // Port 0 makes the system pick an unused loopback port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Disposing the reader also disposes the stream, so the caller gives up the stream it
        /// passes in.
        /// </summary>
        public static string ReadAll(Stream stream)
        {
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                // Disposing the response sends it, so early returns that only set a status still
                // complete the answer.
                using (HttpListenerResponse response = context.Response)
                    Answer(context.Request, response);
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            if (ForcedStatus.HasValue)
            {
                response.StatusCode = (int)ForcedStatus.Value;
                return;
            }
            // Compares the exact header text, so only "Basic " plus the Base64 of the UTF-8 login
            // matches; a missing header is null and fails too.
            if (RequiredLogin != null && request.Headers["Authorization"] !=
                "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(RequiredLogin)))
            {
                response.StatusCode = 401;
                // The challenge lets a client holding a NetworkCredential retry with an
                // Authorization header.
                response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
                return;
            }

            byte[] body;
            DateTime modified;
            lock (listener)
            {
                body = content;
                modified = lastModified;
            }
            // "R" writes RFC 1123 text marked GMT; lastModified is already UTC, so no conversion
            // is needed.
            response.AddHeader("Last-Modified", modified.ToString("R"));

            string since = request.Headers["If-Modified-Since"];
            // AdjustToUniversal turns the parsed GMT text back into UTC. A client echoing the last
            // Last-Modified gets 304 until the next Append moves it one second on.
            if (since != null && DateTime.Parse(since, CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal) >= modified)
            {
                response.StatusCode = 304;
                return;
            }

            // The defaults cover the whole body; for an empty body, to is -1 and the length is 0.
            long from = 0, to = body.Length - 1;
            LastRange = request.Headers["Range"];
            if (LastRange != null)
            {
                // Handles the "bytes=from-" and "bytes=from-to" forms. For "bytes=6-" on 13 bytes,
                // from is 6 and to is 12, giving Content-Range "bytes 6-12/13" and a length of 7.
                string[] bounds = LastRange.Substring("bytes=".Length).Split('-');
                from = long.Parse(bounds[0]);
                if (bounds[1].Length > 0)
                    to = Math.Min(to, long.Parse(bounds[1]));
                response.StatusCode = 206;
                response.AddHeader("Content-Range", "bytes " + from + "-" + to + "/" + body.Length);
            }

            response.ContentLength64 = to - from + 1;
            // HEAD gets the same headers and length but no body.
            if (request.HttpMethod != "HEAD")
                response.OutputStream.Write(body, (int)from, (int)(to - from + 1));
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
