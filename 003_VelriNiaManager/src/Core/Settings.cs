using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelriNia.Clouds.Managers;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Core
{
    /// <summary>
    /// The program's settings. Settings.Instance holds the values in effect; they are kept in the
    /// current user's registry under <see cref="RegistrySubKey"/>, one value per setting (its JSON
    /// text), and written by SaveSettings or by the Save…Value method of a single setting. The same
    /// values make up the settings file of ExportSettings / ImportSettings and of problem reports.
    /// </summary>
    public sealed class Settings
    {
        #region Store

        /// <summary>
        /// The key under HKEY_CURRENT_USER that holds the settings.
        /// </summary>
        private static string RegistrySubKey = @"Software\VelriNia\Manager";

        private const string FirstAppRunValueName = "FirstAppRun";
        private const string ReceivedFilePathsValueName = "ReceivedFilePaths";
        private const string ApplicationFontSizeValueName = "ApplicationFontSize";
        private const string CryptoPasswordValueName = "CryptoPassword";

        private const string SettingsXmlRootName = "Settings";
        private const string SettingsXmlItemName = "Setting";
        private const string SettingsXmlNameAttribute = "Name";
        private const string SettingsXmlVersionAttribute = "Version";

        private const string ApplicationDataFolderName = "VelriNia";

        /// <summary>
        /// The instance properties that are stored. The folder paths of the application data,
        /// the colours and the product data are not settings of the user and are not stored.
        /// </summary>
        private static readonly string[] PersistedNames =
        {
            // General
            nameof(StartupWithWindows), nameof(RemoveAllLatestClipsOnProgramExit), nameof(AudioMessage),
            nameof(CheckUpdatesStartup), nameof(DisplayDeleteConfirmationDialog), nameof(SendGoogleAnalytics),
            nameof(PreviewClipTypes), nameof(CloseAppAction), nameof(LanguageCode), nameof(ActiveNotification),
            // Content
            nameof(EntryFormats), nameof(EnableImageTransparencyOnClipboard), nameof(CopyUsedSavedClipToLatestClips),
            nameof(MaxNumberLatestClips), nameof(MaxNumberLatestClipsContextMenu), nameof(MouseDoubleClickingEditClip),
            nameof(WhenUsingLatestClipAction), nameof(AttachToClipboard),
            // Hotkeys
            nameof(GlobalContextMenuKeys), nameof(GlobalContextMenu2Keys), nameof(GlobalContextMenuPinnedClipsHotKeys),
            nameof(GlobalShowActionMenuKeys), nameof(GlobalShowTranslateMenuKeys), nameof(GlobalScreenshotKeys),
            nameof(GlobalCreateNewBlankClipKeys), nameof(GlobalOpenRecentClipInEditorKeys), nameof(GlobalSaveRecentClipAsFileKeys),
            nameof(GlobalAttachToClipboardKeys), nameof(GlobalSimplifyFormattingKeys), nameof(GlobalScreenRecordingGifKeys),
            nameof(GlobalScreenRecordingMp4Keys), nameof(GlobalPinnedClipsHotKeys),
            // Folders
            nameof(SavedRootFolders), nameof(PrimaryFolderPath), nameof(DefaultSavedClipsFolderPath),
            // View
            nameof(DisplayClipFileTypeContextMenu), nameof(DisplayClipSizeContextMenu), nameof(UseFriendlyTimeInGrid),
            nameof(DisplayFileExtensions), nameof(DisplayImageThumbnailsInsteadOfIcons), nameof(ShowEmojisInPasteMenu),
            nameof(ActivateSearchBarInPasteMenu), nameof(MaxNumberOfSavedClipSearchResults), nameof(AppDpiScaling),
            nameof(ResetMainWindowLocation), nameof(ShowLastClipContent),
            // Screenshots
            nameof(ImageTitleFormat), nameof(HideWindowBeforeScreenRecording), nameof(CapturedAreaTransparentValue),
            nameof(EnableScreenshots), nameof(WatermarkFile), nameof(WatermarkPosition), nameof(WatermarkTransparencyLevel),
            nameof(ScreenRecordGif), nameof(ScreenRecordMp4),
            // Actions
            nameof(CopyMenuActionsShowDescriptions),
            // Main window
            nameof(AlwaysOnTopState), nameof(ListViewViewMode), nameof(TypeColumnVisible), nameof(FileSizeColumnVisible),
            nameof(DateTimeColumnVisible), nameof(HideWindowAfterClipWasSelected), nameof(SimplifyFormatting),
            nameof(TextEditorWordWrapOption), nameof(RtfEditorWordWrapOption), nameof(WindowLocation), nameof(ClipsSearchOptions),
            // Private data
            nameof(AppFingerPrint)
        };

        /// <summary>
        /// Values that belong to this installation only: left out of the settings file.
        /// </summary>
        private static readonly string[] InstallationNames = { nameof(AppFingerPrint) };

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            Converters = { new StringEnumConverter() }
        };

        private static Settings _instance;
        private static readonly object InstanceLock = new object();

        private Settings()
        {
        }

        /// <summary>
        /// The settings in effect, read from the store on first use.
        /// </summary>
        public static Settings Instance
        {
            get
            {
                lock (InstanceLock)
                {
                    if (_instance == null)
                    {
                        var settings = new Settings();
                        settings.Load();
                        _instance = settings;
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// Raised when a saved change takes effect only after a restart. EventData names what
        /// changed; EventData1 is true when the restart is recommended and false when it is
        /// required.
        /// </summary>
        public event EventHandler<CustomEventArgs<string, bool>> RestartRequested;

        /// <summary>
        /// Stores every setting of <see cref="Instance"/>. A changed DPI scaling override is also
        /// applied to the program's executable and asks for a restart.
        /// </summary>
        public static void SaveSettings()
        {
            var previousDpiScaling = ReadValue(nameof(AppDpiScaling), typeof(DpiScaling)) as DpiScaling? ?? DpiScaling.DefaultDpiScaling;

            foreach (var name in PersistedNames)
            {
                SaveValue(name);
            }

            if (previousDpiScaling != Instance.AppDpiScaling)
            {
                ApplyDpiScaling(Instance.AppDpiScaling);
                Instance.RestartRequested?.Invoke(Instance, new CustomEventArgs<string, bool> { EventData = nameof(AppDpiScaling), EventData1 = true });
            }
        }

        /// <summary>
        /// Writes the settings file: one Setting element per stored setting (except the values of
        /// this installation), its text the setting's JSON.
        /// </summary>
        public static void ExportSettings(string filePath)
        {
            var root = new XElement(SettingsXmlRootName, new XAttribute(SettingsXmlVersionAttribute, ApplicationProductVersion));
            foreach (var name in PersistedNames.Except(InstallationNames))
            {
                root.Add(new XElement(SettingsXmlItemName, new XAttribute(SettingsXmlNameAttribute, name), Serialize(name)));
            }

            root.Add(new XElement(SettingsXmlItemName, new XAttribute(SettingsXmlNameAttribute, ApplicationFontSizeValueName), ScalingManager.ApplicationFontSize));

            new XDocument(root).Save(filePath);
        }

        /// <summary>
        /// Reads a settings file written by ExportSettings into <see cref="Instance"/> and stores
        /// it. A setting that is missing or cannot be read keeps its value. Throws
        /// InvalidDataException when the file is not a settings file (XmlException when it is no
        /// XML). Afterwards a restart is recommended, so hotkeys, folders and the window take the
        /// imported values.
        /// </summary>
        public static void ImportSettings(string filePath)
        {
            var root = XDocument.Load(filePath).Root;
            if (root == null || root.Name != SettingsXmlRootName)
            {
                throw new InvalidDataException("The file is not a settings file of " + ApplicationProductName + ": " + filePath);
            }

            foreach (var item in root.Elements(SettingsXmlItemName))
            {
                var name = (string)item.Attribute(SettingsXmlNameAttribute);
                if (name == ApplicationFontSizeValueName && int.TryParse(item.Value, out var applicationFontSize))
                {
                    ScalingManager.ApplicationFontSize = applicationFontSize;
                    SaveApplicationFontSize(applicationFontSize);
                    continue;
                }

                if (name == null || !PersistedNames.Contains(name) || InstallationNames.Contains(name))
                {
                    continue;
                }

                var property = GetProperty(name);
                if (TryDeserialize(item.Value, property.PropertyType, out var value))
                {
                    property.SetValue(Instance, value);
                }
                else
                {
                    Log.Warning($"Settings.ImportSettings(string) => The value of '{name}' cannot be read and is left as it was.");
                }
            }

            SaveSettings();

            Instance.RestartRequested?.Invoke(Instance, new CustomEventArgs<string, bool> { EventData = nameof(ImportSettings), EventData1 = true });
        }

        private void Load()
        {
            foreach (var name in PersistedNames)
            {
                var property = GetProperty(name);
                var text = RegistryManager.GetValue(Registry.CurrentUser, RegistrySubKey, name) as string;
                if (text == null)
                {
                    continue;
                }

                if (TryDeserialize(text, property.PropertyType, out var value))
                {
                    property.SetValue(this, value);
                }
                else
                {
                    Log.Warning($"Settings.Load() => The stored value of '{name}' cannot be read; the default is used.");
                }
            }

            // The text size of the windows: the stored one, or 100 % before one is stored.
            ScalingManager.ApplicationFontSize =
                RegistryManager.GetValue(Registry.CurrentUser, RegistrySubKey, ApplicationFontSizeValueName) is string fontSize && int.TryParse(fontSize, out var applicationFontSize)
                    ? applicationFontSize
                    : ScalingManager.NormalFontSizeInPercent;
        }

        private static PropertyInfo GetProperty(string name) => typeof(Settings).GetProperty(name, BindingFlags.Public | BindingFlags.Instance);

        private static string Serialize(string name) => JsonConvert.SerializeObject(GetProperty(name).GetValue(Instance), JsonSettings);

        private static void SaveValue(string name)
        {
            RegistryManager.SetValue(Registry.CurrentUser, RegistrySubKey, name, Serialize(name), RegistryValueKind.String);
        }

        private static object ReadValue(string name, Type type)
        {
            var text = RegistryManager.GetValue(Registry.CurrentUser, RegistrySubKey, name) as string;
            return text != null && TryDeserialize(text, type, out var value) ? value : null;
        }

        private static bool TryDeserialize(string text, Type type, out object value)
        {
            try
            {
                value = JsonConvert.DeserializeObject(text, type, JsonSettings);
                // A null text ("null") is kept only where null is a value of the setting.
                return value != null || !type.IsValueType;
            }
            catch (Exception ex) when (ex is JsonException || ex is ArgumentException || ex is FormatException)
            {
                value = null;
                return false;
            }
        }

        /// <summary>
        /// Sets the Windows compatibility layer of the executable for the chosen DPI override
        /// (read by Windows when the program starts); the default removes it.
        /// </summary>
        private static void ApplyDpiScaling(DpiScaling dpiScaling)
        {
            switch (dpiScaling)
            {
                case DpiScaling.ApplicationDpiScaling:
                    RegistryManager.SetAppCompatFlag(ApplicationExecutablePath);
                    break;
                case DpiScaling.SystemDpiScaling:
                    RegistryManager.SetAppCompatFlag(ApplicationExecutablePath, "~ DPIUNAWARE");
                    break;
                case DpiScaling.SystemEnhancedDpiScaling:
                    RegistryManager.SetAppCompatFlag(ApplicationExecutablePath, "~ GDIDPISCALING DPIUNAWARE");
                    break;
                default:
                    RegistryManager.DeleteAppCompatFlag(ApplicationExecutablePath);
                    break;
            }
        }

        #endregion

        #region Single values (static)

        /// <summary>
        /// True until the first start has run (the walkthrough and the folders wizard); a fresh
        /// store gives true.
        /// </summary>
        public static bool FirstAppRun
        {
            get => !(RegistryManager.GetValue(Registry.CurrentUser, RegistrySubKey, FirstAppRunValueName) is string text) || !bool.TryParse(text, out var value) || value;
            set => RegistryManager.SetValue(Registry.CurrentUser, RegistrySubKey, FirstAppRunValueName, value.ToString(), RegistryValueKind.String);
        }

        public static bool ShowWalkthroughOnApplicationLaunch { get; set; }

        public static void SaveWindowLocation(WindowLocation windowLocation)
        {
            Instance.WindowLocation = windowLocation;
            SaveValue(nameof(WindowLocation));
        }

        /// <summary>
        /// The window location last stored, or null when none was.
        /// </summary>
        public static object GetLastWindowLocation() => ReadValue(nameof(WindowLocation), typeof(WindowLocation));

        /// <summary>
        /// The paths a second copy of the program handed to the running one, or null.
        /// </summary>
        public static string[] GetReceivedFilePaths() => RegistryManager.GetValue(Registry.CurrentUser, RegistrySubKey, ReceivedFilePathsValueName) as string[];

        /// <summary>
        /// Stores the paths a second copy of the program hands to the running one; null clears
        /// them.
        /// </summary>
        public static void SaveReceivedFilePaths(string[] filePaths)
        {
            if (filePaths == null)
            {
                RegistryManager.DeleteValue(Registry.CurrentUser, RegistrySubKey, ReceivedFilePathsValueName);
            }
            else
            {
                RegistryManager.SetValue(Registry.CurrentUser, RegistrySubKey, ReceivedFilePathsValueName, filePaths, RegistryValueKind.MultiString);
            }
        }

        /// <summary>
        /// Stores the text size of the windows in percent; read back into
        /// ScalingManager.ApplicationFontSize when the settings are loaded.
        /// </summary>
        public static void SaveApplicationFontSize(int applicationFontSize)
        {
            RegistryManager.SetValue(Registry.CurrentUser, RegistrySubKey, ApplicationFontSizeValueName, applicationFontSize.ToString(), RegistryValueKind.String);
        }

        public static void SetLanguageCode(string languageCode)
        {
            Instance.LanguageCode = languageCode;
            SaveValue(nameof(LanguageCode));
        }

        public static void SaveCloseAppActionValue(CloseAppActions closeAppAction)
        {
            Instance.CloseAppAction = closeAppAction;
            SaveValue(nameof(CloseAppAction));
        }

        public static void SaveDisplayDeleteConfirmationDialogValue(bool value)
        {
            Instance.DisplayDeleteConfirmationDialog = value;
            SaveValue(nameof(DisplayDeleteConfirmationDialog));
        }

        public static void SaveDisplayFileExtensionsValue(bool value)
        {
            Instance.DisplayFileExtensions = value;
            SaveValue(nameof(DisplayFileExtensions));
        }

        public static void SaveDisplayImageThumbnailsInsteadOfIconsValue(bool value)
        {
            Instance.DisplayImageThumbnailsInsteadOfIcons = value;
            SaveValue(nameof(DisplayImageThumbnailsInsteadOfIcons));
        }

        public static void SaveEnableScreenshotsValue(bool value)
        {
            Instance.EnableScreenshots = value;
            SaveValue(nameof(EnableScreenshots));
        }

        public static void SaveShowLastClipContentValue(bool value)
        {
            Instance.ShowLastClipContent = value;
            SaveValue(nameof(ShowLastClipContent));
        }

        public static void SaveUseFriendlyTimeInGridValue(bool value)
        {
            Instance.UseFriendlyTimeInGrid = value;
            SaveValue(nameof(UseFriendlyTimeInGrid));
        }

        public static void SaveWatermarkFileValue(string value)
        {
            Instance.WatermarkFile = value;
            SaveValue(nameof(WatermarkFile));
        }

        public static void SaveWatermarkPositionValue(int value)
        {
            Instance.WatermarkPosition = value;
            SaveValue(nameof(WatermarkPosition));
        }

        public static void SaveWatermarkTransparencyLevelValue(int value)
        {
            Instance.WatermarkTransparencyLevel = value;
            SaveValue(nameof(WatermarkTransparencyLevel));
        }

        /// <summary>
        /// Stores the folder of saved clips chosen in the first-run wizard and connects it as a
        /// root folder of saved clips.
        /// </summary>
        public static void SaveDefaultSavedFolder(string folderPath)
        {
            Instance.DefaultSavedClipsFolderPath = folderPath;
            if (!Instance.SavedRootFolders.Any(folder => folder.FolderPathEquals(folderPath)))
            {
                Instance.AddSavedRootFolder(new FolderData(Path.GetFileName(folderPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)), folderPath, ClipFolderType.SavedClipFolder));
            }

            SaveValue(nameof(DefaultSavedClipsFolderPath));
            SaveValue(nameof(SavedRootFolders));
        }

        public static void SaveSavedRootFolders()
        {
            SaveValue(nameof(SavedRootFolders));
        }

        /// <summary>
        /// Marks each root folder with the cloud service whose local folder holds it.
        /// </summary>
        public static void InitSavedRootFoldersSharedFolderType()
        {
            var cloudRoots = new List<KeyValuePair<string, SharedFolderType>>
            {
                new KeyValuePair<string, SharedFolderType>(CloudManager.GetGoogleDriveLocalRootFolderPath(), SharedFolderType.GoogleDrive),
                new KeyValuePair<string, SharedFolderType>(CloudManager.GetGoogleDriveFileStreamLocalRootFolderPath(), SharedFolderType.GoogleDrive),
                new KeyValuePair<string, SharedFolderType>(CloudManager.GetOneDriveLocalRootFolderPath(), SharedFolderType.OneDrive),
                new KeyValuePair<string, SharedFolderType>(CloudManager.GetDropBoxLocalRootFolderPath(), SharedFolderType.Dropbox)
            }.Where(root => !string.IsNullOrWhiteSpace(root.Key)).ToList();

            foreach (var folder in Instance.SavedRootFolders)
            {
                var cloudRoot = cloudRoots.FirstOrDefault(root => IsSameOrSubfolder(folder.FolderPath, root.Key));
                folder.SharedFolderType = cloudRoot.Key != null ? cloudRoot.Value : SharedFolderType.None;
            }
        }

        private static bool IsSameOrSubfolder(string folderPath, string rootPath)
        {
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                return false;
            }

            var root = rootPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return folderPath.Equals(root, StringComparison.OrdinalIgnoreCase) ||
                   folderPath.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) ||
                   folderPath.StartsWith(root + Path.AltDirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sets the fingerprint that identifies this user on this computer (the analytics client
        /// id) and stores it.
        /// </summary>
        public static void InitAppFingerPrint()
        {
            Instance.AppFingerPrint = HardwareManager.CreateAppFingerPrint();
            SaveValue(nameof(AppFingerPrint));
        }

        /// <summary>
        /// A new model of the default combination of the named hotkey setting, with the setting's
        /// fixed Id.
        /// </summary>
        public static GlobalHotKeysModel GetDefaultHotkeysModel(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(GlobalContextMenuKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.V, true) { Id = 1 };
                case nameof(GlobalContextMenu2Keys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.B, false) { Id = 2 };
                case nameof(GlobalContextMenuPinnedClipsHotKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.P, true) { Id = 3 };
                case nameof(GlobalShowActionMenuKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.A, false) { Id = 4 };
                case nameof(GlobalShowTranslateMenuKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.T, false) { Id = 5 };
                case nameof(GlobalScreenshotKeys):
                    // The Print Screen key alone.
                    return new GlobalHotKeysModel(ModifierKeys.None, ModifierKeys.None, Keys.PrintScreen, true) { Id = 6 };
                case nameof(GlobalCreateNewBlankClipKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.N, false) { Id = 7 };
                case nameof(GlobalOpenRecentClipInEditorKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.E, false) { Id = 8 };
                case nameof(GlobalSaveRecentClipAsFileKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.S, false) { Id = 9 };
                case nameof(GlobalAttachToClipboardKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.M, false) { Id = 10 };
                case nameof(GlobalSimplifyFormattingKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.F, false) { Id = 11 };
                case nameof(GlobalScreenRecordingGifKeys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.G, false) { Id = 12 };
                case nameof(GlobalScreenRecordingMp4Keys):
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.R, false) { Id = 13 };
                case nameof(GlobalPinnedClipsHotKeys):
                    // Ctrl+Shift with the digit keys 0 to 9, which are registered one by one; Key3
                    // stays None so "<Num>" can stand for it.
                    return new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Shift, Keys.None, true) { Id = 14 };
            }

            throw new ArgumentException("Not a hotkey setting: " + propertyName, nameof(propertyName));
        }

        #endregion

        #region Product and environment (static)

        public static string ApplicationProductName => "VelriNia";

        public static string ApplicationProductVersion => Application.ProductVersion;

        public static string FullProductName => ApplicationProductName + " Manager";

        public static string FullProductVersionName => FullProductName + " " + ApplicationProductVersion;

        public static string ApplicationExecutablePath => typeof(Settings).Assembly.Location;

        public static string ApplicationDirectoryPath => Path.GetDirectoryName(ApplicationExecutablePath);

        /// <summary>
        /// The password of the program's own encryption, made once per user and kept in the store.
        /// </summary>
        public static string CryptoPassword
        {
            get
            {
                if (!(RegistryManager.GetValue(Registry.CurrentUser, RegistrySubKey, CryptoPasswordValueName) is string password))
                {
                    password = Guid.NewGuid().ToString("N");
                    RegistryManager.SetValue(Registry.CurrentUser, RegistrySubKey, CryptoPasswordValueName, password, RegistryValueKind.String);
                }

                return password;
            }
        }

        /// <summary>
        /// True where the RichEdit 5.0 control (msftedit.dll) stands behind RichTextBox, which is
        /// Windows only.
        /// </summary>
        public static bool UseRichEdit50 => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// The names of the on/off settings that are switched on.
        /// </summary>
        public static IEnumerable<string> OptionsWithSingleStatus =>
            PersistedNames.Where(name => GetProperty(name).PropertyType == typeof(bool) && (bool)GetProperty(name).GetValue(Instance));

        /// <summary>
        /// The fields of a screenshot title: key is the field as written in the format, value the
        /// text shown in the list of fields.
        /// </summary>
        public static Dictionary<string, string> ScreenshotTitleFormats { get; } = new Dictionary<string, string>
        {
            { "<WindowName>", "Window name" },
            { "<ImageResolution>", "Image resolution" },
            { "<Date(yyyy-MM-dd HH.mm.ss)>", "Date and time" }
        };

        /// <summary>
        /// The longest screen recording in seconds.
        /// </summary>
        public const int ScreenRecordingInSeconds = 60;

        /// <summary>
        /// The title bar colour of the system last applied to the windows.
        /// </summary>
        public static Color WindowTitleBarSystemColor { get; set; } = RegistryManager.WindowTitleBarDefaultColor;

        /// <summary>
        /// True where windows take the accent colour of the system title bars (Windows 8 and later).
        /// </summary>
        public static bool ApplyWindowTitleBarSystemColor =>
            Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 2);

        /// <summary>
        /// A tree node text with the number of clips, for example "Latest clips (12)".
        /// </summary>
        public static string CreateTreeNodeText(string text, int count) => $"{text} ({count})";

        /// <summary>
        /// The page in the language of the program's interface: the language code is put in front
        /// of the path, except for English.
        /// </summary>
        public static string PreparedUrlAccordingToAppUILanguage(string url)
        {
            var languageCode = Instance.LanguageCode;
            if (string.IsNullOrWhiteSpace(languageCode) || languageCode.Equals(LanguageShortName.En.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }

            var uriBuilder = new UriBuilder(url);
            uriBuilder.Path = "/" + languageCode.ToLowerInvariant() + (uriBuilder.Path == "/" ? string.Empty : uriBuilder.Path);
            return uriBuilder.Uri.ToString();
        }

        #endregion

        #region General

        public bool StartupWithWindows { get; set; }

        public bool RemoveAllLatestClipsOnProgramExit { get; set; }

        public bool AudioMessage { get; set; }

        public bool CheckUpdatesStartup { get; set; }

        public bool DisplayDeleteConfirmationDialog { get; set; } = true;

        public bool SendGoogleAnalytics { get; set; }

        public Dictionary<PreviewClipType, bool> PreviewClipTypes { get; set; } = new Dictionary<PreviewClipType, bool>
        {
            { PreviewClipType.Text, true },
            { PreviewClipType.Image, true },
            { PreviewClipType.Screenshot, true }
        };

        public CloseAppActions CloseAppAction { get; set; } = CloseAppActions.Prompt;

        public string LanguageCode { get; set; } = LanguageShortName.En.ToString().ToLower();

        /// <summary>
        /// The feature notification shown last.
        /// </summary>
        public string ActiveNotification { get; set; }

        #endregion

        #region Content

        public EntryFormats EntryFormats { get; set; } = new EntryFormats();

        public bool EnableImageTransparencyOnClipboard { get; set; }

        public bool CopyUsedSavedClipToLatestClips { get; set; }

        private int _maxNumberLatestClips = 100;

        /// <summary>
        /// How many latest clips are kept, never more than the edition allows.
        /// </summary>
        public int MaxNumberLatestClips
        {
            get => Math.Min(_maxNumberLatestClips, MaxNumberLatestClipsOfEdition);
            set => _maxNumberLatestClips = value;
        }

        private int _maxNumberLatestClipsContextMenu = 20;

        /// <summary>
        /// How many latest clips the paste menu lists, never more than the edition allows.
        /// </summary>
        public int MaxNumberLatestClipsContextMenu
        {
            get => Math.Min(_maxNumberLatestClipsContextMenu, MaxNumberLatestClipsContextMenuOfEdition);
            set => _maxNumberLatestClipsContextMenu = value;
        }

        /// <summary>
        /// The limits of the editions, as the settings dialog offers them: 10 latest clips in the
        /// free edition, 50 in Plus and 1000 in Pro.
        /// </summary>
        private static int MaxNumberLatestClipsOfEdition =>
            VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.VelriNiaPro) ? 1000 :
            VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.VelriNiaPlus) ? 50 : 10;

        /// <summary>
        /// 10 clips in the paste menu in the free edition, 50 in Plus and Pro.
        /// </summary>
        private static int MaxNumberLatestClipsContextMenuOfEdition =>
            VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.VelriNiaPlus) ? 50 : 10;

        public bool MouseDoubleClickingEditClip { get; set; }

        public WhenUsingLatestClipActions WhenUsingLatestClipAction { get; set; } = WhenUsingLatestClipActions.Stay;

        /// <summary>
        /// True while the clipboard is monitored.
        /// </summary>
        public bool AttachToClipboard { get; set; } = true;

        /// <summary>
        /// How many clips one move to a folder of saved clips takes; no limit is set anywhere.
        /// </summary>
        public int MaxNumberSavedClips { get; } = int.MaxValue;

        #endregion

        #region Hotkeys

        public GlobalHotKeysModel GlobalContextMenuKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalContextMenuKeys));

        public GlobalHotKeysModel GlobalContextMenu2Keys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalContextMenu2Keys));

        public GlobalHotKeysModel GlobalContextMenuPinnedClipsHotKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalContextMenuPinnedClipsHotKeys));

        public GlobalHotKeysModel GlobalShowActionMenuKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalShowActionMenuKeys));

        public GlobalHotKeysModel GlobalShowTranslateMenuKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalShowTranslateMenuKeys));

        public GlobalHotKeysModel GlobalScreenshotKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalScreenshotKeys));

        public GlobalHotKeysModel GlobalCreateNewBlankClipKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalCreateNewBlankClipKeys));

        public GlobalHotKeysModel GlobalOpenRecentClipInEditorKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalOpenRecentClipInEditorKeys));

        public GlobalHotKeysModel GlobalSaveRecentClipAsFileKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalSaveRecentClipAsFileKeys));

        public GlobalHotKeysModel GlobalAttachToClipboardKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalAttachToClipboardKeys));

        public GlobalHotKeysModel GlobalSimplifyFormattingKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalSimplifyFormattingKeys));

        public GlobalHotKeysModel GlobalScreenRecordingGifKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalScreenRecordingGifKeys));

        public GlobalHotKeysModel GlobalScreenRecordingMp4Keys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalScreenRecordingMp4Keys));

        public GlobalHotKeysModel GlobalPinnedClipsHotKeys { get; set; } = GetDefaultHotkeysModel(nameof(GlobalPinnedClipsHotKeys));

        #endregion

        #region Folders

        public List<FolderData> SavedRootFolders { get; set; } = new List<FolderData>();

        public void AddSavedRootFolder(FolderData folderData) => SavedRootFolders.Add(folderData);

        public void RemoveSavedRootFolder(FolderData folderData) => SavedRootFolders.Remove(folderData);

        /// <summary>
        /// The folder new clips are saved to; null for the default, the latest clips folder.
        /// </summary>
        public string PrimaryFolderPath { get; set; }

        public bool IsDefaultPrimaryFolderPath =>
            PrimaryFolderPath == null ||
            PrimaryFolderPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Equals(LatestClipsFolderName, StringComparison.OrdinalIgnoreCase);

        private static string ApplicationDataFolderPath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ApplicationDataFolderName);

        public string LatestClipsFolderName => Path.Combine(ApplicationDataFolderPath, "LatestClips");

        public string FavoriteClipsFolderName => Path.Combine(ApplicationDataFolderPath, "FavoriteClips");

        /// <summary>
        /// Emptied when the program ends.
        /// </summary>
        public string TempFolderName => Path.Combine(ApplicationDataFolderPath, "Temp");

        /// <summary>
        /// The folder the first-run wizard proposes for saved clips.
        /// </summary>
        public string DefaultSavedClipsFolderPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ApplicationDataFolderName);

        public Color EditListViewRowTextBoxBackColor => Color.LightYellow;

        public string SavedRootFoldersInformation(bool betaVersion, string mask) =>
            string.Join("; ", SavedRootFolders.Select(folder => $"{(betaVersion ? folder.FolderPath : mask)} ({folder.FolderType}, {folder.SharedFolderType})"));

        public string SavedPrimaryFolderInformation(bool betaVersion, string mask) => Information(PrimaryFolderPath, betaVersion, mask);

        public string LatestClipsFolderNameInformation(bool betaVersion, string mask) => Information(LatestClipsFolderName, betaVersion, mask);

        /// <summary>
        /// The value in a beta build, otherwise the mask; "-" when there is no value.
        /// </summary>
        private static string Information(string value, bool betaVersion, string mask) => value == null ? "-" : betaVersion ? value : mask;

        #endregion

        #region View

        public bool DisplayClipFileTypeContextMenu { get; set; } = true;

        public bool DisplayClipSizeContextMenu { get; set; } = true;

        public bool UseFriendlyTimeInGrid { get; set; } = true;

        public bool DisplayFileExtensions { get; set; } = true;

        public bool DisplayImageThumbnailsInsteadOfIcons { get; set; } = true;

        public bool ShowEmojisInPasteMenu { get; set; }

        public bool ActivateSearchBarInPasteMenu { get; set; }

        /// <summary>
        /// At least 5.
        /// </summary>
        public int MaxNumberOfSavedClipSearchResults { get; set; } = 10;

        public DpiScaling AppDpiScaling { get; set; } = DpiScaling.DefaultDpiScaling;

        public bool ResetMainWindowLocation { get; set; }

        public bool ShowLastClipContent { get; set; }

        #endregion

        #region Screenshots

        /// <summary>
        /// The title of a new screenshot, made of the fields of ScreenshotTitleFormats.
        /// </summary>
        public string ImageTitleFormat { get; set; } = DefaultImageTitleFormat;

        private const string DefaultImageTitleFormat = "<WindowName>";

        /// <summary>
        /// Sets the title format; a blank one gives the default.
        /// </summary>
        public void InitializeImageTitleFormats(string imageTitleFormat)
        {
            ImageTitleFormat = string.IsNullOrWhiteSpace(imageTitleFormat) ? DefaultImageTitleFormat : imageTitleFormat.Trim();
        }

        /// <summary>
        /// Adds the chosen field of ScreenshotTitleFormats to the end of the format text.
        /// </summary>
        public string PrepareImageTitleFormats(string text, object key)
        {
            var field = key?.ToString() ?? string.Empty;
            if (string.IsNullOrEmpty(text))
            {
                return field;
            }

            return char.IsWhiteSpace(text[text.Length - 1]) ? text + field : text + " " + field;
        }

        public bool HideWindowBeforeScreenRecording { get; set; } = true;

        /// <summary>
        /// The alpha of the captured area while recording: 255 opaque, 160 see-through.
        /// </summary>
        public byte CapturedAreaTransparentValue { get; set; } = 255;

        /// <summary>
        /// Limit, compression, resolution and folder of GIF recordings.
        /// </summary>
        public ScreenCapture.Recording.ScreenRecord ScreenRecordGif { get; set; } = ScreenCapture.Recording.ScreenRecord.CreateDefaultGif();

        /// <summary>
        /// Limit, compression, resolution and folder of MP4 recordings.
        /// </summary>
        public ScreenCapture.Recording.ScreenRecord ScreenRecordMp4 { get; set; } = ScreenCapture.Recording.ScreenRecord.CreateDefaultMp4();

        public bool EnableScreenshots { get; set; } = true;

        public string WatermarkFile { get; set; }

        public int WatermarkPosition { get; set; }

        /// <summary>
        /// The watermark's alpha, 0 to 255.
        /// </summary>
        public int WatermarkTransparencyLevel { get; set; } = 255;

        #endregion

        #region Actions

        public bool CopyMenuActionsShowDescriptions { get; set; } = true;

        #endregion

        #region Main window

        public bool AlwaysOnTopState { get; set; }

        public View ListViewViewMode { get; set; } = View.Details;

        public bool TypeColumnVisible { get; set; } = true;

        public bool FileSizeColumnVisible { get; set; } = true;

        public bool DateTimeColumnVisible { get; set; } = true;

        public bool HideWindowAfterClipWasSelected { get; set; }

        public bool SimplifyFormatting { get; set; }

        public bool TextEditorWordWrapOption { get; set; } = true;

        public bool RtfEditorWordWrapOption { get; set; } = true;

        public WindowLocation WindowLocation { get; set; }

        public StringComparison ClipsSearchOptions { get; set; } = StringComparison.CurrentCultureIgnoreCase;

        public Color BackgroundWindowColor => Color.White;

        public Color DemoDescriptionBackColor => SystemColors.Info;

        public Color DemoDescriptionBorderColor => Color.LightGray;

        #endregion

        #region Private data

        /// <summary>
        /// Identifies this user on this computer; set on the first start by InitAppFingerPrint.
        /// </summary>
        public string AppFingerPrint { get; set; }

        public string LogFileFullName => Path.Combine(ApplicationDataFolderPath, "Logs", "VelriNia.log");

        public string IgnoredAppsFilePath => Path.Combine(ApplicationDataFolderPath, "IgnoredApplications.dat");

        public string WebView2EnvironmentFolderName => Path.Combine(ApplicationDataFolderPath, "WebView2");

        public string LogFileFullNameInformation(bool betaVersion, string mask) => Information(LogFileFullName, betaVersion, mask);

        public string CryptoPasswordInformation(bool betaVersion, string mask) => Information(CryptoPassword, betaVersion, mask);

        #endregion
    }
}
