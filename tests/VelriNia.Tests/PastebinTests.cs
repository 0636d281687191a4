/*
 * Runs PastebinManager and PasteSettingsWindow against an in-process WebServicesServer hosting
 * PastebinRoute. StartServer sets the static PastebinManager.URL and calls Logup before each test.
 * The tests log in, create pastes and list them, and compare the text results. The window test
 * shows PasteSettingsWindow modally on its own STA thread, then checks the clipboard and the
 * account's paste list. That list is fetched by ListDemoPastes, which posts form data straight to
 * the login and API endpoints.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using VelriNia.Common.Types;
using VelriNia.Pastebin;
using VelriNia.WebServices;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// Pastebin through PastebinManager and PasteSettingsWindow as the program calls them, against the
    /// Pastebin stand-in (account "demo"/"demo") started in-process on a free port.
    /// </summary>
    public class PastebinTests
    {
        private static WebServicesServer StartServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new WebServicesServer(port, new PastebinRoute());
            PastebinManager.URL = server.BaseUrl;
            // Logup runs on every start, before any test logs in.
            PastebinManager.Logup();
            return server;
        }

        private static string ListDemoPastes()
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // The login response body is the user key, which the list request sends next.
                var userKey = client.UploadString(PastebinManager.URL_LOGIN,
                    $"{PastebinManager.ApiDevKey}={PastebinManager.DevKey}&{PastebinManager.ApiUserName}=demo&{PastebinManager.ApiUserPassword}=demo");
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // The list answer is a series of paste elements with no single root; the window
                // test wraps them before parsing.
                return client.UploadString(PastebinManager.URL_API,
                    $"{PastebinManager.ApiDevKey}={PastebinManager.DevKey}&{PastebinManager.ApiUserKey}={userKey}&{PastebinManager.ApiOption}=list");
            }
        }

        [Fact]
        public async Task PasteIsCreatedAndThenListed()
        {
            using (var server = StartServer())
            {
                // Initialize returns account information text, which doubles as the assert message
                // when authorization fails.
                var information = await PastebinManager.Initialize("demo", "demo");
                Assert.True(PastebinManager.IsAuthorized, information);
                Assert.Contains("Name: demo", information);
                Assert.Contains("PreferredExpiration: N", information);

                // The code contains "&" and quotes, which must be form-encoded or the "&" would
                // split the field.
                var url = await PastebinManager.CreatePaste("Hello", "Console.WriteLine(\"Hello & bye\");",
                    Syntax.GetSyntaxByValue(Syntax._csharp.Key), Visibility.Unlisted, Expiration.OneDay);

                Assert.StartsWith(server.BaseUrl, url);
                var pastes = await PastebinManager.LoadAllPastes();
                Assert.Contains(pastes, paste => paste.Url == url);
            }
        }

        [Fact]
        public async Task WrongLoginIsRefused()
        {
            using (StartServer())
            {
                // With a wrong password, Initialize returns the site's error text instead of
                // throwing, while LoginAsync throws PastebinException carrying that same text.
                var information = await PastebinManager.Initialize("demo", "wrong");

                Assert.False(PastebinManager.IsAuthorized);
                Assert.Equal("Bad API request, invalid login", information);
                var exception = await Assert.ThrowsAsync<PastebinException>(() => PastebinManager.LoginAsync("demo", "wrong"));
                Assert.Equal("Bad API request, invalid login", exception.Message);
            }
        }

        [Fact]
        public async Task EmptyPasteIsRefused()
        {
            using (StartServer())
            {
                // PastebinManager sends no blank text: it answers null.
                Assert.Null(await PastebinManager.CreateAnonymousPaste("Empty", "", Syntax.Default, Visibility.Public, Expiration.TenMinutes));

                // Sent anyway, the site refuses it, reported as PastebinException with its text.
                var exception = await Assert.ThrowsAsync<PastebinException>(() => Paste.CreateAsync("", "Empty", Syntax.Default, Visibility.Public, Expiration.TenMinutes));
                // The exception message is the site's reply text unchanged.
                Assert.Equal("Bad API request, api_paste_code was empty", exception.Message);
            }
        }

        [Fact]
        public async Task PasteSettingsWindowSendsTheChosenSettings()
        {
            using (var server = StartServer())
            {
                await PastebinManager.Initialize("demo", "demo");
                Assert.True(PastebinManager.IsAuthorized);

                // These locals are written by the dialog thread and read only after Join.
                DialogResult result = DialogResult.None;
                string listAtClose = null;
                string clipboardText = null;
                Exception failure = null;
                // The dialog runs on its own thread because ShowDialog blocks until it closes, and
                // Clipboard needs an STA thread.
                var thread = new Thread(() =>
                {
                    try
                    {
                        // A WindowsFormsSynchronizationContext makes awaits inside the window's
                        // handlers continue on this thread.
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        using (var window = new PasteSettingsWindow("Clip", "puts 42", ".py"))
                        {
                            T Find<T>(string name) where T : Control => (T)window.Controls.Find(name, true).Single();
                            void Choose(string name, object value)
                            {
                                var comboBox = Find<ComboBox>(name);
                                // Items are matched on Value with Equals, so boxed enum values
                                // compare by value.
                                comboBox.SelectedItem = comboBox.Items.Cast<ComboBoxItem>().Single(item => Equals(item.Value, value));
                            }

                            // If sending never closes the window, the 20-second timer closes it,
                            // so ShowDialog returns before the 60-second Join gives up.
                            var watchdog = new System.Windows.Forms.Timer { Interval = 20000 };
                            watchdog.Tick += (s, e) => window.Close();
                            // Shown fires once the modal loop is running, so the choices and the
                            // click happen inside it.
                            window.Shown += (s, e) =>
                            {
                                watchdog.Start();
                                Choose("comboBoxSyntaxHighlighting", Syntax._ruby.Key);
                                Choose("comboBoxPasteExpiration", Expiration.OneWeek.Value);
                                Choose("comboBoxPasteExposure", Visibility.Unlisted);
                                Find<TextBox>("textBoxPasteNameTitle").Text = "Chosen title";
                                // A successful send closes the dialog with OK and leaves the paste
                                // URL on the clipboard, as the asserts below expect.
                                Find<Button>("buttonSend").PerformClick();
                            };
                            result = window.ShowDialog();
                            watchdog.Dispose();
                            // The demo account's paste list as the site gives it when the dialog
                            // returns (read without running the window's message loop).
                            listAtClose = ListDemoPastes();
                        }
                        // The clipboard is read on this same STA thread after the window is
                        // disposed.
                        clipboardText = Clipboard.GetText();
                    }
                    catch (Exception ex)
                    {
                        // An exception on this thread would not fail the test, so it is kept and
                        // checked after Join.
                        failure = ex;
                    }
                });
                // The apartment state must be set before Start.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // Join returns false if the thread is still running after 60 seconds.
                Assert.True(thread.Join(60000), "the window did not close");
                Assert.Null(failure);

                Assert.Equal(DialogResult.OK, result);
                Assert.StartsWith(server.BaseUrl, clipboardText);

                // The listing fragments are wrapped in one root, and the paste is chosen by a
                // paste_url equal to the clipboard text.
                var paste = XElement.Parse("<pastes>" + listAtClose + "</pastes>").Elements("paste").Single(p => (string)p.Element("paste_url") == clipboardText);
                Assert.Equal("Chosen title", (string)paste.Element("paste_title"));
                Assert.Equal("ruby", (string)paste.Element("paste_format_short"));
                // Unlisted is stored as paste_private 1.
                Assert.Equal(1, (int)paste.Element("paste_private"));
                // OneWeek must put the expiry 7 × 86,400 = 604,800 seconds after the paste date.
                var expires = (long)paste.Element("paste_expire_date") - (long)paste.Element("paste_date");
                Assert.Equal(TimeSpan.FromDays(7).TotalSeconds, expires);
            }
        }
    }
}
