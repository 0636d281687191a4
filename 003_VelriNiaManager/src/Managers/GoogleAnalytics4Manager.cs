/*
 * Reports usage and exception events to Google Analytics 4 through a measurement client.
 * Initialize validates and stores the application and OS identity strings, then creates the client
 * and a three-hour timer. Until then IsReady is false and every reporting method does nothing.
 * Each public method builds an event label and a dictionary of event-specific parameters, then
 * SendEventAsync merges them under a common set of keys. DisposeAllObjects stops the timer and
 * drops the client, which makes IsReady false again.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.GoogleAnalytics.Measurement;
using VelriNia.Manager.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;

namespace VelriNia.Manager.Managers
{
    public static class GoogleAnalytics4Manager
    {
        private const string StatusOn = "On";
        private const string StatusOff = "Off";
        private const string StatusYes = "Yes";
        private const string StatusNo = "No";
        private const string StringSeparator = " | ";
        private const string NoData = "None";
        /// <summary>
        /// Produces labels such as "Startup with Windows:On | Check for updates:Off".
        /// </summary>
        private const string ActionLaunchTemplate = "Startup with Windows:{0} | Check for updates:{1}";
        /// <summary>
        /// Combines the version and the package as "version(package)". This string is sent as
        /// app_version.
        /// </summary>
        private const string ApplicationBuildVersionTemplate = "{0}({1})";
        private const string WindowsOsFullNameTemplate = "{0} {1}";
        private const string CloudFoldersDataSeparator = ":";
        private const string WindowsOsName = "Windows";
        /// <summary>
        /// Applied only to exception labels, through Truncate.
        /// </summary>
        private const int MaximumTextLength = 250;
        public const string EventCategoryApplication = "Application";
        public const string EventActionLaunch = "Launch";
        public const string EventActionCloudFolders = "CloudFolders";
        public const string EventActionUsedClipsByTypes = "NumberOfClipsByTypes";
        public const string EventActionException = "Exception";
        public const string ScreenNameByDefault = "ManagerWindow";
        /// <summary>
        /// Created in Initialize and stopped and disposed in DisposeAllObjects. Nothing here starts
        /// it or subscribes to it.
        /// </summary>
        public static Timer? TrackerTimer { get; set; }
        /// <summary>
        /// The client is the single readiness flag: set by Initialize and cleared by
        /// DisposeAllObjects.
        /// </summary>
        public static bool IsReady => (MeasurementClient != null);
        private static MeasurementClientGA4? MeasurementClient { get; set; }
        private static string? ApplicationName { get; set; }
        private static string? ApplicationPackage { get; set; }
        private static string? ApplicationVersion { get; set; }
        private static string? ApplicationBuildVersion { get; set; }
        private static string? ApplicationCompanyName { get; set; }
        private static string? WindowsOsVersion { get; set; }
        private static string? WindowsOsFullName { get; set; }
        /// <summary>
        /// Checks the arguments in order and throws ArgumentNullException for the first that is
        /// null, empty or whitespace, before anything is stored. A later call replaces the stored
        /// strings, the client and the timer.
        /// </summary>
        public static void Initialize(string applicationName, string applicationPackage, string applicationVersion, string applicationCompanyName, string windowsOsVersion)
        {
            if (string.IsNullOrWhiteSpace(applicationName))
            {
                throw new ArgumentNullException("'applicationName'");
            }

            if (string.IsNullOrWhiteSpace(applicationPackage))
            {
                throw new ArgumentNullException("'applicationPackage'");
            }

            if (string.IsNullOrWhiteSpace(applicationVersion))
            {
                throw new ArgumentNullException("'applicationVersion'");
            }

            if (string.IsNullOrWhiteSpace(applicationCompanyName))
            {
                throw new ArgumentNullException("'applicationCompanyName'");
            }

            if (string.IsNullOrWhiteSpace(windowsOsVersion))
            {
                throw new ArgumentNullException("'windowsOsVersion'");
            }

            GoogleAnalytics4Manager.ApplicationName = applicationName;
            GoogleAnalytics4Manager.ApplicationPackage = applicationPackage;
            GoogleAnalytics4Manager.ApplicationVersion = applicationVersion;
            GoogleAnalytics4Manager.ApplicationBuildVersion = string.Format(ApplicationBuildVersionTemplate, GoogleAnalytics4Manager.ApplicationVersion, GoogleAnalytics4Manager.ApplicationPackage);
            GoogleAnalytics4Manager.ApplicationCompanyName = applicationCompanyName;
            GoogleAnalytics4Manager.WindowsOsVersion = windowsOsVersion;
            GoogleAnalytics4Manager.WindowsOsFullName = string.Format(WindowsOsFullNameTemplate, WindowsOsName, GoogleAnalytics4Manager.WindowsOsVersion);

            // The client is keyed by the application fingerprint from Settings.
            GoogleAnalytics4Manager.MeasurementClient = new MeasurementClientGA4(Settings.Instance.AppFingerPrint);
            GoogleAnalytics4Manager.TrackerTimer = new Timer(interval: 3 * 60 * 60 * 1000); // 3 hours
        }

        /// <summary>
        /// Sends two On/Off parameters, and a label combining them, only when the client exists.
        /// </summary>
        public static async Task RaiseEventActionLaunchAsync(bool startupWithWindows, bool checkUpdatesStartup)
        {
            if (IsReady)
            {//https://support.google.com/analytics/answer/9322688?hl=en&utm_id=ad
                
                string eventName = EventActionLaunch;
                
                Dictionary<string, object> eventParamsGA4 = new Dictionary<string, object>(2);

                string startupWithWindowsEnabled = startupWithWindows ? StatusOn : StatusOff;
                eventParamsGA4.Add("startup_with_windows", startupWithWindows ? StatusOn : StatusOff);

                string checkUpdatesStartupEnabled = checkUpdatesStartup ? StatusOn : StatusOff;
                eventParamsGA4.Add("check_for_updates", checkUpdatesStartupEnabled);

                string eventLabel = string.Format(ActionLaunchTemplate, startupWithWindowsEnabled, checkUpdatesStartupEnabled);
                _ = await SendEventAsync(eventName, eventLabel, eventParamsGA4);
            }
        }

        /// <summary>
        /// The label lists every entry in dictionary order, for example "OneDrive:2 | Dropbox:1".
        /// Parameters are always added for the four listed folder types, with 0 for absent ones.
        /// Other types appear only in the label.
        /// </summary>
        public static async Task RaiseEventActionCloudFoldersAsync(Dictionary<SharedFolderType, int>? cloudFoldersData)
        {
            if (cloudFoldersData != null && cloudFoldersData.Count != 0 && IsReady)
            {
                string eventName = EventActionCloudFolders;
                string eventLabel = string.Join(StringSeparator, cloudFoldersData.Select(x => x.Key.ToString() + CloudFoldersDataSeparator + x.Value.ToString()));

                Dictionary<string, object> eventParamsGA4 = new Dictionary<string, object>();
                AssignCountForCloudFolderParameter(eventParamsGA4, SharedFolderType.OneDrive, cloudFoldersData);
                AssignCountForCloudFolderParameter(eventParamsGA4, SharedFolderType.GoogleDrive, cloudFoldersData);
                AssignCountForCloudFolderParameter(eventParamsGA4, SharedFolderType.Dropbox, cloudFoldersData);
                AssignCountForCloudFolderParameter(eventParamsGA4, SharedFolderType.FileCloud, cloudFoldersData);

                _ = await SendEventAsync(eventName, eventLabel, eventParamsGA4);
            }
        }

        /// <summary>
        /// The label is sorted by enum value and ends with a semicolon, for example
        /// "Text-3;Image-1;". The eight listed clip types always get a count parameter, with 0 when
        /// absent.
        /// </summary>
        public static async Task RaiseEventActionUsedClipsByTypesAsync(Dictionary<EntryType, int>? usedEntryTypes)
        {
            if (usedEntryTypes != null && usedEntryTypes.Count != 0 && IsReady)
            {
                string eventName = EventActionUsedClipsByTypes;
                string eventLabel = string.Join(";", usedEntryTypes.OrderBy(i => i.Key).Select(i => string.Format("{0}-{1}", GetEntryTypeEventLabel(i.Key), i.Value))) + ";";

                Dictionary<string, object> eventParamsGA4 = new Dictionary<string, object>();
                AssignCountForClipTypeParameter(eventParamsGA4, EntryType.Text, usedEntryTypes);
                AssignCountForClipTypeParameter(eventParamsGA4, EntryType.Image, usedEntryTypes);
                AssignCountForClipTypeParameter(eventParamsGA4, EntryType.Shortcut, usedEntryTypes);
                AssignCountForClipTypeParameter(eventParamsGA4, EntryType.File, usedEntryTypes);
                AssignCountForClipTypeParameter(eventParamsGA4, EntryType.CommaSeparatedValue, usedEntryTypes);
                AssignCountForClipTypeParameter(eventParamsGA4, EntryType.Html, usedEntryTypes);
                AssignCountForClipTypeParameter(eventParamsGA4, EntryType.Rtf, usedEntryTypes);
                AssignCountForClipTypeParameter(eventParamsGA4, EntryType.UnicodeText, usedEntryTypes);

                _ = await SendEventAsync(eventName, eventLabel, eventParamsGA4);
            }
        }

        /// <summary>
        /// Does nothing for a null exception or before Initialize, and swallows any failure so that
        /// reporting cannot throw.
        /// </summary>
        public static async Task ExceptionAsync(Exception exception, string exceptionInformation, bool? isFatal = null)
        {
            if (exception != null && IsReady)
            {
                try
                {
                    string eventLabel = null;

                    Dictionary<string, object> eventParamsGA4 = new Dictionary<string, object>()
                    {
                        { "exception_fatal"      , ($"{(isFatal == true ? StatusYes : StatusNo)}") },
                    };

                    if (!string.IsNullOrWhiteSpace(exceptionInformation))
                    {
                        eventParamsGA4.Add("exception_information", $"{exceptionInformation}");
                    }

                    string exceptionTypeName = exception.GetType().Name;
                    string exceptionMessage = exception.Message;

                    // The label needs both a type name and a message. With a blank message no
                    // event is sent at all.
                    if (!string.IsNullOrWhiteSpace(exceptionTypeName) && !string.IsNullOrWhiteSpace(exceptionMessage))
                    {
                        eventLabel = exceptionTypeName?.Trim() + ": " + exceptionMessage?.Trim();
                        eventParamsGA4.Add("exception_type", exceptionTypeName?.Trim());
                        eventParamsGA4.Add("exception_message", exceptionMessage?.Trim());
                    }

                    // IsReady is checked again because DisposeAllObjects may have cleared the
                    // client since the first check.
                    if (!string.IsNullOrWhiteSpace(eventLabel) && IsReady)
                    {
                        if (exception.TargetSite != null)
                        {
                            string targetSiteInfo = exception.TargetSite.ToString();
                            if (!string.IsNullOrWhiteSpace(targetSiteInfo))
                            {
                                eventParamsGA4.Add("exception_target", targetSiteInfo?.Trim());
                            }
                        }

                        _ = await SendEventAsync(EventActionException, eventLabel.Truncate(MaximumTextLength, true), eventParamsGA4);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// The timer is stopped and disposed, but TrackerTimer keeps its reference. Initialize must
        /// run again to create a new timer and client.
        /// </summary>
        public static void DisposeAllObjects()
        {
            if (TrackerTimer != null)
            {
                TrackerTimer.Stop();
                TrackerTimer.Dispose();
            }

            if (IsReady)
            {
                MeasurementClient = null;
            }
        }

        /// <summary>
        /// Common keys are added first, and an extra parameter with the same key is skipped, so the
        /// common value wins. Callers check IsReady first, since the client is used without a null
        /// check, and they discard the returned bool.
        /// </summary>
        private static async Task<bool> SendEventAsync(string eventName, string eventLabel, Dictionary<string, object>? extraParameters = null)
        {
            Dictionary<string, object> eventParameters = new Dictionary<string, object>()
            {
                { "category"        , (EventCategoryApplication) },
                { "event_category"  , (EventCategoryApplication) },
                { "app_name"        , (ApplicationName) },
                { "app_version"     , (ApplicationBuildVersion) },
                { "os_version"      , (WindowsOsFullName) },
                { "screen_name"     , (ScreenNameByDefault) },
                { "event_label"     , (eventLabel) }
            };

            if (extraParameters != null)
            {
                foreach (KeyValuePair<string, object> extraParameter in extraParameters)
                {
                    if (!eventParameters.ContainsKey(extraParameter.Key))
                    {
                        eventParameters.Add(extraParameter.Key, extraParameter.Value);
                    }
                }
            }

            return await MeasurementClient.SendEventAsync(eventName, eventParameters);
        }

        /// <summary>
        /// Adds a key such as "cloudfolder_onedrive", with 0 when the type is absent.
        /// Dictionary.Add throws on a repeated key, so each type may be assigned only once per
        /// dictionary.
        /// </summary>
        internal static void AssignCountForCloudFolderParameter(Dictionary<string, object> parameters, SharedFolderType sharedFolderType, Dictionary<SharedFolderType, int> cloudFolders)
        {
            bool success = cloudFolders.TryGetValue(sharedFolderType, out int padLeft);
            if (!success)
            {
                padLeft = 0;
            }

            parameters.Add($"cloudfolder_{sharedFolderType.ToString().ToLower()}", padLeft);
        }

        /// <summary>
        /// Only CommaSeparatedValue is shortened, to "Csv". It is used both in labels and in
        /// parameter names.
        /// </summary>
        internal static string GetEntryTypeEventLabel(EntryType entryType) => entryType == EntryType.CommaSeparatedValue ? "Csv" : entryType.ToString();

        /// <summary>
        /// Adds a key such as "cliptype_csv" or "cliptype_text", with 0 when the type has no count.
        /// </summary>
        internal static void AssignCountForClipTypeParameter(Dictionary<string, object> parameters, EntryType entryType, Dictionary<EntryType, int> entryTypes)
        {
            bool success = entryTypes.TryGetValue(entryType, out int count);
            if (!success)
            {
                count = 0;
            }

            parameters.Add($"cliptype_{GetEntryTypeEventLabel(entryType).ToLower()}", count);
        }
    }
}
