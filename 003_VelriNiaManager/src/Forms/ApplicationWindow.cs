using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using VelriNia.Manager.Core;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Help menu, Show introduction: the program's introduction page, in the UI language, shown
    /// in the WebView2 browser control.
    /// </summary>
    public class ApplicationWindow : Form
    {
        public ApplicationWindow()
        {
            Text = Settings.FullProductName;
            Size = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterParent;
            Icon = Properties.Resources.VelriNia;

            var webView = new WebView2 { Dock = DockStyle.Fill };
            Controls.Add(webView);
            webView.Source = new Uri(Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/introduction"));
        }
    }
}
