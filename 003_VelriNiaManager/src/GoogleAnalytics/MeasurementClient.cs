using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using VelriNia.Common.Log;

namespace VelriNia.GoogleAnalytics.Measurement
{
    /// <summary>
    /// Sends Universal Analytics hits through the Measurement Protocol: one form-encoded POST per
    /// hit (v=1, tid, cid, t and the hit's fields) to the collect endpoint, with the user agent as
    /// the request's User-Agent. A failed send is logged; it throws only when ThrowExceptions is
    /// set.
    /// </summary>
    public class MeasurementClient
    {
        private const string TrackingId = "YOUR_UA_TRACKING_ID";
        private const string DefaultCollectUrl = "https://www.google-analytics.com/collect";

        private static readonly HttpClient HttpClient = new HttpClient();

        /// <summary>
        /// The endpoint hits are posted to: the appSettings value "GoogleAnalyticsUrl" of the
        /// running program's config, else the collect URL. A run or test may point it at a local
        /// stand-in.
        /// </summary>
        public static string CollectUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["GoogleAnalyticsUrl"] ?? DefaultCollectUrl;

        public string ClientId { get; set; }

        public string UserAgent { get; set; }

        public bool ThrowExceptions { get; set; }

        public Task<bool> EventAsync(string eventCategory, string eventAction, string eventLabel, string applicationName, string screenName, string applicationVersion)
        {
            return SendAsync(new Dictionary<string, string>
            {
                { "t", "event" },
                { "ec", eventCategory },
                { "ea", eventAction },
                { "el", eventLabel },
                { "an", applicationName },
                { "cd", screenName },
                { "av", applicationVersion }
            });
        }

        public Task<bool> ExceptionAsync(string exceptionDescription, string applicationName, string applicationVersion, bool? isFatal)
        {
            var hit = new Dictionary<string, string>
            {
                { "t", "exception" },
                { "exd", exceptionDescription },
                { "an", applicationName },
                { "av", applicationVersion }
            };
            if (isFatal.HasValue)
            {
                hit.Add("exf", isFatal.Value ? "1" : "0");
            }
            return SendAsync(hit);
        }

        private async Task<bool> SendAsync(Dictionary<string, string> hit)
        {
            var fields = new Dictionary<string, string>
            {
                { "v", "1" },
                { "tid", TrackingId },
                { "cid", ClientId }
            };
            foreach (var field in hit)
            {
                if (field.Value != null)
                {
                    fields[field.Key] = field.Value;
                }
            }

            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Post, CollectUrl) { Content = new FormUrlEncodedContent(fields) })
                {
                    if (!string.IsNullOrWhiteSpace(UserAgent))
                    {
                        request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
                    }
                    using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                    {
                        if (ThrowExceptions)
                        {
                            response.EnsureSuccessStatusCode();
                        }
                        return response.IsSuccessStatusCode;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("MeasurementClient.SendAsync(Dictionary<string, string>) => Error message: " + ex.Message, ex);
                if (ThrowExceptions)
                {
                    throw;
                }
                return false;
            }
        }
    }
}
