// Stand-in for Pastebin's API (POST /api/api_login.php and /api/api_post.php), answering the
// form-encoded requests VelriNia.Pastebin's PastebinManager, User and Paste send, with Pastebin's
// bodies: the user key, the paste's link (on the stand-in's own base URL), <paste> elements for
// api_option=list and trends, a <user> element for userdetails, "Paste Removed" for delete, and
// Pastebin's "Bad API request, ..." texts for what Pastebin refuses. Pastes are kept in memory.
// It knows one account, given to its constructor ("demo"/"demo" unless told another).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml.Linq;

namespace VelriNia.WebServices
{
    public sealed class PastebinRoute : IRoute
    {
        private const string LoginPath = "/api/api_login.php";
        private const string PostPath = "/api/api_post.php";

        private static readonly string[] Expirations = { "N", "10M", "1H", "1D", "1W", "2W", "1M", "6M", "1Y" };

        private readonly string _userName;
        private readonly string _password;
        private readonly string _userKey = Guid.NewGuid().ToString("N");
        private readonly List<StoredPaste> _pastes = new List<StoredPaste>();
        private readonly Random _random = new Random();

        public PastebinRoute(string userName = "demo", string password = "demo")
        {
            _userName = userName;
            _password = password;
        }

        public bool CanHandle(HttpListenerRequest request) =>
            request.HttpMethod == "POST" && (request.Url.AbsolutePath == LoginPath || request.Url.AbsolutePath == PostPath);

        public void Handle(HttpListenerContext context)
        {
            var form = HttpUtility.ParseQueryString(WebServicesServer.ReadBody(context.Request));
            var baseUrl = context.Request.Url.GetLeftPart(UriPartial.Authority) + "/";
            string answer;
            lock (_pastes)
            {
                // Any non-empty api_dev_key is accepted here, while Pastebin refuses keys it did
                // not issue with this same text.
                if (string.IsNullOrEmpty(form["api_dev_key"]))
                    answer = "Bad API request, invalid api_dev_key";
                else if (context.Request.Url.AbsolutePath == LoginPath)
                    answer = form["api_user_name"] == _userName && form["api_user_password"] == _password ? _userKey : "Bad API request, invalid login";
                else
                    answer = Post(form, baseUrl);
            }
            WebServicesServer.Reply(context, 200, answer);
        }

        private string Post(NameValueCollection form, string baseUrl)
        {
            var userKey = form["api_user_key"];
            var signedIn = userKey == _userKey;
            if (!string.IsNullOrEmpty(userKey) && !signedIn)
                return "Bad API request, invalid api_user_key";
            switch (form["api_option"])
            {
                case "paste":
                    return CreatePaste(form, signedIn, baseUrl);
                case "list":
                    if (!signedIn)
                        return "Bad API request, invalid api_user_key";
                    var limit = int.TryParse(form["api_results_limit"], out var n) ? n : 50;
                    if (limit < 1 || limit > 1000)
                        return "Bad API request, invalid api_results_limit";
                    // Expired pastes are never removed from _pastes, unlike on Pastebin, so list
                    // and trends still show them after their ExpireDate.
                    return PastesXml(_pastes.Where(p => p.Owner != null).Reverse().Take(limit), baseUrl);
                case "trends":
                    return PastesXml(_pastes.Where(p => p.Private == 0).Reverse().Take(18), baseUrl);
                case "userdetails":
                    if (!signedIn)
                        return "Bad API request, invalid api_user_key";
                    // Apart from the user name, every field here is a fixed value rather than one
                    // stored for the account.
                    return new XElement("user",
                        new XElement("user_name", _userName),
                        new XElement("user_format_short", "text"),
                        new XElement("user_expiration", "N"),
                        new XElement("user_avatar_url", baseUrl + "themes/pastebin/img/guest.png"),
                        new XElement("user_private", 0),
                        new XElement("user_website", ""),
                        new XElement("user_email", _userName + "@example.com"),
                        new XElement("user_location", ""),
                        new XElement("user_account_type", 0)).ToString();
                case "delete":
                    if (!signedIn)
                        return "Bad API request, invalid api_user_key";
                    if (_pastes.RemoveAll(p => p.Owner != null && p.Key == form["api_paste_key"]) == 0)
                        return "Bad API request, invalid permission to remove paste";
                    return "Paste Removed";
                default:
                    return "Bad API request, invalid api_option";
            }
        }

        private string CreatePaste(NameValueCollection form, bool signedIn, string baseUrl)
        {
            if (string.IsNullOrEmpty(form["api_paste_code"]))
                return "Bad API request, api_paste_code was empty";
            // The format is not checked against Pastebin's list of formats. An unknown value is
            // stored as given, where Pastebin answers that api_paste_format is invalid.
            var format = string.IsNullOrEmpty(form["api_paste_format"]) ? "text" : form["api_paste_format"];
            var expiration = string.IsNullOrEmpty(form["api_paste_expire_date"]) ? "N" : form["api_paste_expire_date"];
            if (!Expirations.Contains(expiration))
                return "Bad API request, invalid api_expire_date";
            var visibility = string.IsNullOrEmpty(form["api_paste_private"]) ? "0" : form["api_paste_private"];
            if (visibility != "0" && visibility != "1" && visibility != "2")
                return "Bad API request, invalid api_paste_private";
            if (visibility == "2" && !signedIn)
                return "Bad API request, invalid api_paste_private";
            var paste = new StoredPaste
            {
                Key = NewKey(),
                Title = string.IsNullOrEmpty(form["api_paste_name"]) ? "Untitled" : form["api_paste_name"],
                Text = form["api_paste_code"],
                Format = format,
                Private = int.Parse(visibility),
                Expiration = expiration,
                Date = DateTimeOffset.UtcNow,
                Owner = signedIn ? _userName : null
            };
            _pastes.Add(paste);
            return baseUrl + paste.Key;
        }

        private string NewKey()
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            return new string(Enumerable.Range(0, 8).Select(_ => chars[_random.Next(chars.Length)]).ToArray());
        }

        /// <summary>Sibling paste elements with no root, or Pastebin's text when there are none.</summary>
        private static string PastesXml(IEnumerable<StoredPaste> pastes, string baseUrl)
        {
            // paste_format_long repeats the short code and paste_hits is always 0, where Pastebin
            // gives the format's display name and the paste's view count.
            var elements = pastes.Select(p => new XElement("paste",
                new XElement("paste_key", p.Key),
                new XElement("paste_date", p.Date.ToUnixTimeSeconds()),
                new XElement("paste_title", p.Title),
                new XElement("paste_size", System.Text.Encoding.UTF8.GetByteCount(p.Text)),
                new XElement("paste_expire_date", p.ExpireDate),
                new XElement("paste_private", p.Private),
                new XElement("paste_format_long", p.Format),
                new XElement("paste_format_short", p.Format),
                new XElement("paste_url", baseUrl + p.Key),
                new XElement("paste_hits", 0)).ToString()).ToList();
            return elements.Count == 0 ? "No pastes found." : string.Join("\r\n", elements);
        }

        private sealed class StoredPaste
        {
            public string Key;
            public string Title;
            public string Text;
            public string Format;
            public int Private;
            public string Expiration;
            public DateTimeOffset Date;
            public string Owner;

            /// <summary>Unix seconds when the paste expires; 0 for never.</summary>
            public long ExpireDate
            {
                get
                {
                    var number = Expiration == "N" ? 0 : int.Parse(Expiration.Substring(0, Expiration.Length - 1));
                    switch (Expiration.Last())
                    {
                        case 'M' when Expiration == "10M": return Date.AddMinutes(number).ToUnixTimeSeconds();
                        case 'M': return Date.AddMonths(number).ToUnixTimeSeconds();
                        case 'H': return Date.AddHours(number).ToUnixTimeSeconds();
                        case 'D': return Date.AddDays(number).ToUnixTimeSeconds();
                        case 'W': return Date.AddDays(7 * number).ToUnixTimeSeconds();
                        case 'Y': return Date.AddYears(number).ToUnixTimeSeconds();
                        default: return 0;
                    }
                }
            }
        }
    }
}
