// A plain stand-in for the back-end services that the CommunicationHelper clients call: it runs none
// of their logic. Each POST to /<service>/<action> is printed on one line, kept for an in-process
// caller, and answered with replies/<action>.json where that file exists, else with {}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ServiceStandIn
{
    public class StandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _requests = new List<string>();

        /// <summary>
        /// Starts listening on the address, such as http://localhost:5080/.
        /// </summary>
        public StandIn(string address)
        {
            _listener.Prefixes.Add(address);
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The requests received so far, each as its printed line: service, action and body.
        /// </summary>
        public List<string> Requests
        {
            get { lock (_requests) { return new List<string>(_requests); } }
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }

                var segments = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                var action = segments[segments.Length - 1];
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var line = segments[0] + " " + action + " " + body;
                Console.WriteLine(line);
                lock (_requests) { _requests.Add(line); }

                var replyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "replies", action + ".json");
                var reply = Encoding.UTF8.GetBytes(File.Exists(replyFile) ? File.ReadAllText(replyFile) : "{}");
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            using (new StandIn(args[0]))
            {
                Console.WriteLine("Service stand-in listening on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
