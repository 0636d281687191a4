using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using Microsoft.Win32;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Provides functionality to manage and determine the presence of the Microsoft Edge WebView2 Runtime in the system.
    /// </summary>
    public static class WebViewManager
    {

        //Registry WebView2 Runtime info
        private const string RegistrySubKeyMicrosoftEdgeWebView2Runtime64bit = @"SOFTWARE\WOW6432Node\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";
        private const string RegistrySubKeyMicrosoftEdgeWebView2Runtime32bit = @"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";
        private const string RegistrySubKeyMicrosoftEdgeWebView2RuntimeCurrentUser = @"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";
        /// <summary>
        /// Not read by any method in this class.
        /// </summary>
        private const string RegistryNameName = "name";
        private const string RegistryPvName = "pv";

        private const string MicrosoftEdgeWebView2Runtime = "Microsoft Edge WebView2 Runtime";

        private const string _edgeChromiumDevVersion = "dev";
        private const string _edgeChromiumBetaVersion = "beta";
        private const string _edgeChromiumCanaryVersion = "canary";

        /// <summary>
        /// Determines whether Microsoft Edge WebView2 Runtime is installed on the system.
        /// </summary>
        /// <returns>True if Microsoft Edge WebView2 Runtime is installed; otherwise, False.</returns>
        public static bool IsMicrosoftEdgeWebView2RuntimeInstalled()
        {
            object registryValue = null;

            // On 64-bit Windows the machine-wide key sits under WOW6432Node; on 32-bit Windows it
            // sits directly under SOFTWARE. Either way a per-user key is the fallback.
            if (WindowsManager.Is64BitOperatingSystem)
            {
                registryValue = RegistryManager.GetValue(Registry.LocalMachine, RegistrySubKeyMicrosoftEdgeWebView2Runtime64bit, RegistryPvName);

                if (registryValue == null)
                {
                    // A per-user install writes under HKEY_CURRENT_USER, so it is tried only when
                    // no machine-wide value was found.
                    registryValue = RegistryManager.GetValue(Registry.CurrentUser, RegistrySubKeyMicrosoftEdgeWebView2RuntimeCurrentUser, RegistryPvName);
                }
            }
            else
            {
                registryValue = RegistryManager.GetValue(Registry.LocalMachine, RegistrySubKeyMicrosoftEdgeWebView2Runtime32bit, RegistryPvName);

                if (registryValue == null)
                {
                    registryValue = RegistryManager.GetValue(Registry.CurrentUser, RegistrySubKeyMicrosoftEdgeWebView2RuntimeCurrentUser, RegistryPvName);
                }
            }

            // The runtime counts as installed when a "pv" value exists in any checked key; the
            // value itself is never inspected, so an empty or any non-null version still returns
            // true.
            return registryValue != null;
        }

        /// <summary>
        /// Retrieves the <see cref="WebViewInstallType"/> based on the provided version string.
        /// </summary>
        /// <param name="version">The version string to be evaluated.</param>
        /// <returns>The corresponding <see cref="WebViewInstallType"/> for the provided version. Returns <see cref="WebViewInstallType.Undefined"/> for an empty version and <see cref="WebViewInstallType.WebView2"/> for any other unrecognized one.</returns>
        public static WebViewInstallType GetWebViewInstallTypeFromVersion(string version)
        {
            // Null, empty or whitespace-only input yields Undefined, which is kept apart from
            // WebView2, the result for any other unrecognized name.
            if (string.IsNullOrWhiteSpace(version))
                return WebViewInstallType.Undefined;

            // Matching is exact and case-sensitive, so "Beta" or " dev" falls through to WebView2
            // rather than EdgeChromiumBeta or EdgeChromiumDev.
            switch (version)
            {
                case _edgeChromiumDevVersion:
                    return WebViewInstallType.EdgeChromiumDev;

                case _edgeChromiumBetaVersion:
                    return WebViewInstallType.EdgeChromiumBeta;

                case _edgeChromiumCanaryVersion:
                    return WebViewInstallType.EdgeChromiumCanary;

                default:
                    return WebViewInstallType.WebView2;
            }

        }

        /// <summary>
        /// Holds the current install type of the WebView2 runtime.
        /// </summary>
        public static WebViewInstallType InstalledEdgeEngine = WebViewInstallType.WebView2;
    }
}
