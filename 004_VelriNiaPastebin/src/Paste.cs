using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace VelriNia.Pastebin
{
    /// <summary>
    /// One paste on the paste site: Key is its id and Url its link.
    /// </summary>
    public class Paste
    {
        private Paste(string key, string url)
        {
            Key = key;
            Url = url;
        }

        public string Key { get; }

        public string Url { get; }

        /// <summary>
        /// Reads one paste element of a list answer.
        /// </summary>
        public static Paste FromXML(XElement paste)
        {
            return new Paste((string)paste.Element("paste_key"), (string)paste.Element("paste_url"));
        }

        /// <summary>
        /// Posts a new paste: as a guest when userKey is null, else as that user. The site answers
        /// with the paste's link; any other answer is its error text and is thrown as
        /// PastebinException.
        /// </summary>
        public static async Task<Paste> CreateAsync(string text, string title, Syntax syntax, Visibility visibility, Expiration expiration, string userKey = null)
        {
            var parameters = new List<string>
            {
                $"{PastebinManager.ApiDevKey}={PastebinManager.DevKey}",
                $"{PastebinManager.ApiOption}=paste",
                $"{PastebinManager.ApiPasteCode}={WebUtility.UrlEncode(text ?? "")}",
                $"{PastebinManager.ApiPasteName}={WebUtility.UrlEncode(title ?? "")}",
                $"{PastebinManager.ApiPasteFormat}={syntax.Value}",
                $"{PastebinManager.ApiPastePrivate}={(int)visibility}",
                $"{PastebinManager.ApiPasteExpireDate}={expiration.Value}"
            };
            if (userKey != null)
            {
                parameters.Add($"{PastebinManager.ApiUserKey}={userKey}");
            }
            var result = (await PastebinManager.PostRequestAsync(PastebinManager.URL_API, parameters.ToArray())).Trim();
            if (result.Contains(PastebinManager.ERROR) || !Uri.TryCreate(result, UriKind.Absolute, out var url))
            {
                throw new PastebinException(result);
            }
            return new Paste(url.Segments[url.Segments.Length - 1], result);
        }
    }
}
