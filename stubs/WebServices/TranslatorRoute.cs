// Stand-in for a LibreTranslate-style translation service (POST /translate with JSON q, source,
// target, format; GET /languages), as TranslatorManager calls it. The "translation" is the text
// marked with the target language: "[de] text"; a target it does not know gets LibreTranslate's
// 400 answer {"error": "... is not supported"}.
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace VelriNia.WebServices
{
    public sealed class TranslatorRoute : IRoute
    {
        private static readonly string[] Codes =
            { "en", "de", "es", "fr", "nl", "pt", "ru", "uk", "ar", "zh", "cs", "da", "fi", "el", "he", "hi", "hu", "id", "it", "ja", "ko", "no", "pl", "ro", "sk", "sv", "th", "tr" };

        public bool CanHandle(HttpListenerRequest request) =>
            (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/translate") ||
            (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/languages");

        public void Handle(HttpListenerContext context)
        {
            if (context.Request.HttpMethod == "GET")
            {
                var languages = new JArray(Codes.Select(c => new JObject { ["code"] = c, ["name"] = c }));
                WebServicesServer.Reply(context, 200, languages.ToString(), "application/json");
                return;
            }

            JObject request;
            try
            {
                request = JObject.Parse(WebServicesServer.ReadBody(context.Request));
            }
            catch (Exception)
            {
                WebServicesServer.Reply(context, 400, new JObject { ["error"] = "Invalid request: JSON body expected" }.ToString(), "application/json");
                return;
            }

            var text = (string)request["q"];
            var target = (string)request["target"];
            if (string.IsNullOrEmpty(text))
            {
                WebServicesServer.Reply(context, 400, new JObject { ["error"] = "Invalid request: missing q parameter" }.ToString(), "application/json");
                return;
            }
            if (!Codes.Contains(target))
            {
                WebServicesServer.Reply(context, 400, new JObject { ["error"] = $"{target} is not supported" }.ToString(), "application/json");
                return;
            }
            WebServicesServer.Reply(context, 200, new JObject { ["translatedText"] = $"[{target}] {text}" }.ToString(), "application/json");
        }
    }
}
