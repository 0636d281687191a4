/*
 * Browser kinds with implicit values 0 to 4, with Other last as a catch-all.
 */
namespace VelriNia.Manager.Helpers
{
    public enum WebBrowsers
    {
        MicrosoftInternetExplorer,
        MicrosoftEdge,
        FireFox,
        GoogleChrome,
        Other
    }
}
