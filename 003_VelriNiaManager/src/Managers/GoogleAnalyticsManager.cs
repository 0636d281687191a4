/*
 * Keeps one process-wide analytics client and turns application facts into category "Application"
 * events and exception reports sent through it. Initialize must run first: it validates the
 * identity strings, derives the build version, OS name and user agent, and creates the client and
 * a timer. Every public Raise and Exception method checks IsReady, so calls before Initialize or
 * after DisposeAllObjects are dropped without error. The public methods format a label or
 * description and pass it to a private sender, which skips blank values.
 */
using VelriNia.Common.Types;
using VelriNia.GoogleAnalytics.Measurement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Timers;

namespace VelriNia.Manager.Managers
{
    public static class GoogleAnalyticsManager
    {
        private const string UserAgentTemplate = "{0}/{1} ({2})";
        private const string StatusOn = "On";
        private const string StatusOff = "Off";
        private const string StringSeparator = " | ";
        private const string NoData = "None";
        private const string ActionLaunchTemplate = "Startup with Windows:{0} | Check for updates:{1}";
        private const string ApplicationBuildVersionTemplate = "{0}({1})";
        private const string WindowsOsFullNameTemplate = "{0} {1}";
        private const string CloudFoldersDataSeparator = ":";

        private const string WindowsOsName = "Windows";

        public const string EventCategoryApplication = "Application";

        public const string EventActionLaunch = "Launch";
        public const string EventActionStatistics = "Statistics";
        public const string EventActionCloudFolders = "CloudFolders";
        public const string EventActionUsedClipsByTypes = "NumberOfClipsByTypes";

        public const string ScreenNameByDefault = "ManagerWindow";

        /// <summary>
        /// Initialize creates this timer but does not start it, and nothing in this class
        /// subscribes to it; DisposeAllObjects stops and disposes it.
        /// </summary>
        public static Timer TrackerTimer { get; set; }

        /// <summary>
        /// True from Initialize until DisposeAllObjects clears the client; the private senders
        /// dereference MeasurementClient without a check and rely on this guard in their callers.
        /// </summary>
        public static bool IsReady => MeasurementClient != null;

        private static MeasurementClient MeasurementClient { get; set; }

        private static string ApplicationName { get; set; }
        private static string ApplicationPackage { get; set; }
        private static string ApplicationVersion { get; set; }
        private static string ApplicationBuildVersion { get; set; }
        private static string ApplicationCompanyName { get; set; }

        private static string WindowsOsVersion { get; set; }
        private static string WindowsOsFullName { get; set; }

        /// <summary>
        /// Rejects null, empty or whitespace for every argument with ArgumentNullException, so a
        /// blank string fails the same way as null.
        /// </summary>
        public static void Initialize(string applicationName, string applicationPackage, string applicationVersion,
            string applicationCompanyName, string windowsOsVersion)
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

            ApplicationName = applicationName;
            ApplicationPackage = applicationPackage;
            ApplicationVersion = applicationVersion;
            // With version "1.2.0" and package "45" this gives "1.2.0(45)"; events report this
            // combined value as their application version.
            ApplicationBuildVersion = string.Format(ApplicationBuildVersionTemplate,
                ApplicationVersion, ApplicationPackage);
            ApplicationCompanyName = applicationCompanyName;

            WindowsOsVersion = windowsOsVersion;
            // An OS version of "10" gives "Windows 10", so a full user agent reads like
            // "Name/1.2.0(45) (Windows 10)".
            WindowsOsFullName = string.Format(WindowsOsFullNameTemplate,
                WindowsOsName, WindowsOsVersion);

            // ClientId comes from AppFingerPrint on the settings singleton, so that value is read
            // at initialization time; ThrowExceptions is set to false.
            MeasurementClient = new MeasurementClient()
            {
                ClientId = Core.Settings.Instance.AppFingerPrint,
                UserAgent = string.Format(
                    UserAgentTemplate, ApplicationName, ApplicationBuildVersion, WindowsOsFullName),
                ThrowExceptions = false
            };

            // 180 minutes times 60 seconds times 1000 ms is 10,800,000 ms, a three-hour interval.
            TrackerTimer = new Timer(180 * 60 * 1000);
        }

        public static void RaiseEventActionLaunchAsync(bool startupWithWindows, bool checkUpdatesStartup)
        {
            if (IsReady == true)
            {
                string eventAction = EventActionLaunch;
                string stringStartupWithWindows = startupWithWindows == true ? StatusOn : StatusOff;
                string stringCheckUpdateStartup = checkUpdatesStartup == true ? StatusOn : StatusOff;
                // For startupWithWindows true and checkUpdatesStartup false the label is "Startup
                // with Windows:On | Check for updates:Off".
                string eventLabel = string.Format(
                    ActionLaunchTemplate, stringStartupWithWindows, stringCheckUpdateStartup);

                RaiseEventAsync(eventAction, eventLabel);
            }
        }

        public static void RaiseEventActionCloudFoldersAsync(Dictionary<string, int> cloudFoldersData)
        {
            // A null or empty dictionary sends nothing, because an empty label would be rejected
            // by RaiseEventAsync anyway.
            if (cloudFoldersData != null && cloudFoldersData.Count > 0 && IsReady == true)
            {
                string eventAction = EventActionCloudFolders;
                // Each pair becomes "key:value", joined with " | " in dictionary enumeration
                // order; {"A":2, "B":5} gives "A:2 | B:5".
                string eventLabel = string.Join(
                    StringSeparator,
                    cloudFoldersData?.Select(x => x.Key + CloudFoldersDataSeparator + x.Value).ToArray());

                RaiseEventAsync(eventAction, eventLabel);
            }
        }

        public static void RaiseEventActionUsedClipsByTypesAsync(Dictionary<EntryType, int> usedEntryTypes)
        {
            if (usedEntryTypes != null && usedEntryTypes.Count > 0 && IsReady == true)
            {
                string eventAction = EventActionUsedClipsByTypes;
                // Entries are sorted by key first, so the label is stable regardless of insertion
                // order.
                string eventLabel = usedEntryTypes
                    .OrderBy(i => i.Key)
                    .ToDictionary(i => i.Key, i => i.Value)
                    .Aggregate(
                        seed: (string)null,
                        func: (current, usedEntryType) =>
                            current + $"{usedEntryType.Key}-{usedEntryType.Value};"
                    );

                RaiseEventAsync(eventAction, eventLabel);
            }
        }

        /// <summary>
        /// Builds a description from the extra text plus the failing method's name and signature;
        /// an exception with no TargetSite and blank extra text sends nothing.
        /// </summary>
        public static void ExceptionAsync(
            Exception exception, string additionalInformation, bool? isFatal = null)
        {
            string exceptionDescription = null;
            if (string.IsNullOrWhiteSpace(additionalInformation) == false)
            {
                exceptionDescription = additionalInformation;
            }

            if (exception != null)
            {
                try
                {
                    MethodBase targetSite = exception.TargetSite;
                    if (targetSite != null)
                    {
                        string targetName = targetSite.Name;
                        if (string.IsNullOrWhiteSpace(targetName) == false)
                        {
                            // The space is inserted only when text already exists, so with blank
                            // additionalInformation the description starts directly with "Target
                            // name:".
                            exceptionDescription += ((exceptionDescription == null) ? string.Empty : " ")
                                 + "Target name: " + targetName + ".";
                        }
                        // MethodBase.ToString gives the method signature, which adds the return
                        // and parameter types that the bare name lacks.
                        string targetData = targetSite.ToString();
                        if (string.IsNullOrWhiteSpace(targetData) == false)
                        {
                            exceptionDescription += ((exceptionDescription == null) ? string.Empty : " ")
                                 + "Target data: " + targetData + ".";
                        }
                    }
                }
                catch
                {

                }
            }

            // The readiness check comes after the description is built, so the method is safe to
            // call before Initialize; it just sends nothing.
            if ((string.IsNullOrWhiteSpace(exceptionDescription) == false)
                && (IsReady == true))
            {
                RaiseExceptionAsync(exceptionDescription, isFatal);
            }
        }

        public static void DisposeAllObjects()
        {
            if (TrackerTimer != null)
            {
                TrackerTimer.Stop();
                TrackerTimer.Dispose();
            }

            // Clearing the client flips IsReady to false, which makes every later raise call a
            // no-op.
            if (IsReady == true)
            {
                MeasurementClient = null;
            }
        }

        /// <summary>
        /// Both values must be non-blank; the category, screen name and application identity are
        /// fixed from Initialize for every event.
        /// </summary>
        private static void RaiseEventAsync(string eventAction, string eventLabel)
        {
            if ((string.IsNullOrWhiteSpace(eventAction) == false) &&
                (string.IsNullOrWhiteSpace(eventLabel) == false))
            {
                MeasurementClient.EventAsync(
                    eventCategory: EventCategoryApplication,
                    eventAction: eventAction,
                    eventLabel: eventLabel,
                    applicationName: ApplicationName,
                    screenName: ScreenNameByDefault,
                    applicationVersion: ApplicationBuildVersion
                );
            }
        }

        /// <summary>
        /// Receives the already-checked description together with isFatal, which stays null when
        /// the caller gives no value, and reports it under the application name and build version
        /// set by Initialize.
        /// </summary>
        private static void RaiseExceptionAsync(string exceptionDescription, bool? isFatal = null)
        {
            if (string.IsNullOrWhiteSpace(exceptionDescription) == false)
            {
                MeasurementClient.ExceptionAsync(
                    exceptionDescription: exceptionDescription,
                    applicationName: ApplicationName,
                    applicationVersion: ApplicationBuildVersion,
                    isFatal: isFatal
                );
            }
        }
    }
}
