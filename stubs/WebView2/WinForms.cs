// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2 (the Edge browser control) where the Edge
// WebView2 runtime cannot exist: a plain control with the members VelriNia calls. Like the real control
// on a machine without the runtime, it never gets a CoreWebView2: EnsureCoreWebView2Async fails with
// WebView2RuntimeNotFoundException and ExecuteScriptAsync throws because CoreWebView2 is not initialized.
namespace Microsoft.Web.WebView2.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Microsoft.Web.WebView2.Core;

    public class WebView2 : Control, ISupportInitialize
    {
        public CoreWebView2 CoreWebView2 => null;

        /// <summary>The page asked for; nothing is shown, as no runtime renders it.</summary>
        public Uri Source { get; set; }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            return CoreWebView2Environment.CreateAsync();
        }

        public Task<string> ExecuteScriptAsync(string script)
        {
            throw new InvalidOperationException("The instance of CoreWebView2 is uninitialized and unable to complete this operation. See EnsureCoreWebView2Async.");
        }
    }
}
