/*
 * Tests fill Replies before acting and check Requests afterwards. The constructor finds a free
 * port, then starts a background loop that records each path and query before replying. Dispose
 * closes the listener, and the exception this raises in the waiting loop is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Talmevo.Monitor.Security;

namespace Talmevo.Monitor.Tests
{
    // The scheduler API on a loopback port, answering each path with the JSON a test sets; NormeriaGlobals.strUrl points at it.
    sealed class FakeApi : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, string> Replies = new Dictionary<string, string>();
        public readonly List<string> Requests = new List<string>();

        public FakeApi()
        {
            // Port 0 makes the system choose a free port, and stopping the probe frees that port
            // for HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            NormeriaGlobals.strUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(NormeriaGlobals.strUrl);
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            try
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    Requests.Add(context.Request.Url.PathAndQuery);
                    // Replies are looked up by path alone, and unknown paths get a 404 with an
                    // empty body.
                    if (Replies.TryGetValue(context.Request.Url.AbsolutePath, out var json))
                        context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(json));
                    else
                        context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            }
            catch (Exception) when (!listener.IsListening) { }
        }

        public void Dispose() => listener.Close();
    }
}
