// Stand-in for Google Analytics' Measurement Protocol: GA4's POST /mp/collect (JSON
// {client_id, events:[{name, params}]}, measurement_id and api_secret in the query; answers 204, or
// 400 when a required part is missing) and Universal Analytics' POST /collect (form fields v=1,
// tid, cid, t; answers 200, or 400). Every accepted hit is kept, in order, for a test to read.
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using Newtonsoft.Json.Linq;

namespace VelriNia.WebServices
{
    public sealed class AnalyticsRoute : IRoute
    {
        private readonly List<JObject> _events = new List<JObject>();
        private readonly List<Dictionary<string, string>> _hits = new List<Dictionary<string, string>>();

        /// <summary>GA4 bodies accepted, each as posted.</summary>
        public IReadOnlyList<JObject> Ga4Payloads { get { lock (_events) return _events.ToArray(); } }

        /// <summary>Universal Analytics hits accepted, each with its fields and its "User-Agent".</summary>
        public IReadOnlyList<Dictionary<string, string>> UaHits { get { lock (_hits) return _hits.ToArray(); } }

        public bool CanHandle(HttpListenerRequest request) =>
            request.HttpMethod == "POST" && (request.Url.AbsolutePath == "/mp/collect" || request.Url.AbsolutePath == "/collect");

        public void Handle(HttpListenerContext context)
        {
            var body = WebServicesServer.ReadBody(context.Request);
            if (context.Request.Url.AbsolutePath == "/mp/collect")
            {
                var query = context.Request.QueryString;
                JObject payload;
                try { payload = JObject.Parse(body); } catch (Exception) { payload = null; }
                if (string.IsNullOrEmpty(query["measurement_id"]) || string.IsNullOrEmpty(query["api_secret"]) || payload == null
                    || string.IsNullOrEmpty((string)payload["client_id"]) || !(payload["events"] is JArray events) || events.Count == 0)
                {
                    WebServicesServer.Reply(context, 400, "Bad request");
                    return;
                }
                lock (_events) _events.Add(payload);
                WebServicesServer.Reply(context, 204, string.Empty);
                return;
            }

            var form = HttpUtility.ParseQueryString(body);
            if (form["v"] != "1" || string.IsNullOrEmpty(form["tid"]) || string.IsNullOrEmpty(form["cid"]) || string.IsNullOrEmpty(form["t"]))
            {
                WebServicesServer.Reply(context, 400, "Bad request");
                return;
            }
            var hit = new Dictionary<string, string>();
            foreach (string key in form.AllKeys) hit[key] = form[key];
            hit["User-Agent"] = context.Request.UserAgent;
            lock (_hits) _hits.Add(hit);
            WebServicesServer.Reply(context, 200, "GIF89a", "image/gif");
        }
    }
}
