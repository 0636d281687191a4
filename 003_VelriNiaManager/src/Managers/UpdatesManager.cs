using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;

namespace VelriNia.Manager.Managers
{
    public class UpdatesEventArgs : EventArgs
    {
        public UpdatesEventArgs(UpdatesStatus status, string message, Version latestVersion = null, string filePath = null)
        {
            Status = status;
            Message = message;
            LatestVersion = latestVersion;
            FilePath = filePath;
        }

        public UpdatesStatus Status { get; }

        /// <summary>The text to show the user.</summary>
        public string Message { get; }

        public Version LatestVersion { get; }

        /// <summary>The downloaded installer, for ReadyToUpdate.</summary>
        public string FilePath { get; }
    }

    /// <summary>
    /// Checks the update server's version.json against the running version and downloads the
    /// latest installer. version.json holds "version" (the latest version, as in 3.8.1.6099),
    /// "downloadUrl" (its installer) and "messages" (the texts about it, by language code, "en"
    /// for the rest). Every outcome is told through Monitor (Available, Information for the most
    /// recent version, Warning for invalid data, Error when the server cannot be read, Progress and
    /// ReadyToUpdate for a download); nothing throws to the caller.
    /// </summary>
    public static class UpdatesManager
    {
        private const string DefaultVersionUrl = "https://updates.example/files/version.json";
        private const string DefaultLanguageCode = "en";

        private static readonly HttpClient HttpClient = new HttpClient();

        /// <summary>
        /// Where version.json is read from: the appSettings value "UpdatesVersionUrl" of the running
        /// program's config, else the update server's. A run or test may point it at a local
        /// stand-in.
        /// </summary>
        public static string VersionUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["UpdatesVersionUrl"] ?? DefaultVersionUrl;

        public static event EventHandler<UpdatesEventArgs> Monitor;

        /// <summary>The latest version the last check or read of version.json found.</summary>
        public static Version LatestVersion { get; private set; }

        private static string DownloadUrl { get; set; }

        public static async Task<UpdatesStatus> CheckForUpdates()
        {
            string versionJson;
            try
            {
                versionJson = await HttpClient.GetStringAsync(VersionUrl).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.Error("UpdatesManager.CheckForUpdates() => Error message: " + ex.Message, ex);
                return Raise(new UpdatesEventArgs(UpdatesStatus.Error, Strings.CouldNotCheckForUpdates));
            }

            return Raise(Compare(versionJson));
        }

        /// <summary>
        /// Downloads the latest installer into the temp folder, checking first when no check has
        /// found one yet.
        /// </summary>
        public static async Task<UpdatesStatus> DownloadUpdates()
        {
            if (DownloadUrl == null)
            {
                var status = await CheckForUpdates().ConfigureAwait(false);
                if (DownloadUrl == null)
                {
                    return status;
                }
            }

            Raise(new UpdatesEventArgs(UpdatesStatus.Progress, Strings.DownloadingUpdate, LatestVersion));
            try
            {
                var uri = new Uri(DownloadUrl);
                var filePath = Path.Combine(Settings.Instance.TempFolderName, Path.GetFileName(uri.LocalPath));
                Directory.CreateDirectory(Settings.Instance.TempFolderName);
                var bytes = await HttpClient.GetByteArrayAsync(uri).ConfigureAwait(false);
                File.WriteAllBytes(filePath, bytes);
                return Raise(new UpdatesEventArgs(UpdatesStatus.ReadyToUpdate, Strings.UpdateAppMessage, LatestVersion, filePath));
            }
            catch (Exception ex)
            {
                Log.Error("UpdatesManager.DownloadUpdates() => Error message: " + ex.Message, ex);
                return Raise(new UpdatesEventArgs(UpdatesStatus.Error, Strings.UnableToCheckForUpdates, LatestVersion));
            }
        }

        /// <summary>
        /// Reads a version.json file (e.g. one put on the desktop for testing) and tells through
        /// Monitor the texts a check answering it would show; returns the message.
        /// </summary>
        public static string CreateMessageTexts(string versionJsonFullName)
        {
            UpdatesEventArgs args;
            try
            {
                args = Compare(File.ReadAllText(versionJsonFullName));
            }
            catch (Exception ex)
            {
                Log.Error("UpdatesManager.CreateMessageTexts(string) => Error message: " + ex.Message, ex);
                args = new UpdatesEventArgs(UpdatesStatus.Warning, Strings.VelriNiaReceivedInvalidDataAboutLastVersion);
            }
            Raise(args);
            return args.Message;
        }

        /// <summary>
        /// The what's-new page at the latest version's entry: "#v" and the version, the latest
        /// found by a check, else the running one (3.8.1 gives "#v3.8.1").
        /// </summary>
        public static string AddLastVelriNiaVersionAnchor(string url)
        {
            var version = LatestVersion ?? CurrentVersion;
            return version == null ? url : url.Split('#')[0] + "#v" + version;
        }

        private static Version CurrentVersion => Version.TryParse(Settings.ApplicationProductVersion, out var version) ? version : null;

        private static UpdatesEventArgs Compare(string versionJson)
        {
            JObject data;
            Version latestVersion;
            try
            {
                data = JObject.Parse(versionJson);
                latestVersion = Version.Parse(data.Value<string>("version"));
            }
            catch (Exception ex)
            {
                Log.Error("UpdatesManager.Compare(string) => Error message: " + ex.Message, ex);
                return new UpdatesEventArgs(UpdatesStatus.Warning, Strings.VelriNiaReceivedInvalidDataAboutLastVersion);
            }

            LatestVersion = latestVersion;
            DownloadUrl = data.Value<string>("downloadUrl");
            var currentVersion = CurrentVersion;
            if (currentVersion != null && latestVersion <= currentVersion)
            {
                return new UpdatesEventArgs(UpdatesStatus.Information, Strings.MostRecentVersionMessage, latestVersion);
            }

            var message = Strings.NewVersionIsAvailableMessage;
            var messages = data["messages"] as JObject;
            var notes = messages?.Value<string>(Settings.Instance.LanguageCode ?? DefaultLanguageCode) ?? messages?.Value<string>(DefaultLanguageCode);
            if (!string.IsNullOrWhiteSpace(notes))
            {
                message += Environment.NewLine + notes;
            }
            return new UpdatesEventArgs(UpdatesStatus.Available, message + Environment.NewLine + Strings.NewVersionIsAvailableMessageNote, latestVersion);
        }

        private static UpdatesStatus Raise(UpdatesEventArgs args)
        {
            Monitor?.Invoke(null, args);
            return args.Status;
        }
    }
}
