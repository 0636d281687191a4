using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using VelriNia.Common.Log;

namespace VelriNia.GoogleAnalytics.Measurement
{
    /// <summary>
    /// Sends GA4 events through the Measurement Protocol: one POST of
    /// {"client_id": ..., "events": [{"name": ..., "params": {...}}]} to the collect endpoint, with
    /// the measurement id and API secret in the query. A failed send is logged and answers false;
    /// it never throws, so reporting cannot cause a new error.
    /// </summary>
    public class MeasurementClientGA4
    {
        private const string MeasurementId = "YOUR_GA4_MEASUREMENT_ID";
        private const string ApiSecret = "YOUR_GA4_API_SECRET";
        private const string DefaultCollectUrl = "https://www.google-analytics.com/mp/collect";

        private static readonly HttpClient HttpClient = new HttpClient();

        /// <summary>
        /// The endpoint events are posted to: the appSettings value "GoogleAnalytics4Url" of the
        /// running program's config, else GA4's collect URL. A run or test may point it at a local
        /// stand-in.
        /// </summary>
        public static string CollectUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["GoogleAnalytics4Url"] ?? DefaultCollectUrl;

        public MeasurementClientGA4(string clientId)
        {
            ClientId = clientId;
        }

        public string ClientId { get; }

        public async Task<bool> SendEventAsync(string eventName, Dictionary<string, object> eventParameters)
        {
            try
            {
                var payload = new
                {
                    client_id = ClientId,
                    events = new[]
                    {
                        new
                        {
                            name = eventName,
                            @params = eventParameters ?? new Dictionary<string, object>()
                        }
                    }
                };
                var url = CollectUrl + "?measurement_id=" + Uri.EscapeDataString(MeasurementId) + "&api_secret=" + Uri.EscapeDataString(ApiSecret);
                using (var content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json"))
                using (var response = await HttpClient.PostAsync(url, content).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        Log.Warning("MeasurementClientGA4.SendEventAsync(string, Dictionary<string, object>) => Status code: " + (int)response.StatusCode, null);
                    }
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                Log.Error("MeasurementClientGA4.SendEventAsync(string, Dictionary<string, object>) => Error message: " + ex.Message, ex);
                return false;
            }
        }
    }
}
