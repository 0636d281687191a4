// Stand-in for Bitly's API v4 as BitlyManager calls it: POST /oauth/access_token with basic
// authentication answers the access token as plain text (401 {"message":"INVALID_LOGIN"} for a
// wrong name or password); POST /v4/shorten with a bearer token and a JSON body {long_url, domain,
// group_guid} answers {"link": base + "x" + code, "id", "long_url"} (403 FORBIDDEN without a token,
// 400 INVALID_ARG_LONG_URL for a long_url that is no absolute http(s) URL). The same long URL gets
// the same link. It knows one account, given to its constructor ("demo"/"demo" unless told another).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace VelriNia.WebServices
{
    public sealed class BitlyRoute : IRoute
    {
        private readonly string _userName;
        private readonly string _password;
        private readonly string _userToken = Guid.NewGuid().ToString("N");
        private readonly Dictionary<string, string> _links = new Dictionary<string, string>();

        public BitlyRoute(string userName = "demo", string password = "demo")
        {
            _userName = userName;
            _password = password;
        }

        public bool CanHandle(HttpListenerRequest request) =>
            request.HttpMethod == "POST" && (request.Url.AbsolutePath == "/oauth/access_token" || request.Url.AbsolutePath == "/v4/shorten");

        public void Handle(HttpListenerContext context)
        {
            var authorization = context.Request.Headers["Authorization"] ?? string.Empty;
            var body = WebServicesServer.ReadBody(context.Request);
            if (context.Request.Url.AbsolutePath == "/oauth/access_token")
            {
                string credentials = null;
                if (authorization.StartsWith("Basic "))
                {
                    try { credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))); }
                    catch (FormatException) { }
                }
                if (credentials == _userName + ":" + _password)
                    WebServicesServer.Reply(context, 200, _userToken);
                else
                    Error(context, 401, "INVALID_LOGIN");
                return;
            }

            if (!authorization.StartsWith("Bearer ") || authorization.Length == "Bearer ".Length)
            {
                Error(context, 403, "FORBIDDEN");
                return;
            }

            string longUrl;
            try { longUrl = (string)JObject.Parse(body)["long_url"]; }
            catch (Exception) { longUrl = null; }
            if (!Uri.TryCreate(longUrl, UriKind.Absolute, out var uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                Error(context, 400, "INVALID_ARG_LONG_URL");
                return;
            }

            string code;
            lock (_links)
            {
                if (!_links.TryGetValue(longUrl, out code))
                    _links[longUrl] = code = (_links.Count + 1).ToString("x6");
            }
            var link = context.Request.Url.GetLeftPart(UriPartial.Authority) + "/x" + code;
            var answer = new JObject { ["link"] = link, ["id"] = "bit.ly/x" + code, ["long_url"] = longUrl };
            WebServicesServer.Reply(context, 200, answer.ToString(), "application/json");
        }

        private static void Error(HttpListenerContext context, int status, string message) =>
            WebServicesServer.Reply(context, status, new JObject { ["message"] = message, ["description"] = message }.ToString(), "application/json");
    }
}
