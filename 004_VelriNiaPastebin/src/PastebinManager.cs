/*
 * A static facade over the Pastebin HTTP API that holds one logged-in User in shared state.
 * Initialize logs in and stores that user; Logup clears it; IsAuthorized gates listing, creating
 * and deleting pastes. Requests are form-encoded POSTs through PostRequestAsync on a single shared
 * HttpClient. Responses containing the ERROR text are turned into PastebinException. The public
 * task methods catch and log every exception and report failure through null, false, empty lists
 * or a "TryToRetry:" string rather than throwing. LoginAsync, ListTrendingPastesAsync and
 * PostRequestAsync do throw.
 */
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using VelriNia.Common.Log;

namespace VelriNia.Pastebin
{
    public static class PastebinManager
	{
		/// <summary>
		/// One client shared by all calls, so connections are reused instead of opening a socket
		/// per request.
		/// </summary>
		private static readonly HttpClient http = new HttpClient();

		private const string _url = "https://pastebin.com/";
		private const string _devKey = "YOUR_PASTEBIN_DEV_KEY";
		private const string _user = "";
		private const string _pass = "";

		/// <summary>
		/// The only session state: set by Initialize, cleared by Logup, and read by every method
		/// that needs an account.
		/// </summary>
		private static User _pastebinUser;

		public const string ERROR = "Bad API request";
		/// <summary>
		/// The site's base URL: the appSettings value "PastebinUrl" of the running program's config
		/// when set, else _url. The other URLs follow it.
		/// </summary>
		public static string URL { get; set; } = System.Configuration.ConfigurationManager.AppSettings["PastebinUrl"] ?? _url;
		public static string URL_API => URL + "api/api_post.php";
		public static string URL_LOGIN => URL + "api/api_login.php";
		public static string URL_RAW => URL + "raw.php?i=";
		public static string URL_SIGNUP => URL + "signup";

		public const string ApiDevKey = "api_dev_key";
		public const string ApiOption = "api_option";
		public const string ApiPasteKey = "api_paste_key";
		public const string ApiPasteCode = "api_paste_code";
		public const string ApiUserKey = "api_user_key";
		public const string ApiUserName = "api_user_name";
		public const string ApiUserPassword = "api_user_password";
		public const string ApiPasteName = "api_paste_name";
		public const string ApiPasteFormat = "api_paste_format";
		public const string ApiPastePrivate = "api_paste_private";
		public const string ApiPasteExpireDate = "api_paste_expire_date";
		public const string ApiResultsLimit = "api_results_limit";
		public const string ApiExpireDate = "api_expire_date";

        #region Properties

        public static string DevKey => _devKey;

        /// <summary>
        /// True from a successful Initialize until Logup; unauthenticated callers can still use
        /// CreateAnonymousPaste.
        /// </summary>
        public static bool IsAuthorized => _pastebinUser != null;

		#endregion

		#region Public method

		/// <summary>
		/// Logs in with empty credentials through the two-argument overload.
		/// </summary>
		public static async Task<string> Initialize()
		{
			return await Initialize("", "");
        }

        /// <summary>
        /// Drops the stored user, so the next Initialize performs a fresh login.
        /// </summary>
        public static void Logup()
        {
            _pastebinUser = null;
        }

        /// <summary>
        /// Returns a multi-line profile summary on success, the exception message on failure, or
        /// null if no user was set. Exceptions never escape.
        /// </summary>
        public static async Task<string> Initialize(string userName, string password)
		{
			string information = null;
			try
			{
                // An existing session is reused, so calling this with other credentials while
                // authorized still reports the old user until Logup is called.
                if (!IsAuthorized)
                {
                    _pastebinUser = await LoginAsync(userName, password);
                }
				if (_pastebinUser != null)
				{
					information = 
						"Name: " + _pastebinUser.Name + System.Environment.NewLine +
						"Email: " + _pastebinUser.Email + System.Environment.NewLine +
						"Location: " + _pastebinUser.Location + System.Environment.NewLine + 
						"AvatarURL: " + _pastebinUser.AvatarUrl + System.Environment.NewLine + 
						"Website: " + _pastebinUser.Website + System.Environment.NewLine + 
						"IsProAccount: " + _pastebinUser.IsProAccount.ToString().ToUpper() + System.Environment.NewLine + 
						"PreferredLanguage: " + _pastebinUser.PreferredSyntax.ToString() + System.Environment.NewLine + 
						"PreferredVisibility: " + _pastebinUser.PreferredVisibility.ToString() + System.Environment.NewLine + 
						"PreferredExpiration: " + _pastebinUser.PreferredExpiration.ToString();
				}
			}
			catch (PastebinException ex)
			{
				Log.Error("PastebinManager.Initialize(string, string) ==> Error: " + ex.Message, ex);
				information = ex.Message;
			}
            catch (System.Exception ex)
            {
                Log.Error("PastebinManager.Initialize(string, string) ==> Error: " + ex.Message, ex);
                information = ex.Message;
            }
            return information;
		}

		/// <summary>
		/// Returns up to 10 of the user's pastes, or an empty list when not authorized. The
		/// trending pastes are fetched into a separate list that is not returned. An exception in
		/// either call is logged and whatever was already collected is returned.
		/// </summary>
		public static async Task<List<Paste>> LoadAllPastes()
		{
			var pastes = new List<Paste>();
			var trendingPastes = new List<Paste>();
			if (IsAuthorized)
			{
				try
                {
                    var results = await _pastebinUser.ListPastesAsync(10);
                    foreach (var item in results)
                    {
                        pastes.Add(item);
                    }
                    var results2 = await ListTrendingPastesAsync();
                    foreach (var item in results2)
                    {
                        trendingPastes.Add(item);
                    }
                }
                catch (PastebinException ex)
                {
                    Log.Error("PastebinManager.LoadAllPastes() ==> Error: " + ex.Message, ex);
                }
                catch (System.Exception ex)
                {
                    Log.Error("PastebinManager.LoadAllPastes() ==> Error: " + ex.Message, ex);
                }
            }
			return pastes;
		}

        /// <summary>
        /// Returns the new paste's URL, or null when not authorized, when title, text or extension
        /// is blank, or when anything throws.
        /// </summary>
        public static async Task<string> CreatePaste(string title, string text, string fileExtension, Visibility visibility, string expirationLabel)
        {
            string pasteUrl = null;
            if (IsAuthorized && !string.IsNullOrWhiteSpace(title) && !string.IsNullOrWhiteSpace(text) && !string.IsNullOrWhiteSpace(fileExtension))
            {
                try
                {
                    // The extension is looked up with its leading dot, e.g. ".cs".
                    var syntax = CreateSyntaxByFileExtension(fileExtension);
                    Expiration expire = null;
                    // Unlike Expiration.Parse, this match is case-sensitive: "1h", null or any
                    // unknown label falls to the default branch and the paste never expires.
                    switch (expirationLabel)
                    {
                        case Expiration.ExpirationNever:
                            expire = Expiration.Never;
                            break;
                        case Expiration.ExpirationTenMinutes:
                            expire = Expiration.TenMinutes;
                            break;
                        case Expiration.ExpirationOneHour:
                            expire = Expiration.OneHour;
                            break;
                        case Expiration.ExpirationOneDay:
                            expire = Expiration.OneDay;
                            break;
                        case Expiration.ExpirationOneWeek:
                            expire = Expiration.OneWeek;
                            break;
                        case Expiration.ExpirationTwoWeeks:
                            expire = Expiration.TwoWeeks;
                            break;
                        case Expiration.ExpirationOneMonth:
                            expire = Expiration.OneMonth;
                            break;
                        case Expiration.ExpirationSixMonth:
                            expire = Expiration.SixMonth;
                            break;
                        case Expiration.ExpirationOneYear:
                            expire = Expiration.OneYear;
                            break;
                        default:
                            expire = Expiration.Never;
                            break;
                    }
                    var paste = await _pastebinUser.CreatePasteAsync(text, title, syntax, visibility, expire);
                    if (paste != null && !string.IsNullOrWhiteSpace(paste.Url))
                    {
                        pasteUrl = paste.Url;
                    }
                }
                catch (PastebinException ex)
                {
                    Log.Error("PastebinManager.CreatePaste(String, String, String, Visibility, String) ==> Error: " + ex.Message, ex);
                }
                catch (System.Exception ex)
                {
                    Log.Error("PastebinManager.CreatePaste(String, String, String, Visibility, String) ==> Error: " + ex.Message, ex);
                }
            }
            return pasteUrl;
        }

        /// <summary>
        /// Same gate as the string overload, plus non-null syntax and expiration. On an exception
        /// it returns "TryToRetry:" followed by the message, so callers can tell a failed request
        /// (prefixed text) from a rejected call (null).
        /// </summary>
        public static async Task<string> CreatePaste(string title, string text, Syntax syntax, Visibility visibility, Expiration expiration)
		{
			string pasteUrl = null;
			if (IsAuthorized && !string.IsNullOrWhiteSpace(title) && !string.IsNullOrWhiteSpace(text) && syntax != null && expiration != null)
			{
				try
				{
					var paste = await _pastebinUser.CreatePasteAsync(text, title, syntax, visibility, expiration);
					if (paste != null && !string.IsNullOrWhiteSpace(paste.Url))
					{
						pasteUrl = paste.Url;
					}
				}
				catch (PastebinException ex)
				{
					Log.Error("PastebinManager.CreatePaste(String, String, Syntax, Visibility, Expiration) ==> Error: " + ex.Message, ex);
					pasteUrl = $"TryToRetry:{ex.Message}";
                }
                catch (System.Exception ex)
                {
                    Log.Error("PastebinManager.CreatePaste(String, String, Syntax, Visibility, Expiration) ==> Error: " + ex.Message, ex);
					pasteUrl = $"TryToRetry:{ex.Message}";
                }
            }
			return pasteUrl;
		}

        /// <summary>
        /// Needs no login, so only the arguments are checked. Errors produce the same null or
        /// "TryToRetry:" results as the authorized overload.
        /// </summary>
        public static async Task<string> CreateAnonymousPaste(string title, string text, Syntax syntax, Visibility visibility, Expiration expiration)
        {
            string pasteUrl = null;
            if (!string.IsNullOrWhiteSpace(title) && !string.IsNullOrWhiteSpace(text) && syntax != null && expiration != null)
            {
                try
                {
					var paste = await Paste.CreateAsync(text, title, syntax, visibility, expiration);
                    if (paste != null && !string.IsNullOrWhiteSpace(paste.Url))
                    {
						pasteUrl = paste.Url;
                    }
                }
                catch (PastebinException ex)
                {
                    Log.Error("PastebinManager.CreateAnonymousPaste(String, String, Syntax, Visibility, Expiration) ==> Error: " + ex.Message, ex);
					pasteUrl = $"TryToRetry:{ex.Message}";
                }
                catch (System.Exception ex)
                {
                    Log.Error("PastebinManager.CreateAnonymousPaste(String, String, Syntax, Visibility, Expiration) ==> Error: " + ex.Message, ex);
					pasteUrl = $"TryToRetry:{ex.Message}";
				}
            }
            return pasteUrl;
        }

        /// <summary>
        /// Returns true only after a delete request was sent for a paste found in the user's list.
        /// An unknown id, an id outside the 50 most recent pastes, missing login or any exception
        /// yields false.
        /// </summary>
        public static async Task<bool> DeletePasteById(string pasteId)
        {
            bool result = false;
            if (IsAuthorized && !string.IsNullOrWhiteSpace(pasteId))
            {
                try
                {
                    // The id is turned into the full paste URL so it can be compared with
                    // Paste.Url. For example, "abc123" becomes URL + "abc123".
                    var pasteUrl = URL + pasteId;
                    Paste existedPaste = null;
                    var existedPastes = await _pastebinUser.ListPastesAsync(50);
                    foreach (var item in existedPastes)
                    {
                        // Matching ignores case, so an id given in other casing still finds the
                        // paste.
                        if (item.Url.Equals(pasteUrl, System.StringComparison.OrdinalIgnoreCase))
                        {
                            existedPaste = item;
                            break;
                        }
                    }
                    if (existedPaste != null)
                    {
                        await _pastebinUser.DeletePasteAsync(existedPaste);
                        result = true;
                    }
                }
                catch (PastebinException ex)
                {
                    Log.Error("PastebinManager.DeletePasteById() ==> Error: " + ex.Message, ex);
                }
                catch (System.Exception ex)
                {
                    Log.Error("PastebinManager.DeletePasteById() ==> Error: " + ex.Message, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// The reply is a series of sibling paste elements with no single root, and XElement.Parse
        /// needs one, so the text is wrapped in a &lt;pastes&gt; element first. The result is lazy:
        /// each Paste.FromXML call runs on enumeration.
        /// </summary>
        public static IEnumerable<Paste> PastesFromXML(string xmlPastes) 
			=> from e in XElement.Parse("<pastes>" + xmlPastes + "</pastes>").Descendants("paste") select Paste.FromXML (e);

		/// <summary>
		/// Treats the value as Unix seconds, not .NET ticks. For example, 3600 gives one hour after
		/// the 1970 start. ToLocalTime treats the unspecified-kind base as UTC and shifts the
		/// result to the machine's zone.
		/// </summary>
		public static System.DateTime GetDate(long ticks)
		{
			var dateTime = new System.DateTime(1970, 1, 1);
			dateTime = dateTime.AddSeconds(ticks);			
			return dateTime.ToLocalTime();
		}

		/// <summary>
		/// Only HttpRequestException becomes PastebinException; the status code is not checked, so
		/// error bodies come back as ordinary text for callers to inspect.
		/// </summary>
		public static async Task<string> PostRequestAsync(string url, params string[] parameters)
		{
			try
			{
				// Parameters are joined exactly as given, so callers must URL-escape values
				// themselves, as LoginAsync does for the username and password.
				var query = string.Join("&", parameters);
				var content = new ByteArrayContent(Encoding.UTF8.GetBytes(query));
				content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
				var response = await http.PostAsync(url, content);

				return await response.Content.ReadAsStringAsync();
			}
			catch (HttpRequestException ex)
            {
                throw new PastebinException("Failed to connect to Pastebin server.", ex);
            }
		}

		/// <summary>
		/// Any reply containing ERROR is thrown as PastebinException with the reply as message.
		/// Otherwise the whole body goes to the User constructor. The user's preferences are then
		/// fetched before return, so a failure there also propagates.
		/// </summary>
		public static async Task<User> LoginAsync(string username, string password)
		{
			var response = await PostRequestAsync(URL_LOGIN,
				"api_dev_key=" + DevKey,
				"api_user_name=" + System.Uri.EscapeDataString(username ?? ""),
				"api_user_password=" + System.Uri.EscapeDataString(password ?? ""));
			// Failures come back as normal replies whose text contains ERROR, so this substring
			// check is the only error detection.
			if (response.Contains(PastebinManager.ERROR))
			{
				throw new PastebinException(response);
			}
			var user = new User(response);
			await user.RequestPreferencesAsync();
			return user;
		}

		/// <summary>
		/// Needs only the dev key, not a logged-in user. Throws PastebinException on an error reply
		/// or connection failure.
		/// </summary>
		public static async Task<IEnumerable<Paste>> ListTrendingPastesAsync()
		{
			var result = await PostRequestAsync(URL_API,
				$"{ApiDevKey}={DevKey}",
				$"{ApiOption}=trends");
			if (result.Contains(ERROR))
			{
				throw new PastebinException(result);
			}
			return PastesFromXML(result);
		}
		
		/// <summary>
		/// The match ignores case but needs the leading dot: ".CS" works, "cs" falls to the default
		/// branch. Several extensions share one syntax; for example .csv, .rtf, .txt and .log all
		/// map to text. A null argument throws from ToLower before any lookup.
		/// </summary>
		public static Syntax CreateSyntaxByFileExtension(string fileExtension)
		{
			Syntax syntax = null;
			switch (fileExtension.ToLower())
			{
				case ".csv":
					syntax = Syntax.GetSyntaxByValue(Syntax._text.Key);
					break;
				case ".html":
					syntax = Syntax.GetSyntaxByValue(Syntax._html5.Key);
					break;
				case ".rtf":
					syntax = Syntax.GetSyntaxByValue(Syntax._text.Key);
					break;
				case ".txt":
					syntax = Syntax.GetSyntaxByValue(Syntax._text.Key);
					break;
				case ".asp":
					syntax = Syntax.GetSyntaxByValue(Syntax._asp.Key);
					break;
				case ".aspx":
					syntax = Syntax.GetSyntaxByValue(Syntax._asp.Key);
					break;
				case ".c":
					syntax = Syntax.GetSyntaxByValue(Syntax._c.Key);
					break;
				case ".cfg":
					syntax = Syntax.GetSyntaxByValue(Syntax._xml.Key);
					break;
				case ".md":
					syntax = Syntax.GetSyntaxByValue(Syntax._markdown.Key);
					break;
				case ".class":
					syntax = Syntax.GetSyntaxByValue(Syntax._java.Key);
					break;
				case ".config":
					syntax = Syntax.GetSyntaxByValue(Syntax._xml.Key);
					break;
				case ".cpp":
					syntax = Syntax.GetSyntaxByValue(Syntax._cpp.Key);
					break;
				case ".cs":
					syntax = Syntax.GetSyntaxByValue(Syntax._csharp.Key);
					break;
				case ".css":
					syntax = Syntax.GetSyntaxByValue(Syntax._css.Key);
					break;
				case ".docx":
					syntax = Syntax.GetSyntaxByValue(Syntax._html5.Key);
					break;
				case ".gdoc":
					syntax = Syntax.GetSyntaxByValue(Syntax._html5.Key);
					break;
				case ".h":
					syntax = Syntax.GetSyntaxByValue(Syntax._c.Key);
					break;
				case ".htm":
					syntax = Syntax.GetSyntaxByValue(Syntax._html5.Key);
					break;
				case ".java":
					syntax = Syntax.GetSyntaxByValue(Syntax._java.Key);
					break;
				case ".js":
					syntax = Syntax.GetSyntaxByValue(Syntax._javascript.Key);
					break;
				case ".json":
					syntax = Syntax.GetSyntaxByValue(Syntax._json.Key);
					break;
				case ".jsp":
					syntax = Syntax.GetSyntaxByValue(Syntax._java.Key);
					break;
				case ".log":
					syntax = Syntax.GetSyntaxByValue(Syntax._text.Key);
					break;
				case ".php":
					syntax = Syntax.GetSyntaxByValue(Syntax._php.Key);
					break;
				case ".pl":
					syntax = Syntax.GetSyntaxByValue(Syntax._perl.Key);
					break;
				case ".py":
					syntax = Syntax.GetSyntaxByValue(Syntax._python.Key);
					break;
				case ".reg":
					syntax = Syntax.GetSyntaxByValue(Syntax._reg.Key);
					break;
				case ".vb":
					syntax = Syntax.GetSyntaxByValue(Syntax._vb.Key);
					break;
				case ".xhtm":
					syntax = Syntax.GetSyntaxByValue(Syntax._xml.Key);
					break;
				case ".xhtml":
					syntax = Syntax.GetSyntaxByValue(Syntax._xml.Key);
					break;
				case ".xml":
					syntax = Syntax.GetSyntaxByValue(Syntax._xml.Key);
					break;
				case ".gpx":
					syntax = Syntax.GetSyntaxByValue(Syntax._xml.Key);
					break;
				// Unlisted extensions fall through to a lookup with a null key, whatever Syntax
				// returns for that.
				default:
					syntax = Syntax.GetSyntaxByValue(null);
					break;
			}
			return syntax;
		}
		#endregion
	}
}
