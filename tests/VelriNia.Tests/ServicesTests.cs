/*
 * Calls the problem-report, analytics and update-check code against WebServicesServer instances
 * started in-process, whose route objects record what arrives. StartServer picks a free loopback
 * port. Each test then points a static URL at that server before calling program code, and reads
 * the recorded conversations, payloads or hits back from the route. Some uploads and hits finish
 * after the call returns, so WaitFor polls for them. These URLs and Settings.Instance are
 * process-wide statics, so the collection runs without parallelism.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VelriNia.Common.Types;
using VelriNia.GoogleAnalytics.Measurement;
using VelriNia.Manager.Core;
using VelriNia.Manager.Managers;
using UpdatesStatus = VelriNia.Common.Types.UpdatesStatus;
using VelriNia.Manager.Reporting;
using VelriNia.Manager.Reporting.Core;
using VelriNia.WebServices;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// Problem reports (SupportTicket through CrispClient), analytics (GoogleAnalytics4Manager and
    /// GoogleAnalyticsManager through their measurement clients) and the update check
    /// (UpdatesManager) as the program calls them, against the stand-in web services started
    /// in-process on a free port. They read Settings.Instance, which SettingsTests replaces, so they
    /// run apart from the other tests.
    /// </summary>
    [CollectionDefinition(nameof(ServicesTests), DisableParallelization = true)]
    public class ServicesTestsCollection
    {
    }

    [Collection(nameof(ServicesTests))]
    public class ServicesTests
    {
        /// <summary>
        /// The helpdesk client is looked up by name in the assembly that holds SupportTicket, and
        /// its static properties are then set through reflection.
        /// </summary>
        private static readonly Type CrispClientType = typeof(SupportTicket).Assembly.GetType("VelriNia.Manager.Reporting.Crisp.CrispClient");

        private static WebServicesServer StartServer(params IRoute[] routes)
        {
            // Port 0 lets the operating system choose a free port; the listener is stopped at once
            // and only its number goes to the server.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return new WebServicesServer(port, routes);
        }

        private static void PostToCrisp(WebServicesServer server, SupportTicket ticket)
        {
            // Both the API address and the relay address point at the test server, and both are
            // set before Instance is read and PostTicket is called.
            CrispClientType.GetProperty("ApiUrl").SetValue(null, server.BaseUrl);
            CrispClientType.GetProperty("RelayUrl").SetValue(null, server.BaseUrl);
            var client = (ISupportClient)CrispClientType.GetProperty("Instance").GetValue(null);
            client.PostTicket(ticket);
        }

        /// <summary>
        /// All other fields are fixed; the type, language name, package and version come back below
        /// as the conversation's segments.
        /// </summary>
        private static SupportTicket CreateTicket(string from, string userName, params TicketAttachment[] attachments) => new SupportTicket
        {
            From = from,
            UserName = userName,
            Subject = "The clip list stays empty",
            Message = "After copying text nothing shows up.",
            Type = TypeOfProblem.GeneralTechnicalProblem,
            ApplicationFingerPrint = "F1NGERPR1NT",
            ApplicationLanguageCode = "de",
            ApplicationLanguageName = "Deutsch",
            ApplicationProductVersion = "3.8.1.6099",
            ApplicationProductPackage = "Setup",
            Attachments = attachments.ToList()
        };

        /// <summary>
        /// Reads once, then up to 100 more times 100 ms apart (about 10 seconds) until done accepts
        /// the value; the last value read is returned even if done never accepted it, so the
        /// caller's assertion reports the failure.
        /// </summary>
        private static T WaitFor<T>(Func<T> read, Func<T, bool> done)
        {
            var value = read();
            for (var i = 0; i < 100 && !done(value); i++)
            {
                Thread.Sleep(100);
                value = read();
            }
            return value;
        }

        [Fact]
        public void ProblemReportReachesTheHelpdeskWithTitleMessageMetaAndAttachment()
        {
            var crisp = new CrispRoute();
            using (var server = StartServer(crisp))
            {
                var report = Encoding.UTF8.GetBytes("<html>report</html>");
                var ticket = CreateTicket("jane.doe@mail.example.org", "Jane", new TicketAttachment("VelriNia - report.html", "text/html", report));

                PostToCrisp(server, ticket);

                var conversation = Assert.Single(crisp.Conversations);
                // The first message is a field holding the problem type as explain, the sender as
                // id and the subject as value; the second holds the message body as text.
                var field = conversation.Messages[0];
                Assert.Equal("field", (string)field["type"]);
                Assert.Equal("General Technical Problem", (string)field["content"]["explain"]);
                Assert.Equal("jane.doe@mail.example.org", (string)field["content"]["id"]);
                Assert.Equal("The clip list stays empty", (string)field["content"]["value"]);
                var text = conversation.Messages[1];
                Assert.Equal("text", (string)text["type"]);
                Assert.Equal("After copying text nothing shows up.", (string)text["content"]);
                Assert.Equal("Jane", (string)conversation.Meta["nickname"]);
                Assert.Equal("jane.doe@mail.example.org", (string)conversation.Meta["email"]);
                // Segments come in a fixed order: problem type, language name, package, version.
                Assert.Equal(new[] { "General Technical Problem", "Deutsch", "Setup", "3.8.1.6099" }, conversation.Meta["segments"].Select(s => (string)s));

                // The attachment goes up through the relay and the bucket after PostTicket returns.
                var file = WaitFor(() => conversation.Messages.ToArray().FirstOrDefault(m => (string)m["type"] == "file"), m => m != null);
                Assert.NotNull(file);
                Assert.Equal("VelriNia - report.html", (string)file["content"]["name"]);
                Assert.Equal("text/html", (string)file["content"]["type"]);
                // The path of the file message's URL is the key under which the route stored the
                // upload; the stored bytes must equal the report exactly.
                var resource = new Uri((string)file["content"]["url"]).AbsolutePath;
                Assert.Equal(report, crisp.Files[resource]);
            }
        }

        [Fact]
        public void AnonymousReportIsFiledAsUnknownUserAndAShortNameFallsBackToTheMailbox()
        {
            var crisp = new CrispRoute();
            using (var server = StartServer(crisp))
            {
                PostToCrisp(server, CreateTicket("F1NGERPR1NT@anonymous.example.org", null));
                // The anonymous sender must become "Unknown user"; the padded one-letter name " J
                // " is too short, so the part of the address before @ is used instead.
                PostToCrisp(server, CreateTicket("jane.doe@mail.example.org", " J "));

                // Sorting means the test does not rely on recording order; ordinal order puts the
                // capitalised "Unknown user" before "jane.doe".
                var nicknames = crisp.Conversations.Select(c => (string)c.Meta["nickname"]).OrderBy(n => n, StringComparer.Ordinal).ToArray();
                Assert.Equal(new[] { "Unknown user", "jane.doe" }, nicknames);
            }
        }

        [Fact]
        public void TicketWithoutAValidSenderAddressIsRefused()
        {
            // An address with nothing after @ is refused with exactly one failure message; a valid
            // address leaves the list empty.
            Assert.False(CreateTicket("jane.doe@", "Jane").Validate(out var failures));
            Assert.Equal(new[] { "It is necessary to provide a valid email" }, failures);
            Assert.True(CreateTicket("jane.doe@mail.example.org", "Jane").Validate(out failures));
            Assert.Empty(failures);
        }

        [Fact]
        public async Task AnalyticsEventCarriesTheCommonParametersAndEveryCloudFolderCount()
        {
            var analytics = new AnalyticsRoute();
            using (var server = StartServer(analytics))
            {
                // The static GA4 collect address is redirected to the test server;
                // DisposeAllObjects in finally keeps the static manager from staying initialised
                // for later tests.
                MeasurementClientGA4.CollectUrl = server.BaseUrl + "mp/collect";
                Settings.Instance.AppFingerPrint = "F1NGERPR1NT";
                GoogleAnalytics4Manager.Initialize("VelriNia Manager", "345", "3.8", "Example Ltd", "10.0");
                try
                {
                    // OneDrive 2 and Dropbox 1 produce the label "OneDrive:2 | Dropbox:1" and one
                    // count per folder type; types missing from the dictionary are sent as 0.
                    await GoogleAnalytics4Manager.RaiseEventActionCloudFoldersAsync(new Dictionary<SharedFolderType, int> { { SharedFolderType.OneDrive, 2 }, { SharedFolderType.Dropbox, 1 } });
                }
                finally
                {
                    GoogleAnalytics4Manager.DisposeAllObjects();
                }

                var payload = Assert.Single(analytics.Ga4Payloads);
                Assert.Equal("F1NGERPR1NT", (string)payload["client_id"]);
                var sent = Assert.Single(payload["events"]);
                Assert.Equal("CloudFolders", (string)sent["name"]);
                var parameters = sent["params"];
                Assert.Equal("Application", (string)parameters["category"]);
                Assert.Equal("VelriNia Manager", (string)parameters["app_name"]);
                // Version and build given to Initialize combine as "3.8(345)".
                Assert.Equal("3.8(345)", (string)parameters["app_version"]);
                Assert.Equal("Windows 10.0", (string)parameters["os_version"]);
                Assert.Equal("ManagerWindow", (string)parameters["screen_name"]);
                Assert.Equal("OneDrive:2 | Dropbox:1", (string)parameters["event_label"]);
                Assert.Equal(2, (int)parameters["cloudfolder_onedrive"]);
                Assert.Equal(0, (int)parameters["cloudfolder_googledrive"]);
                Assert.Equal(1, (int)parameters["cloudfolder_dropbox"]);
                Assert.Equal(0, (int)parameters["cloudfolder_filecloud"]);
            }
        }

        [Fact]
        public async Task ExceptionEventHasItsLabelCutAt250CharactersAndNothingIsSentOnceDisposed()
        {
            var analytics = new AnalyticsRoute();
            using (var server = StartServer(analytics))
            {
                MeasurementClientGA4.CollectUrl = server.BaseUrl + "mp/collect";
                Settings.Instance.AppFingerPrint = "F1NGERPR1NT";
                GoogleAnalytics4Manager.Initialize("VelriNia Manager", "345", "3.8", "Example Ltd", "10.0");
                // The label is the type name, a colon and a space, then the message: 27 + 300 =
                // 327 characters, cut to 250 with "..." added. The full message still goes out as
                // exception_message, and the fatal flag true appears as "Yes".
                var message = new string('x', 300);
                await GoogleAnalytics4Manager.ExceptionAsync(new InvalidOperationException(message), "[Program.OnThreadException]", true);
                GoogleAnalytics4Manager.DisposeAllObjects();
                // Sent after DisposeAllObjects, this event must not arrive, which Assert.Single
                // below checks.
                await GoogleAnalytics4Manager.ExceptionAsync(new InvalidOperationException("later"), "[Program.OnThreadException]", true);

                var parameters = Assert.Single(analytics.Ga4Payloads)["events"][0]["params"];
                Assert.Equal("Exception", (string)analytics.Ga4Payloads[0]["events"][0]["name"]);
                Assert.Equal(("InvalidOperationException: " + message).Substring(0, 250) + "...", (string)parameters["event_label"]);
                Assert.Equal(message, (string)parameters["exception_message"]);
                Assert.Equal("Yes", (string)parameters["exception_fatal"]);
                Assert.Equal("[Program.OnThreadException]", (string)parameters["exception_information"]);
            }
        }

        [Fact]
        public void UniversalAnalyticsLaunchHitCarriesTheLabelAndUserAgent()
        {
            var analytics = new AnalyticsRoute();
            using (var server = StartServer(analytics))
            {
                MeasurementClient.CollectUrl = server.BaseUrl + "collect";
                Settings.Instance.AppFingerPrint = "F1NGERPR1NT";
                GoogleAnalyticsManager.Initialize("VelriNia Manager", "345", "3.8", "Example Ltd", "10.0");
                try
                {
                    // The launch event is not awaited, so WaitFor polls for the hit; true and
                    // false appear as On and Off in the label.
                    GoogleAnalyticsManager.RaiseEventActionLaunchAsync(true, false);
                    var hit = WaitFor(() => analytics.UaHits.FirstOrDefault(), h => h != null);

                    Assert.NotNull(hit);
                    Assert.Equal("event", hit["t"]);
                    Assert.Equal("F1NGERPR1NT", hit["cid"]);
                    Assert.Equal("Application", hit["ec"]);
                    Assert.Equal("Launch", hit["ea"]);
                    Assert.Equal("Startup with Windows:On | Check for updates:Off", hit["el"]);
                    Assert.Equal("3.8(345)", hit["av"]);
                    Assert.Equal("VelriNia Manager/3.8(345) (Windows 10.0)", hit["User-Agent"]);
                }
                finally
                {
                    GoogleAnalyticsManager.DisposeAllObjects();
                }
            }
        }

        /// <summary>
        /// Subscribes to UpdatesManager.Monitor for one check and returns the status with the last
        /// arguments raised, or null if none were raised; the handler is removed in finally so no
        /// subscriber is left behind.
        /// </summary>
        private static async Task<(UpdatesStatus Status, UpdatesEventArgs Args)> CheckForUpdates()
        {
            UpdatesEventArgs told = null;
            EventHandler<UpdatesEventArgs> handler = (sender, args) => told = args;
            UpdatesManager.Monitor += handler;
            try
            {
                return (await UpdatesManager.CheckForUpdates(), told);
            }
            finally
            {
                UpdatesManager.Monitor -= handler;
            }
        }

        [Fact]
        public async Task UpdateCheckTellsOfANewerVersionWithItsNotes()
        {
            var current = Version.Parse(Settings.ApplicationProductVersion);
            var updates = new UpdatesRoute(new Version(current.Major, current.Minor, current.Build + 1, 0).ToString(), "Faster search.");
            using (var server = StartServer(updates))
            {
                UpdatesManager.VersionUrl = server.BaseUrl + "files/version.json";

                var (status, args) = await CheckForUpdates();

                Assert.Equal(UpdatesStatus.Available, status);
                Assert.Equal(Version.Parse(updates.LatestVersion), args.LatestVersion);
                Assert.Contains("Faster search.", args.Message);
                // The anchor added is "#v" followed by the latest version found by the check.
                Assert.Equal("https://www.product.example/whats-new#v" + updates.LatestVersion, UpdatesManager.AddLastVelriNiaVersionAnchor("https://www.product.example/whats-new"));
            }
        }

        [Fact]
        public async Task UpdateCheckFindsTheSameVersionCurrentAndTellsWhatFailed()
        {
            var current = Version.Parse(Settings.ApplicationProductVersion);
            var updates = new UpdatesRoute(current.ToString());
            using (var server = StartServer(updates))
            {
                UpdatesManager.VersionUrl = server.BaseUrl + "files/version.json";
                // The same version as the current one gives Information.
                Assert.Equal(UpdatesStatus.Information, (await CheckForUpdates()).Status);

                // The route serves whatever LatestVersion holds when asked, so this unparsable
                // string is what the next check reads and answers with Warning.
                updates.LatestVersion = "three point eight";
                Assert.Equal(UpdatesStatus.Warning, (await CheckForUpdates()).Status);

                // A file the server does not have gives Error.
                UpdatesManager.VersionUrl = server.BaseUrl + "files/missing.json";
                Assert.Equal(UpdatesStatus.Error, (await CheckForUpdates()).Status);
            }
        }
    }
}
