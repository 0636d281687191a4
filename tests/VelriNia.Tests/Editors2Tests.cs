/*
 * Drives three dialogs through their private controls and checks what the program sees afterwards.
 * The controls are reached by reflection on field names or by control name. The placeholder tests
 * build PlaceholdersWindow from the list PlaceholdersManager.ExtractPlaceholders returns, set each
 * row's type and text, and click OK. They then run ReplacePlaceholders on that same list, so the
 * window must write its choices into the objects it was given. The currency and Bitly tests point
 * the manager's static ApiUrl at a WebServicesServer on a free loopback port, click buttons and
 * read the resulting fields. Because ApiUrl is static, it is shared state that the serial
 * collection keeps from overlapping between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Bitly;
using VelriNia.Manager.Components;
using VelriNia.Manager.Forms;
using VelriNia.Manager.Managers;
using VelriNia.WebServices;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// Editors (second round): placeholders filled through PlaceholdersWindow and its
    /// PlaceholderEditor rows, a currency conversion in CurrencyConverterWindow and a Bitly shorten in
    /// BitlyPostWindow, both against the web services stand-in started in-process on a free port.
    /// The windows are shown (WinForms clicks need visible buttons), so the tests run in the editors'
    /// collection, alone.
    /// </summary>
    [Collection(nameof(EditorsTests))]
    public class Editors2Tests
    {
        /// <summary>
        /// Binding to port 0 lets the OS pick a free loopback port. The port number is read and the
        /// probe is stopped before WebServicesServer is created, so the server can bind that same
        /// port.
        /// </summary>
        private static WebServicesServer StartServer(params IRoute[] routes)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return new WebServicesServer(port, routes);
        }

        /// <summary>
        /// Reads a non-public instance field of the runtime type by reflection. A private field
        /// declared in a base class is not found this way. A wrong name makes GetField return null,
        /// so the GetValue call then throws.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>
        /// Single throws unless exactly one FlowLayoutPanel sits directly on the window. Only
        /// PlaceholderEditor rows with a non-null Tag are kept, and their order is the panel's
        /// Controls order, which the tests index as rows[0], rows[1].
        /// </summary>
        private static List<PlaceholderEditor> Rows(PlaceholdersWindow window) =>
            window.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<PlaceholderEditor>().Where(e => e.Tag != null).ToList();

        /// <summary>Chooses the row's type as the user does, then types the text when one is given.</summary>
        private static void Fill(PlaceholderEditor row, PlaceholderType type, string text = null)
        {
            // With searchAllChildren set to true, Find looks through nested containers as well.
            // Single fails unless exactly one control has that name.
            var comboBox = (ComboBox)row.Controls.Find("comboBoxTypes", true).Single();
            // The items are KeyValuePair<int, string> keyed by the PlaceholderType's integer
            // value. Setting SelectedIndex raises the same selection events as a user's pick. If
            // the type is absent, FindIndex gives -1, which clears the selection instead of
            // throwing.
            comboBox.SelectedIndex = comboBox.Items.Cast<KeyValuePair<int, string>>().ToList().FindIndex(i => i.Key == (int)type);
            // The text box is only written when text is given, so an Ignored row keeps whatever
            // text it had.
            if (text != null)
                Field<TextBox>(row, "_textBoxText").Text = text;
        }

        private static Button Ok(PlaceholdersWindow window) => Field<Button>(window, "btnOk");

        [Fact]
        public void Placeholders_FilledOncePerLabelAreReplacedEverywhere()
        {
            // "[[name]]" occurs twice but is one label, so the extraction yields two placeholders
            // and one filled row covers both occurrences.
            const string text = "Dear [[name]], see you in [[city]]. Regards to [[name]]";
            var placeholders = PlaceholdersManager.ExtractPlaceholders(text);
            using (var window = new PlaceholdersWindow(placeholders))
            {
                window.Show();
                var rows = Rows(window);
                Assert.Equal(2, rows.Count);
                // Rows follow the order in which labels first appear in the text: rows[0] is name,
                // rows[1] is city.
                Fill(rows[0], PlaceholderType.Text, "Ann");
                Fill(rows[1], PlaceholderType.Text, "Oslo");

                Ok(window).PerformClick();

                Assert.Equal(DialogResult.OK, window.DialogResult);
                // ReplacePlaceholders reads the values the window stored in the list passed to its
                // constructor.
                Assert.Equal("Dear Ann, see you in Oslo. Regards to Ann", PlaceholdersManager.ReplacePlaceholders(text, placeholders));
            }
        }

        [Fact]
        public void Placeholders_OkIsRefusedUntilEachIsFilledOrIgnored()
        {
            const string text = "[[greeting]] from [[city]]";
            var placeholders = PlaceholdersManager.ExtractPlaceholders(text);
            using (var window = new PlaceholdersWindow(placeholders))
            {
                window.Show();
                var rows = Rows(window);
                // Only the second row is set. The first row is left untouched, so the first OK
                // must be refused.
                Fill(rows[1], PlaceholderType.Ignored);

                Ok(window).PerformClick();
                // DialogResult stays None, so the window is not closed by that click.
                Assert.Equal(DialogResult.None, window.DialogResult);
                Assert.Equal(Strings.ErrorMessageWhenPlaceholdersAreNotInitialized, Field<Label>(window, "lblError").Text);

                Fill(rows[0], PlaceholderType.Text, "Hello");
                Ok(window).PerformClick();
                Assert.Equal(DialogResult.OK, window.DialogResult);
                // An Ignored placeholder is left in the text as it was, brackets included.
                Assert.Equal("Hello from [[city]]", PlaceholdersManager.ReplacePlaceholders(text, placeholders));
            }
        }

        [Fact]
        public void CurrencyConverter_ConvertsAtTheServiceRateAndAppliesTheResult()
        {
            // The stacked usings dispose the window first, then the server.
            using (var server = StartServer(new CurrencyRatesRoute()))
            using (var window = new CurrencyConverterWindow("price"))
            {
                // The static ApiUrl is not reset when the test ends, so it keeps pointing at this
                // disposed server until something sets it again.
                CurrencyConverterManager.ApiUrl = server.BaseUrl;
                window.Show();
                // Each tuple pairs a private combo field with a currency code. Items are
                // ComboBoxItem matched on Name, and Single throws if the code is missing or
                // repeated.
                foreach (var (name, code) in new[] { ("comboBoxPrimaryCurrency", "USD"), ("comboBoxOutputCurrency", "EUR") })
                {
                    var comboBox = Field<ComboBox>(window, name);
                    comboBox.SelectedItem = comboBox.Items.Cast<ComboBoxItem>().Single(i => i.Name == code);
                }
                // The expected result fixes the rate: 108 USD must come back as 100 EUR, i.e. 1.08
                // USD per EUR. It is shown with two decimals and the output currency code.
                Field<NumericUpDown>(window, "numericUpDownAmount").Value = 108m;

                Field<Button>(window, "btnConvert").PerformClick();
                Assert.Equal("100.00 EUR", Field<TextBox>(window, "textBoxResult").Text);

                // Apply closes with OK and leaves the result text in window.Tag, where the caller
                // reads it.
                Field<Button>(window, "btnApply").PerformClick();
                Assert.Equal(DialogResult.OK, window.DialogResult);
                Assert.Equal("100.00 EUR", window.Tag);
            }
        }

        [Fact]
        public void Bitly_GuestAccountShortensTheUrl()
        {
            // The route is built without credentials, for the guest-account path.
            using (var server = StartServer(new BitlyRoute()))
            using (var window = new BitlyPostWindow { Url = "https://example.org/a/long/path?q=1" })
            {
                BitlyManager.ApiUrl = server.BaseUrl;
                window.Show();
                // With the guest box checked, Send shortens without any sign-in.
                Field<CheckBox>(window, "checkBoxUseGuestAccount").Checked = true;

                Field<Button>(window, "btnSend").PerformClick();

                // StartsWith checks only the server's BaseUrl plus "x"; the rest of the short URL
                // is not checked.
                Assert.StartsWith(server.BaseUrl + "x", window.ShortUrl);
            }
        }

        [Fact]
        public void Bitly_SendWithoutGuestAccountAsksToSignInAndThenShortens()
        {
            // The route accepts "user"/"secret", so the later login with "wrong" fails and the one
            // with "secret" succeeds.
            using (var server = StartServer(new BitlyRoute("user", "secret")))
            using (var window = new BitlyPostWindow { Url = "https://example.org/b" })
            {
                BitlyManager.ApiUrl = server.BaseUrl;
                window.Show();
                Field<CheckBox>(window, "checkBoxUseGuestAccount").Checked = false;
                var send = Field<Button>(window, "btnSend");

                send.PerformClick();
                // With the guest box cleared and no sign-in, Send yields no short URL and opens
                // the login group box instead.
                Assert.Null(window.ShortUrl);
                Assert.True(Field<GroupBox>(window, "groupBoxLoginForm").Visible);

                Field<TextBox>(window, "textBoxUsername").Text = "user";
                Field<TextBox>(window, "textBoxPassword").Text = "wrong";
                Field<Button>(window, "btnLogin").PerformClick();
                Assert.Equal(Strings.AuthorizationFailed, Field<Label>(window, "labelLoginFormMessage").Text);

                Field<TextBox>(window, "textBoxPassword").Text = "secret";
                Field<Button>(window, "btnLogin").PerformClick();
                // BitlyManager.Instance carries the authorized state, and after a successful login
                // the Send button is visible again for the second click.
                Assert.True(BitlyManager.Instance.IsAuthorized);
                Assert.True(send.Visible);

                send.PerformClick();
                Assert.StartsWith(server.BaseUrl + "x", window.ShortUrl);
            }
        }
    }
}
