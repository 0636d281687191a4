// Stand-in for the Crisp helpdesk the problem reports go to: its REST API v1 (create a
// conversation, post a message, patch the meta, the plugin's account, a bucket upload URL), answered
// with Crisp's {"error", "reason", "data"} envelope, every request needing "Authorization: Basic"
// and "X-Crisp-Tier: plugin"; its socket relay (/socket.io/, Engine.IO 4 over HTTP long-polling:
// "authentication" answered by "authenticated", a bucket request answered by
// "bucket:url:upload:generated"); and the bucket itself (PUT to the signed URL, GET the resource).
// Conversations are kept in memory for a test to read.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VelriNia.WebServices
{
    public sealed class CrispRoute : IRoute
    {
        public sealed class Conversation
        {
            public string SessionId { get; set; }
            public List<JObject> Messages { get; } = new List<JObject>();
            public JObject Meta { get; set; }
        }

        private sealed class RelaySession
        {
            public readonly BlockingCollection<string> Outbox = new BlockingCollection<string>();
            public bool Authenticated;
        }

        private static readonly Regex WebsitePath = new Regex(@"^/v1/website/([^/]+)/conversation(?:/([^/]+)/(message|meta))?$");
        private readonly ConcurrentDictionary<string, Conversation> _conversations = new ConcurrentDictionary<string, Conversation>();
        private readonly ConcurrentDictionary<string, RelaySession> _relay = new ConcurrentDictionary<string, RelaySession>();
        private readonly ConcurrentDictionary<string, byte[]> _files = new ConcurrentDictionary<string, byte[]>();

        public string PluginId { get; } = Guid.NewGuid().ToString();

        public IReadOnlyList<Conversation> Conversations => _conversations.Values.ToList();

        /// <summary>Files put into the bucket, by their resource path.</summary>
        public IReadOnlyDictionary<string, byte[]> Files => new Dictionary<string, byte[]>(_files);

        public bool CanHandle(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath;
            return path.StartsWith("/v1/") || path.StartsWith("/socket.io/") || path.StartsWith("/bucket/");
        }

        public void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            if (path.StartsWith("/socket.io/"))
            {
                Relay(context);
                return;
            }
            if (path.StartsWith("/bucket/"))
            {
                Bucket(context);
                return;
            }

            var authorization = request.Headers["Authorization"] ?? string.Empty;
            // Only the shape of the headers is checked, so any Basic value sent with the plugin
            // tier passes. The website id in the path is not compared with anything either, unlike
            // Crisp, which answers 401 for credentials it does not recognize.
            if (!authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase) || authorization.Length <= 6 || request.Headers["X-Crisp-Tier"] != "plugin")
            {
                Answer(context, 401, true, "invalid_session", null);
                return;
            }

            var body = WebServicesServer.ReadBody(request);
            var match = WebsitePath.Match(path);
            if (match.Success && match.Groups[2].Success == false && request.HttpMethod == "POST")
            {
                var conversation = new Conversation { SessionId = "session_" + Guid.NewGuid() };
                _conversations[conversation.SessionId] = conversation;
                Answer(context, 201, false, "added", new JObject { ["session_id"] = conversation.SessionId });
            }
            else if (match.Success && match.Groups[2].Success)
            {
                if (!_conversations.TryGetValue(match.Groups[2].Value, out var conversation))
                {
                    Answer(context, 404, true, "session_not_found", null);
                    return;
                }
                var json = JObject.Parse(body);
                if (match.Groups[3].Value == "message" && request.HttpMethod == "POST")
                {
                    lock (conversation.Messages) conversation.Messages.Add(json);
                    Answer(context, 202, false, "dispatched", new JObject { ["fingerprint"] = DateTime.UtcNow.Ticks });
                }
                else if (match.Groups[3].Value == "meta" && request.HttpMethod == "PATCH")
                {
                    conversation.Meta = json;
                    Answer(context, 200, false, "updated", new JObject());
                }
                else
                {
                    Answer(context, 405, true, "method_not_allowed", null);
                }
            }
            else if (path == "/v1/plugin/connect/account" && request.HttpMethod == "GET")
            {
                Answer(context, 200, false, "resolved", new JObject { ["plugin_id"] = PluginId });
            }
            else if (path == "/v1/bucket/url/generate" && request.HttpMethod == "POST")
            {
                var json = JObject.Parse(body);
                var id = (string)json["id"];
                var name = (string)json["data"]?["name"];
                if ((string)json["plugin_id"] != PluginId || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(name))
                {
                    Answer(context, 400, true, "invalid_data", null);
                    return;
                }
                var baseUrl = request.Url.GetLeftPart(UriPartial.Authority);
                var key = Guid.NewGuid().ToString("N") + "/" + Uri.EscapeDataString(name);
                var generated = new JObject
                {
                    ["id"] = id,
                    ["url"] = new JObject { ["resource"] = baseUrl + "/bucket/files/" + key, ["signed"] = baseUrl + "/bucket/upload/" + key }
                };
                foreach (var session in _relay.Values.Where(s => s.Authenticated))
                    session.Outbox.Add("42" + new JArray("bucket:url:upload:generated", generated).ToString(Formatting.None));
                Answer(context, 202, false, "requested", new JObject());
            }
            else
            {
                Answer(context, 404, true, "not_found", null);
            }
        }

        private void Bucket(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (path.StartsWith("/bucket/upload/") && context.Request.HttpMethod == "PUT")
            {
                using (var memory = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(memory);
                    _files["/bucket/files/" + path.Substring("/bucket/upload/".Length)] = memory.ToArray();
                }
                WebServicesServer.Reply(context, 200, string.Empty);
            }
            else if (context.Request.HttpMethod == "GET" && _files.TryGetValue(path, out var bytes))
            {
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            else
            {
                WebServicesServer.Reply(context, 404, "Not found");
            }
        }

        private void Relay(HttpListenerContext context)
        {
            var request = context.Request;
            var sid = request.QueryString["sid"];
            if (sid == null)
            {
                sid = Guid.NewGuid().ToString("N");
                _relay[sid] = new RelaySession();
                WebServicesServer.Reply(context, 200, "0" + new JObject { ["sid"] = sid, ["upgrades"] = new JArray(), ["pingInterval"] = 25000, ["pingTimeout"] = 20000 }.ToString(Formatting.None));
                return;
            }
            if (!_relay.TryGetValue(sid, out var session))
            {
                WebServicesServer.Reply(context, 400, "Unknown session");
                return;
            }
            if (request.HttpMethod == "POST")
            {
                foreach (var packet in WebServicesServer.ReadBody(request).Split('\x1e'))
                {
                    if (packet == "40")
                        session.Outbox.Add("40" + new JObject { ["sid"] = sid }.ToString(Formatting.None));
                    else if (packet == "1" || packet == "41")
                        session.Outbox.Add("1");
                    else if (packet.StartsWith("42"))
                    {
                        var array = JArray.Parse(packet.Substring(2));
                        if ((string)array[0] == "authentication")
                        {
                            var credentials = array.Count > 1 ? array[1] as JObject : null;
                            // Any non-empty website_id and key count as authenticated here, while
                            // Crisp checks them against the plugin's token.
                            session.Authenticated = !string.IsNullOrEmpty((string)credentials?["website_id"]) && !string.IsNullOrEmpty((string)credentials?["key"]);
                            session.Outbox.Add("42" + new JArray("authenticated", session.Authenticated).ToString(Formatting.None));
                        }
                    }
                }
                WebServicesServer.Reply(context, 200, "ok");
                return;
            }
            // A poll waits for what is due, up to 20 s, then answers a ping.
            var packets = new List<string>();
            // An Engine.IO 4 server sends a ping every pingInterval and closes a session whose
            // pong does not arrive within pingTimeout. Here a ping goes out only after a poll has
            // waited 20 s with nothing due, and incoming pongs ("3") are ignored. A silent session
            // stays in _relay until it sends "1" or "41".
            if (session.Outbox.TryTake(out var first, 20000))
            {
                packets.Add(first);
                while (session.Outbox.TryTake(out var next)) packets.Add(next);
            }
            else
            {
                packets.Add("2");
            }
            if (packets.Contains("1")) _relay.TryRemove(sid, out _);
            WebServicesServer.Reply(context, 200, string.Join("\x1e", packets));
        }

        private static void Answer(HttpListenerContext context, int status, bool error, string reason, JObject data)
        {
            var envelope = new JObject { ["error"] = error, ["reason"] = reason };
            if (data != null) envelope["data"] = data;
            WebServicesServer.Reply(context, status, envelope.ToString(Formatting.None), "application/json");
        }
    }
}
