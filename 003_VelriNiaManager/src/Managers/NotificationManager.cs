using System;
using System.Collections.Generic;
using System.Linq;
using VelriNia.Common.Types;
using VelriNia.Localization;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// A notification for the user: a message the program shows (a balloon of the tray icon), or
    /// the feature notification that tells how to use a feature the user has not used yet.
    /// </summary>
    public class NotificationData : EventArgs
    {
        public NotificationData(string title, string text, int timeout, NotificationStatus status)
        {
            Title = title;
            Text = text;
            Timeout = timeout;
            Status = status;
        }

        /// <summary>The feature a feature notification is about (its name in the texts).</summary>
        public string Name { get; set; }

        public string Title { get; set; }

        public string Text { get; set; }

        /// <summary>How long it is shown, in milliseconds; some values also say what a click on
        /// it does.</summary>
        public int Timeout { get; set; }

        public NotificationStatus Status { get; set; }

        /// <summary>The user turned feature notifications off.</summary>
        public bool IsDisabled { get; set; }

        /// <summary>Every feature has been used: there is nothing left to tell.</summary>
        public bool IsExpired { get; set; }
    }

    /// <summary>
    /// Hands the program's notifications to the window that shows them (through Monitor), and
    /// keeps the feature notifications: each feature the program tells about until the user has
    /// used it, unless the user turned them off.
    /// </summary>
    public static class NotificationManager
    {
        private const int DefaultTimeout = 3000;
        private const int FeatureNotificationTimeout = 5000;

        /// <summary>The features told about, in this order; their names are keys of the texts.</summary>
        private static readonly string[] Features = { "HotkeyForContextMenu", "HotkeyForCopyMenu", "HotkeyForScreenshot", "TranslateClip" };

        private static readonly object _locker = new object();
        private static readonly HashSet<string> _usedFeatures = new HashSet<string>();
        private static bool _disabled;

        /// <summary>A notification is to be shown.</summary>
        public static event EventHandler<NotificationData> Monitor;

        public static void ShowInformation(string title, string text, int timeout = DefaultTimeout, NotificationStatus status = NotificationStatus.Information)
        {
            Monitor?.Invoke(null, new NotificationData(title, text, timeout, status));
        }

        /// <summary>
        /// The user has just used the feature: it is no longer told about, and the feature
        /// notification moves on to the next feature not used yet (shown unless turned off).
        /// </summary>
        public static void RefreshNotifications(string featureName)
        {
            NotificationData next;
            lock (_locker)
            {
                _usedFeatures.Add(featureName);
                next = _disabled ? null : CreateFeatureNotification();
            }

            if (next != null && !next.IsExpired) Monitor?.Invoke(null, next);
        }

        /// <summary>The feature notification now due, with whether notifications are off or
        /// have all been told.</summary>
        public static NotificationData GetCurrentActiveNotificationStatus()
        {
            lock (_locker)
            {
                return CreateFeatureNotification();
            }
        }

        /// <summary>Turns feature notifications off (true) or on (false).</summary>
        public static void InitializeNotificationsDisplay(bool disable)
        {
            lock (_locker)
            {
                _disabled = disable;
            }
        }

        /// <summary>The user interface language changed. The texts are taken in the current
        /// language each time a notification is made, so nothing kept has to change.</summary>
        public static void ChangeLocalization()
        {
        }

        private static NotificationData CreateFeatureNotification()
        {
            var feature = Features.FirstOrDefault(f => !_usedFeatures.Contains(f));
            var text = feature == null ? string.Empty : Strings.ResourceManager.GetString(feature, Strings.Culture) ?? feature;

            return new NotificationData(Strings.HowUseThisFeature, text, FeatureNotificationTimeout, NotificationStatus.News)
            {
                Name = feature,
                IsDisabled = _disabled,
                IsExpired = feature == null
            };
        }
    }
}
