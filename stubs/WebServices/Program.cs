// Stand-in for the web services the program calls (OCR.space, Pastebin, ...): one local HTTP server
// on 127.0.0.1 that answers each API's requests the way the program sends and parses them, computing
// the answer from the request. Start: mono VelriNia.WebServices.exe PORT
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace VelriNia.WebServices
{
    /// <summary>One service's part of the server: answers the requests whose path it owns.</summary>
    public interface IRoute
    {
        bool CanHandle(HttpListenerRequest request);

        void Handle(HttpListenerContext context);
    }

    public sealed class WebServicesServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<IRoute> _routes;
        private readonly Thread _thread;

        public WebServicesServer(int port, params IRoute[] routes)
        {
            Port = port;
            _routes = routes.ToList();
            // The services are answered over plain HTTP on the loopback address only, where the
            // real public services are reached at their own hosts over HTTPS, so the program must
            // be pointed at BaseUrl to reach this server.
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public int Port { get; }

        public string BaseUrl => $"http://127.0.0.1:{Port}/";

        /// <summary>Every service the stand-in answers.</summary>
        public static IRoute[] AllRoutes() => new IRoute[]
        {
            new OcrSpaceRoute(),
            new PastebinRoute(),
            new AnalyticsRoute(),
            new CrispRoute(),
            new UpdatesRoute(),
            new TranslatorRoute(),
            new CurrencyRatesRoute(),
            new BitlyRoute(),
        };

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            using (new WebServicesServer(port, AllRoutes()))
            {
                Console.WriteLine($"Listening on http://127.0.0.1:{port}/");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public static void Reply(HttpListenerContext context, int statusCode, string body, string contentType = "text/plain")
        {
            var bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        public static string ReadBody(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                return reader.ReadToEnd();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Dispatch(context));
            }
        }

        private void Dispatch(HttpListenerContext context)
        {
            try
            {
                var route = _routes.FirstOrDefault(r => r.CanHandle(context.Request));
                if (route == null)
                    Reply(context, 404, "Not found");
                else
                    route.Handle(context);
            }
            catch (Exception ex)
            {
                try { Reply(context, 500, ex.Message); } catch (Exception) { }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
