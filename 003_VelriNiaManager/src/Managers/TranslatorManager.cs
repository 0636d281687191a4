using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VelriNia.Common.Log;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Translates text through a translation service answering LibreTranslate's API
    /// (POST {ApiUrl}translate with q, source ("auto" when not given), target, format). The
    /// languages offered are the used ones first, most recent first.
    /// </summary>
    public static class TranslatorManager
    {
        public class Language
        {
            public Language(string shortName, string name)
            {
                ShortName = shortName;
                Name = name;
            }

            /// <summary>
            /// The ISO 639-1 code, e.g. "de".
            /// </summary>
            public string ShortName { get; }

            public string Name { get; }

            public bool IsUsed { get; set; }

            public override string ToString() => Name;
        }

        /// <summary>
        /// A translation's outcome: OK with the translated text, NotImplemented when the language is
        /// not offered, else the service's status and its error text.
        /// </summary>
        public class TranslatedData
        {
            public TranslatedData(HttpStatusCode status, string text)
            {
                Status = status;
                Text = text;
            }

            public HttpStatusCode Status { get; }

            public string Text { get; }
        }

        /// <summary>
        /// The translation service: the appSettings value "TranslatorApiUrl", else LibreTranslate.
        /// </summary>
        public static string ApiUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["TranslatorApiUrl"] ?? "https://libretranslate.com/";

        public static string ApiKey { get; set; } = System.Configuration.ConfigurationManager.AppSettings["TranslatorApiKey"] ?? string.Empty;

        private const int MaxNumberVisibleTranslateLanguages = 20;

        /// <summary>
        /// How many languages the language menus show before "more".
        /// </summary>
        public static int NumberVisibleTranslateLanguages = MaxNumberVisibleTranslateLanguages;

        private static readonly object LanguagesLock = new object();

        private static List<Language> _languages = new List<Language>
        {
            new Language("en", "English"), new Language("de", "German"), new Language("es", "Spanish"), new Language("fr", "French"),
            new Language("nl", "Dutch"), new Language("pt", "Portuguese"), new Language("ru", "Russian"), new Language("uk", "Ukrainian"),
            new Language("ar", "Arabic"), new Language("zh", "Chinese"), new Language("cs", "Czech"), new Language("da", "Danish"),
            new Language("fi", "Finnish"), new Language("el", "Greek"), new Language("he", "Hebrew"), new Language("hi", "Hindi"),
            new Language("hu", "Hungarian"), new Language("id", "Indonesian"), new Language("it", "Italian"), new Language("ja", "Japanese"),
            new Language("ko", "Korean"), new Language("no", "Norwegian"), new Language("pl", "Polish"), new Language("ro", "Romanian"),
            new Language("sk", "Slovak"), new Language("sv", "Swedish"), new Language("th", "Thai"), new Language("tr", "Turkish"),
            new Language("vi", "Vietnamese")
        };

        public static List<Language> Languages
        {
            get
            {
                lock (LanguagesLock)
                    return _languages.ToList();
            }
        }

        /// <summary>
        /// The language of an ISO 639-1 code; null when it is not offered.
        /// </summary>
        public static Language GetLanguage(string shortName)
        {
            return Languages.FirstOrDefault(l => string.Equals(l.ShortName, shortName, StringComparison.OrdinalIgnoreCase));
        }

        public static TranslatedData Translate(string text, Language sourceLanguage, Language targetLanguage, bool saveUsage = false)
        {
            if (targetLanguage == null || GetLanguage(targetLanguage.ShortName) == null)
                return new TranslatedData(HttpStatusCode.NotImplemented, null);
            if (string.IsNullOrWhiteSpace(text))
                return new TranslatedData(HttpStatusCode.NoContent, null);

            if (saveUsage)
                MoveLanguageOnTop(targetLanguage);

            var request = new JObject
            {
                ["q"] = text,
                ["source"] = sourceLanguage?.ShortName ?? "auto",
                ["target"] = targetLanguage.ShortName,
                ["format"] = "text"
            };
            if (!string.IsNullOrEmpty(ApiKey))
                request["api_key"] = ApiKey;

            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    var response = JObject.Parse(client.UploadString(new Uri(new Uri(ApiUrl), "translate"), request.ToString(Formatting.None)));
                    return new TranslatedData(HttpStatusCode.OK, (string)response["translatedText"]);
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                string error = ex.Message;
                try
                {
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        error = (string)JObject.Parse(reader.ReadToEnd())["error"] ?? error;
                }
                catch (Exception)
                {
                    // the status line's text stays the message
                }
                Log.Warning("TranslatorManager.Translate() ==> " + error);
                return new TranslatedData(response.StatusCode == HttpStatusCode.BadRequest && error.IndexOf("not supported", StringComparison.OrdinalIgnoreCase) >= 0
                    ? HttpStatusCode.NotImplemented : response.StatusCode, error);
            }
            catch (Exception ex)
            {
                Log.Error("TranslatorManager.Translate() ==> Error: " + ex.Message, ex);
                return new TranslatedData(HttpStatusCode.ServiceUnavailable, ex.Message);
            }
        }

        /// <summary>
        /// Puts the language first and marks it used; NumberVisibleTranslateLanguages counts the
        /// languages used before, at most MaxNumberVisibleTranslateLanguages.
        /// </summary>
        private static void MoveLanguageOnTop(Language language)
        {
            lock (LanguagesLock)
            {
                var stored = _languages.First(l => string.Equals(l.ShortName, language.ShortName, StringComparison.OrdinalIgnoreCase));
                var usedBefore = _languages.Count(l => l.IsUsed);
                stored.IsUsed = true;
                _languages = new[] { stored }.Concat(_languages.Where(l => l != stored)).ToList();
                NumberVisibleTranslateLanguages = Math.Min(Math.Max(usedBefore, 1), MaxNumberVisibleTranslateLanguages);
            }
        }
    }
}
