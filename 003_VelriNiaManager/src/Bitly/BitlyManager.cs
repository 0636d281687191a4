using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VelriNia.Manager.Bitly
{
  /// <summary>
  /// Shortens URLs through Bitly's API v4: the guest account with the program's own access token,
  /// or the user's account once BitlyAuthorize has exchanged the user's name and password for a
  /// token (POST {ApiUrl}oauth/access_token with basic authentication). A shorten call is
  /// POST {ApiUrl}v4/shorten with a ShortenData body; the answer's "link" is the short URL.
  /// </summary>
  public sealed class BitlyManager
  {
    private static readonly Lazy<BitlyManager> _instance = new Lazy<BitlyManager>(() => new BitlyManager());

    private string _accessToken;

    private BitlyManager()
    {
    }

    public static BitlyManager Instance => _instance.Value;

    /// <summary>
    /// Bitly's API: the appSettings value "BitlyApiUrl", else Bitly's own.
    /// </summary>
    public static string ApiUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["BitlyApiUrl"] ?? "https://api-ssl.bitly.com/";

    /// <summary>
    /// The guest account's access token: the appSettings value "BitlyGuestAccessToken".
    /// </summary>
    public static string GuestAccessToken { get; set; } = System.Configuration.ConfigurationManager.AppSettings["BitlyGuestAccessToken"] ?? "YOUR_BITLY_ACCESS_TOKEN";

    public bool IsAuthorized => !string.IsNullOrEmpty(_accessToken);

    /// <summary>
    /// Signs the user in; throws when Bitly refuses the name or password.
    /// </summary>
    public void BitlyAuthorize(string user, string pass)
    {
      using (var client = new CookieAwareWebClient())
      {
        client.Encoding = Encoding.UTF8;
        client.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + pass));
        client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
        var token = Send(() => client.UploadString(new Uri(new Uri(ApiUrl), "oauth/access_token"), string.Empty)).Trim();
        if (string.IsNullOrEmpty(token) || token.StartsWith("{"))
          throw new InvalidOperationException(token);
        _accessToken = token;
      }
    }

    /// <summary>
    /// The short URL of <paramref name="url"/> made with the guest account.
    /// </summary>
    public string BitlyAnonimously(string url) => Shorten(url, GuestAccessToken);

    /// <summary>
    /// The short URL of <paramref name="url"/> made with the signed-in user's account.
    /// </summary>
    public string BitlyShorten(string url) => Shorten(url, _accessToken);

    private static string Shorten(string url, string accessToken)
    {
      using (var client = new CookieAwareWebClient())
      {
        client.Encoding = Encoding.UTF8;
        client.Headers[HttpRequestHeader.Authorization] = "Bearer " + accessToken;
        client.Headers[HttpRequestHeader.ContentType] = "application/json";
        var body = JsonConvert.SerializeObject(new ShortenData { long_url = url, domain = "bit.ly" });
        var response = JObject.Parse(Send(() => client.UploadString(new Uri(new Uri(ApiUrl), "v4/shorten"), body)));
        return (string)response["link"];
      }
    }

    /// <summary>
    /// Runs the request; a refusal becomes an exception whose message is Bitly's own.
    /// </summary>
    private static string Send(Func<string> request)
    {
      try
      {
        return request();
      }
      catch (WebException ex) when (ex.Response is HttpWebResponse response)
      {
        string message;
        using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
          message = reader.ReadToEnd();
        try
        {
          message = (string)JObject.Parse(message)["message"] ?? message;
        }
        catch (JsonException)
        {
        }
        throw new InvalidOperationException(string.IsNullOrEmpty(message) ? ex.Message : message, ex);
      }
    }
  }
}
