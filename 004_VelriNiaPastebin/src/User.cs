using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace VelriNia.Pastebin
{
    /// <summary>
    /// A signed-in paste site user, known by the user key the login returned. The profile and
    /// preferences are empty until RequestPreferencesAsync has read them.
    /// </summary>
    public class User
    {
        private readonly string _userKey;

        public User(string userKey)
        {
            _userKey = userKey.Trim();
        }

        public string Name { get; private set; }
        public string Email { get; private set; }
        public string Location { get; private set; }
        public string AvatarUrl { get; private set; }
        public string Website { get; private set; }
        public bool IsProAccount { get; private set; }
        public Syntax PreferredSyntax { get; private set; }
        public Visibility PreferredVisibility { get; private set; }
        public Expiration PreferredExpiration { get; private set; }

        /// <summary>
        /// Reads the user's profile and default paste settings (api_option=userdetails).
        /// </summary>
        public async Task RequestPreferencesAsync()
        {
            var result = await PostAsync($"{PastebinManager.ApiOption}=userdetails");
            var user = XElement.Parse(result);
            Name = (string)user.Element("user_name");
            Email = (string)user.Element("user_email");
            Location = (string)user.Element("user_location");
            AvatarUrl = (string)user.Element("user_avatar_url");
            Website = (string)user.Element("user_website");
            IsProAccount = (string)user.Element("user_account_type") == "1";
            PreferredSyntax = Syntax.GetSyntaxByValue((string)user.Element("user_format_short")) ?? Syntax.Default;
            PreferredVisibility = (Visibility)((int?)user.Element("user_private") ?? 0);
            var expiration = (string)user.Element("user_expiration");
            PreferredExpiration = string.IsNullOrWhiteSpace(expiration) ? Expiration.Default : Expiration.Parse(expiration);
        }

        /// <summary>
        /// The user's latest pastes, at most count of them (api_option=list).
        /// </summary>
        public async Task<IEnumerable<Paste>> ListPastesAsync(int count)
        {
            var result = await PostAsync($"{PastebinManager.ApiOption}=list", $"{PastebinManager.ApiResultsLimit}={count}");
            return PastebinManager.PastesFromXML(result);
        }

        public Task<Paste> CreatePasteAsync(string text, string title, Syntax syntax, Visibility visibility, Expiration expiration)
        {
            return Paste.CreateAsync(text, title, syntax, visibility, expiration, _userKey);
        }

        public async Task DeletePasteAsync(Paste paste)
        {
            await PostAsync($"{PastebinManager.ApiOption}=delete", $"{PastebinManager.ApiPasteKey}={paste.Key}");
        }

        /// <summary>
        /// Posts a request as this user; an answer holding the site's error text is thrown as
        /// PastebinException.
        /// </summary>
        private async Task<string> PostAsync(params string[] parameters)
        {
            var allParameters = new List<string>
            {
                $"{PastebinManager.ApiDevKey}={PastebinManager.DevKey}",
                $"{PastebinManager.ApiUserKey}={_userKey}"
            };
            allParameters.AddRange(parameters);
            var result = await PastebinManager.PostRequestAsync(PastebinManager.URL_API, allParameters.ToArray());
            if (result.Contains(PastebinManager.ERROR))
            {
                throw new PastebinException(result);
            }
            return result;
        }
    }
}
