// Stand-in for Microsoft.Web.WebView2.Core (Edge WebView2 runtime objects) on machines where that runtime
// cannot be installed. As the real library does with no runtime present (and as
// WebViewManager.IsMicrosoftEdgeWebView2RuntimeInstalled finds here), creating an environment fails with
// WebView2RuntimeNotFoundException, so no CoreWebView2 is ever created.
namespace Microsoft.Web.WebView2.Core
{
    using System;
    using System.Threading.Tasks;

    public class WebView2RuntimeNotFoundException : Exception
    {
        public WebView2RuntimeNotFoundException()
            : base("Couldn't find a compatible Webview2 Runtime installation to host WebViews.")
        {
        }
    }

    public class CoreWebView2Environment
    {
        private CoreWebView2Environment()
        {
        }

        /// <summary>Fails as with no WebView2 runtime installed: the task ends in WebView2RuntimeNotFoundException.</summary>
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null)
        {
            var source = new TaskCompletionSource<CoreWebView2Environment>();
            source.SetException(new WebView2RuntimeNotFoundException());
            return source.Task;
        }
    }

    public class CoreWebView2Settings
    {
        public bool IsScriptEnabled { get; set; } = true;
    }

    public class CoreWebView2
    {
        private CoreWebView2()
        {
        }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string _message;

        public CoreWebView2WebMessageReceivedEventArgs(string message)
        {
            _message = message;
        }

        public string TryGetWebMessageAsString()
        {
            return _message;
        }
    }
}
