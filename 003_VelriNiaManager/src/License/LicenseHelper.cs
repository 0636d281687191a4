/*
 * Holds the program-wide licence state in static members and drives it through one TurboActivate
 * instance. Initialize creates that instance, then calls CheckGenuineness to cache the genuineness
 * result, licensee name and expiry date, and finally maps the licence's plan onto a program
 * edition. IsGenuine, IsExpired and SubscriptionPlanName read these cached fields, so they reflect
 * the most recent CheckGenuineness call. A separate web lookup reports whether a product key has
 * been revoked.
 */
using VelriNia.Common.Managers;
using VelriNia.Manager.License.wyDay;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace VelriNia.Manager.License
{
    public static class LicenseHelper
    {
        private const string GetPKeyDetailsUrlFormat = "https://licensing.example/wd/paddle/limelmwrapper.php?pkey={0}";
        public static TurboActivate TurboActivate;
        public static IsGenuineResult GenuineResult;
        public static DateTime? KeyExpirationDate;
        /// <summary>
        /// True only when an instance exists, the cached check was Genuine, GenuineFeaturesChanged
        /// or InternetError, the key is activated, and the expiry date has not passed. A failed
        /// online check therefore still counts as genuine while activation and expiry allow it.
        /// </summary>
        public static bool IsGenuine
        {
            get
            {
                if (TurboActivate == null)
                {
                    return false;
                }

                var result = (GenuineResult == IsGenuineResult.Genuine ||
                              GenuineResult == IsGenuineResult.GenuineFeaturesChanged ||
                              GenuineResult == IsGenuineResult.InternetError) && TurboActivate.IsActivated();
                if (result && IsExpired)
                {
                    result = false;
                }

                return result;
            }
        }

        private static readonly Regex NameEncodingRegex = new Regex(@"(?:\d{1,5})");
        private static string TurboActivateGuid = "YOUR_TURBOACTIVATE_GUID";
        private static string LicenseTypeFieldName = "Type";

        /// <summary>
        /// Throws for any plan other than Free, Plus and Pro, including an unnamed numeric value;
        /// Initialize does not catch this.
        /// </summary>
        private static VersionsManager.Version SubscriptionPlan2Version(SubscriptionPlans plan)
        {
            switch (plan)
            {
                case SubscriptionPlans.Free:
                    return VersionsManager.Version.Free;
                case SubscriptionPlans.Plus:
                    return VersionsManager.Version.VelriNiaPlus;
                case SubscriptionPlans.Pro:
                    return VersionsManager.Version.VelriNiaPro;
            }

            throw new Exception("Unhandled 'plan' value - '" + plan.ToString());
        }

        public static string LicensedTo { get; private set; }

        /// <summary>
        /// With no expiry date read from the licence this is false; otherwise it becomes true once
        /// local time passes the stored date.
        /// </summary>
        public static bool IsExpired
        {
            get
            {
                if (KeyExpirationDate.HasValue)
                {
                    var now = DateTime.Now;
                    var time = KeyExpirationDate;
                    if (time != null) return now > time.GetValueOrDefault();
                }
                return false;
            }
        }

        public static void Initialize()
        {
            // A TurboActivateException from creating or checking the instance skips edition setup
            // entirely and leaves VersionsManager untouched.
            try
            {
                TurboActivate = new TurboActivate(TurboActivateGuid);

                CheckGenuineness();

                // The edition is the plan of a genuine licence; without one SubscriptionPlanName is
                // "Free".
                Enum.TryParse(SubscriptionPlanName, true, out SubscriptionPlans plan);
                VersionsManager.InitializeVersion(SubscriptionPlan2Version(plan), addUpdateMessage: false);
            }
            catch (TurboActivateException)
            {

            }
        }

        /// <summary>
        /// Needs Initialize to have created the instance. Both feature reads share one try, so if
        /// reading the name throws, the expiry date is not read and KeyExpirationDate keeps its
        /// earlier value, possibly null.
        /// </summary>
        public static void CheckGenuineness()
        {
            GenuineResult = TurboActivate.IsGenuine();

            try
            {
                LicensedTo = DecodeName(TurboActivate.GetFeatureValue("name"));
                var value = TurboActivate.GetFeatureValue("expires");
                KeyExpirationDate = DateTime.Parse(value, CultureInfo.InvariantCulture);
            }
            catch (TurboActivateException)
            {

            }
        }

        private static string AppName = "VelriNia";
        public static string GetAppTitle(bool includeLicenseHolder = false)
        {
            var suffix = Enum.GetName(typeof(VersionsManager.Version), VersionsManager.CurrentVersion);
            return AppName + " " + suffix + " " + Core.Settings.ApplicationProductVersion;
        }

        /// <summary>
        /// Returns the licence's Type feature text as stored, which Initialize parses
        /// case-insensitively; any non-genuine state, including expiry, gives Free.
        /// </summary>
        public static string SubscriptionPlanName
        {
            get
            {
                if (IsGenuine)
                {
                    return TurboActivate.GetFeatureValue(LicenseTypeFieldName);
                }

                return "Free";
            }
        }


        /// <summary>
        /// With three or more digit runs, each run becomes an HTML numeric entity and the whole
        /// string is decoded, so any text between runs is dropped: 72,105,33 becomes
        /// &amp;#72;&amp;#105;&amp;#33; and then Hi!. With fewer runs the input is returned
        /// unchanged.
        /// </summary>
        private static string DecodeName(string encodedName)
        {
            var matches = NameEncodingRegex.Matches(encodedName);
            if (matches.Count >= 3)
            {
                var sb = new StringBuilder(encodedName.Length + (matches.Count * 3));
                foreach (var match in matches)
                {
                    sb.AppendFormat("&#{0};", match);
                }

                return WebUtility.HtmlDecode(sb.ToString());
            }
            return encodedName;
        }

        private static string GetProductKeyDetails(string pKey)
        {
            var url = string.Format(GetPKeyDetailsUrlFormat, pKey);
            var json = HttpClientEx.GetString(url);
            if (string.IsNullOrEmpty(json))
            {
                throw new WebException("No data received");
            }

            // Trimming works per character: every trailing ')' is removed, and leading characters
            // are removed while they belong to the callback name or '(', stopping at the JSON's
            // opening brace.
            return json.TrimEnd(')').TrimStart("jsonLimeLMApi(".ToCharArray());
        }

        public static bool IsProductKeyRevoked(string pKey)
        {
            var json = GetProductKeyDetails(pKey);
            var jProduct = JObject.Parse(json);
            return jProduct["pkey"]["revoked"] != null &&
                   jProduct["pkey"]["revoked"].Value<bool>();
        }

        /// <summary>
        /// Any failure, from reading the stored key through the web request to parsing, is reported
        /// as not revoked.
        /// </summary>
        public static bool IsProductKeyRevoked()
        {
            try
            {
                var pKey = TurboActivate.GetPKey();
                return IsProductKeyRevoked(pKey);
            }
            catch
            {
                return false;
            }
        }

        public static string SubscriptionPlans2String(this SubscriptionPlans plan)
        {
            return Enum.GetName(typeof(SubscriptionPlans), plan);
        }


        public static bool ActivateVelriNiaPlus()
        {
            return false;
        }

    }
}
