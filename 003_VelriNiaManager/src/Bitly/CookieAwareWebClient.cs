/*
 * WebClient that attaches one shared CookieContainer and the KeepAlive setting to each HTTP
 * request it builds, so cookies persist across calls on one instance.
 */
using System;
using System.Net;

namespace VelriNia.Manager.Bitly
{
  public class CookieAwareWebClient : WebClient
  {
    public CookieAwareWebClient()
      : base()
    {
    }

    public bool KeepAlive { get; set; } = true;
    /// <summary>
    /// Limits: 100 cookies total, 25 per domain, 2048 bytes each.
    /// </summary>
    public CookieContainer CookieContainer { get; set; } = new CookieContainer(100, 25, 2048);

    protected override WebRequest GetWebRequest(Uri uri)
    {
      WebRequest request = base.GetWebRequest(uri);

      // Non-HTTP requests are returned unchanged.
      if (request is HttpWebRequest)
      {
        HttpWebRequest http_request = (HttpWebRequest)request;
        http_request.CookieContainer = CookieContainer;
        http_request.KeepAlive = KeepAlive;
      }

      return request;
    }
  }
}
