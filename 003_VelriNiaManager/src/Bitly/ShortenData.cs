/*
 * Plain settable holder for three strings, named in snake_case exactly as written.
 */
namespace VelriNia.Manager.Bitly
{
  public class ShortenData
  {
    public string domain { get; set; }

    public string group_guid { get; set; }

    public string long_url { get; set; }
  }
}
