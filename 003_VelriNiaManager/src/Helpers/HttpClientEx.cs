using System.Net.Http;

namespace VelriNia.Manager.Helpers
{
    /// <summary>
    /// Short HTTP requests made synchronously.
    /// </summary>
    public static class HttpClientEx
    {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// The body of a GET request as text; throws HttpRequestException when the server answers
        /// with an error status.
        /// </summary>
        public static string GetString(string url)
        {
            using (var response = Client.GetAsync(url).GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }
    }
}
