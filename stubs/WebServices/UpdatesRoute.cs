// Stand-in for the update server: GET /files/version.json answers the latest version, its
// installer's address (on this server) and the texts about it; GET /files/VelriNiaSetup.exe answers
// a small placeholder file. The latest version is given to the constructor.
using System;
using System.Net;
using Newtonsoft.Json.Linq;

namespace VelriNia.WebServices
{
    public sealed class UpdatesRoute : IRoute
    {
        public const string InstallerName = "VelriNiaSetup.exe";

        public UpdatesRoute(string latestVersion = "99.0.0.0", string releaseNotes = "Bug fixes.")
        {
            LatestVersion = latestVersion;
            ReleaseNotes = releaseNotes;
        }

        public string LatestVersion { get; set; }

        public string ReleaseNotes { get; set; }

        public static byte[] InstallerBytes { get; } = System.Text.Encoding.ASCII.GetBytes("MZ placeholder installer");

        public bool CanHandle(HttpListenerRequest request) =>
            request.HttpMethod == "GET" && (request.Url.AbsolutePath == "/files/version.json" || request.Url.AbsolutePath == "/files/" + InstallerName);

        public void Handle(HttpListenerContext context)
        {
            if (context.Request.Url.AbsolutePath.EndsWith(InstallerName))
            {
                context.Response.ContentType = "application/octet-stream";
                context.Response.ContentLength64 = InstallerBytes.Length;
                context.Response.OutputStream.Write(InstallerBytes, 0, InstallerBytes.Length);
                context.Response.OutputStream.Close();
                return;
            }
            var baseUrl = context.Request.Url.GetLeftPart(UriPartial.Authority) + "/";
            var json = new JObject
            {
                ["version"] = LatestVersion,
                ["downloadUrl"] = baseUrl + "files/" + InstallerName,
                ["messages"] = new JObject { ["en"] = ReleaseNotes }
            };
            WebServicesServer.Reply(context, 200, json.ToString(), "application/json");
        }
    }
}
