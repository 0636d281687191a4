/*
 * Exercises the settings store end to end. Each test writes values through Settings.Instance and
 * then saves, exports or imports them. It then calls Reload, which drops the cached instance so
 * that the next access reads the registry again, as a new program start would.
 * SettingsStoreTestBase uses reflection to point the private static RegistrySubKey at a key of its
 * own and to clear the private _instance field, so the tests depend on both field names. xUnit
 * builds a new test class object for each test, so every test gets its own key and temp folder;
 * Dispose removes them and puts back the original key and the default edition.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Manager.Core;
using VelriNia.Manager.License;
using VelriNia.Manager.Managers;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// The settings store, the settings file and the edition, through Settings, VersionsManager and
    /// LicenseHelper as the program calls them. Each test points the store at a registry key of its
    /// own under HKEY_CURRENT_USER (the key the settings code keeps in RegistrySubKey), starts from
    /// a fresh store, and deletes the key and restores the free edition afterwards.
    /// </summary>
    public class SettingsTests : SettingsStoreTestBase
    {
        public SettingsTests() : base("VelriNiaSettingsTests")
        {
            // The base constructor has already switched to the test key and cleared the cached
            // store. Initializing the edition here, with the same call Dispose uses, means a test
            // never starts in an edition left by an earlier one.
            VersionsManager.InitializeVersion();
        }

        [Fact]
        public void ChangedSettingsAreReadBackAfterReload()
        {
            // The path lies under the temp folder so FolderPathEquals compares against an absolute
            // path; the folder itself is never created.
            var folderPath = Path.Combine(_tempFolder, "Clips");
            Settings.Instance.DisplayFileExtensions = false;
            Settings.Instance.CloseAppAction = CloseAppActions.MinimizeToTray;
            // Both the false last argument and Id 1 must survive the round trip, so Enabled and Id
            // are checked after the reload.
            Settings.Instance.GlobalContextMenuKeys = new Manager.Models.GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Shift, Keys.K, false) { Id = 1 };
            Settings.Instance.AddSavedRootFolder(new FolderData("My clips", folderPath, ClipFolderType.SavedClipFolder));
            Settings.Instance.EntryFormats.Image.Included = false;
            Settings.SaveSettings();
            // The window location goes through its own SaveWindowLocation call and is read back
            // through WindowLocation, not through a plain property.
            Settings.SaveWindowLocation(new WindowLocation(3, new Rectangle(10, 20, 800, 600), 250));

            // Dropping the cached instance forces every value checked below to come from the
            // registry key rather than from the objects set above.
            Reload();

            Assert.False(Settings.Instance.DisplayFileExtensions);
            Assert.Equal(CloseAppActions.MinimizeToTray, Settings.Instance.CloseAppAction);
            Assert.Equal("Ctrl+Shift+K", Settings.Instance.GlobalContextMenuKeys.GetHotKeysAsString(true));
            Assert.False(Settings.Instance.GlobalContextMenuKeys.Enabled);
            Assert.Equal(1, Settings.Instance.GlobalContextMenuKeys.Id);
            var folder = Assert.Single(Settings.Instance.SavedRootFolders);
            Assert.Equal("My clips", folder.FolderName);
            Assert.True(folder.FolderPathEquals(folderPath));
            Assert.False(Settings.Instance.EntryFormats.Image.Included);
            // Excluding one format must leave the others included, so IsAnyFormatIncluded stays
            // true.
            Assert.True(Settings.Instance.EntryFormats.IsAnyFormatIncluded);
            Assert.True(Settings.Instance.WindowLocation.IsHidden);
            Assert.Equal(new Rectangle(10, 20, 800, 600), Settings.Instance.WindowLocation.Area);
            Assert.Equal(250, Settings.Instance.WindowLocation.FoldersTreeWidth);
        }

        [Fact]
        public void ExportThenImportRestoresChangedValues()
        {
            Settings.Instance.UseFriendlyTimeInGrid = false;
            Settings.Instance.LanguageCode = "de";
            Settings.Instance.GlobalScreenshotKeys.Enabled = false;
            // ApplicationFontSize lives on ScalingManager, not on Settings, yet the export is
            // expected to carry it and the import and reload below to restore 130.
            ScalingManager.ApplicationFontSize = 130;
            var filePath = Path.Combine(_tempFolder, "settings.xml");
            Settings.ExportSettings(filePath);

            // Every exported value is changed and saved before the import, so a value can only
            // revert if the file really carried it.
            ScalingManager.ApplicationFontSize = 100;
            Settings.Instance.UseFriendlyTimeInGrid = true;
            Settings.Instance.LanguageCode = "fr";
            Settings.Instance.GlobalScreenshotKeys.Enabled = true;
            Settings.SaveSettings();

            var restartRequests = new List<CustomEventArgs<string, bool>>();
            // The handler is subscribed only now so that only the import is counted; exactly one
            // restart request is expected, with EventData1 true.
            Settings.Instance.RestartRequested += (sender, e) => restartRequests.Add(e);
            Settings.ImportSettings(filePath);

            Assert.False(Settings.Instance.UseFriendlyTimeInGrid);
            Assert.Equal("de", Settings.Instance.LanguageCode);
            Assert.False(Settings.Instance.GlobalScreenshotKeys.Enabled);
            var request = Assert.Single(restartRequests);
            Assert.True(request.EventData1);

            // The imported values were stored, too.
            Reload();
            Assert.False(Settings.Instance.UseFriendlyTimeInGrid);
            Assert.Equal("de", Settings.Instance.LanguageCode);
            Assert.Equal(130, ScalingManager.ApplicationFontSize);
        }

        [Fact]
        public void ProblemReportSettingsFileHoldsTheSettingsButNotTheFingerprint()
        {
            // The fingerprint must be left out of the report file, while an ordinary value such as
            // the watermark file must be in it.
            Settings.Instance.AppFingerPrint = "fingerprint-of-this-installation";
            Settings.Instance.WatermarkFile = "watermark.png";

            // The return value reports success and fileName gives the written path, which is
            // expected to end in settings.xml inside the given folder.
            Assert.True(ConfigurationManager.CreateSettingsXmlFile(Path.Combine(_tempFolder, "report"), out var fileName));

            Assert.Equal("settings.xml", Path.GetFileName(fileName));
            var text = File.ReadAllText(fileName);
            Assert.Contains("watermark.png", text);
            Assert.DoesNotContain("fingerprint-of-this-installation", text);
        }

        [Fact]
        public void AFileThatIsNotASettingsFileIsRefusedAndChangesNothing()
        {
            var filePath = Path.Combine(_tempFolder, "other.xml");
            // The root element is not the one a settings export uses, so ImportSettings must
            // refuse the whole file before its DisplayFileExtensions entry is applied.
            File.WriteAllText(filePath, "<Clips><Setting Name=\"DisplayFileExtensions\">false</Setting></Clips>");

            Assert.Throws<InvalidDataException>(() => Settings.ImportSettings(filePath));

            // True is the fresh-store default, so this shows that nothing from the refused file
            // took effect.
            Assert.True(Settings.Instance.DisplayFileExtensions);
        }

        [Fact]
        public void FreshStoreGivesFirstAppRunAndTheDefaults()
        {
            // The key the base class points at is new and empty, so FirstAppRun is true and each
            // setting reports its built-in default.
            Assert.True(Settings.FirstAppRun);
            Assert.Equal("en", Settings.Instance.LanguageCode);
            Assert.Equal(ScalingManager.NormalFontSizeInPercent, ScalingManager.ApplicationFontSize);
            Assert.True(Settings.Instance.DisplayDeleteConfirmationDialog);
            Assert.True(Settings.Instance.AttachToClipboard);
            Assert.Equal(CloseAppActions.Prompt, Settings.Instance.CloseAppAction);
            Assert.Equal(DpiScaling.DefaultDpiScaling, Settings.Instance.AppDpiScaling);
            Assert.Null(Settings.Instance.WindowLocation);
            Assert.Null(Settings.GetLastWindowLocation());
            Assert.Empty(Settings.Instance.SavedRootFolders);
            Assert.True(Settings.Instance.IsDefaultPrimaryFolderPath);
            // The keys are compared as an ordered array, so the order of the preview types is part
            // of the check.
            Assert.Equal(new[] { PreviewClipType.Text, PreviewClipType.Image, PreviewClipType.Screenshot }, Settings.Instance.PreviewClipTypes.Keys.ToArray());
            Assert.Equal(Keys.PrintScreen, Settings.Instance.GlobalScreenshotKeys.Key3);
            Assert.True(Settings.Instance.GlobalScreenshotKeys.UndefinedModifiers);
            // The pinned clips keys stand for Ctrl+Shift+0 ... 9, shown with "<Num>".
            Assert.Equal("Ctrl + Shift + <Num>", Settings.Instance.GlobalPinnedClipsHotKeys.GetHotKeysAsString(false, true)
                .Replace(Settings.Instance.GlobalPinnedClipsHotKeys.Key3.ToString(), Settings.Instance.GlobalPinnedClipsHotKeys.NumbersKeysAbbreviation));

            // No SaveSettings call comes before the reload, so setting FirstAppRun must store the
            // value at once.
            Settings.FirstAppRun = false;
            Reload();
            Assert.False(Settings.FirstAppRun);
        }

        [Fact]
        public void DefaultHotkeysKeepTheIdOfTheirSetting()
        {
            // Reflection collects every public property of the hotkey model type; adding or
            // removing a hotkey setting must change the expected count of 14.
            var names = typeof(Settings).GetProperties().Where(p => p.PropertyType == typeof(Manager.Models.GlobalHotKeysModel)).Select(p => p.Name).ToList();
            Assert.Equal(14, names.Count);

            var ids = names.Select(name => Settings.GetDefaultHotkeysModel(name).Id).ToList();

            // Default Ids must be unique, and each default must carry the Id of the live setting
            // while being a separate object from the stored model.
            Assert.Equal(ids.Count, ids.Distinct().Count());
            foreach (var name in names)
            {
                var stored = (Manager.Models.GlobalHotKeysModel)typeof(Settings).GetProperty(name).GetValue(Settings.Instance);
                Assert.Equal(stored.Id, Settings.GetDefaultHotkeysModel(name).Id);
                Assert.NotSame(stored, Settings.GetDefaultHotkeysModel(name));
            }

            // An unknown setting name is refused with ArgumentException rather than giving a
            // model.
            Assert.Throws<ArgumentException>(() => Settings.GetDefaultHotkeysModel("NoSuchKeys"));
        }

        [Fact]
        public void AStoredValueThatCannotBeReadGivesTheDefault()
        {
            // The values are written into the test key as raw strings, bypassing Settings, as a
            // hand-edited store would hold them.
            using (var key = Registry.CurrentUser.CreateSubKey(_testSubKey))
            {
                key.SetValue(nameof(Settings.MaxNumberOfSavedClipSearchResults), "not a number");
                key.SetValue(nameof(Settings.UseFriendlyTimeInGrid), "false");
            }

            Reload();

            // The unreadable number falls back to its default of 10 while the readable value next
            // to it is still taken, so one bad entry does not reset the others.
            Assert.Equal(10, Settings.Instance.MaxNumberOfSavedClipSearchResults);
            Assert.False(Settings.Instance.UseFriendlyTimeInGrid);
        }

        [Fact]
        public void ChangingTheDpiOverrideAsksForARestartOnce()
        {
            var restartRequests = new List<CustomEventArgs<string, bool>>();
            Settings.Instance.RestartRequested += (sender, e) => restartRequests.Add(e);

            // One change followed by two saves must raise only one request, so the second save
            // with nothing new stays quiet; EventData names the changed setting.
            Settings.Instance.AppDpiScaling = DpiScaling.SystemDpiScaling;
            Settings.SaveSettings();
            Settings.SaveSettings();

            var request = Assert.Single(restartRequests);
            Assert.Equal(nameof(Settings.AppDpiScaling), request.EventData);
        }

        [Fact]
        public void FreeEditionRunsWhenTheLicenceIsRefusedAndKeepsItsLimits()
        {
            // Asking for the Pro edition is not enough: with no valid licence in the test key,
            // Initialize is expected to drop the edition to Free.
            VersionsManager.InitializeVersion(VersionsManager.Version.VelriNiaPro);

            LicenseHelper.Initialize();

            Assert.False(LicenseHelper.IsGenuine);
            Assert.Equal(VersionsManager.Version.Free, VersionsManager.CurrentVersion);
            // Values above the free limit are accepted by the setters but read back as 10 for both
            // limits.
            Settings.Instance.MaxNumberLatestClips = 500;
            Settings.Instance.MaxNumberLatestClipsContextMenu = 30;
            Assert.Equal(10, Settings.Instance.MaxNumberLatestClips);
            Assert.Equal(10, Settings.Instance.MaxNumberLatestClipsContextMenu);
            // Paid features stay off (the emoji option, Google documents) ...
            Assert.False(VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.VelriNiaPlus));
            // ... while the program's own generation features, favorites among them, stay on.
            Assert.True(VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V2));
            Assert.True(VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V3_6));
        }

        [Fact]
        public void PaidEditionsRaiseTheClipLimits()
        {
            // The same stored values read back under each edition's cap: under Plus 500 becomes 50
            // while 30 passes, and Pro lets 500 through.
            Settings.Instance.MaxNumberLatestClips = 500;
            Settings.Instance.MaxNumberLatestClipsContextMenu = 30;

            VersionsManager.InitializeVersion(VersionsManager.Version.VelriNiaPlus);
            Assert.Equal(50, Settings.Instance.MaxNumberLatestClips);
            Assert.Equal(30, Settings.Instance.MaxNumberLatestClipsContextMenu);

            VersionsManager.InitializeVersion(VersionsManager.Version.VelriNiaPro);
            Assert.Equal(500, Settings.Instance.MaxNumberLatestClips);
        }

        [Fact]
        public void FingerprintOfTheFirstRunIsMadeAndStable()
        {
            // The first call creates and stores the fingerprint; after the reload the second call
            // must keep it, and it must be 32 lowercase hexadecimal characters.
            Settings.InitAppFingerPrint();
            var fingerprint = Settings.Instance.AppFingerPrint;

            Reload();
            Settings.InitAppFingerPrint();

            Assert.Matches("^[0-9a-f]{32}$", fingerprint);
            Assert.Equal(fingerprint, Settings.Instance.AppFingerPrint);
        }

        [Fact]
        public void RequiredFrameworkIsFound()
        {
            // This reads the frameworks installed on the machine running the tests, so it depends
            // on the host, not on the test key.
            Assert.True(DotNetFrameworkManager.IsInstalledTheRequiredDotNetFramework());
            Assert.NotEmpty(DotNetFrameworkManager.GetInstalledNetFrameworkVersions());
        }

        [Fact]
        public void StoredLanguageBecomesTheThreadCulture()
        {
            // Both thread cultures are saved and put back in finally, so the change does not leak
            // into later tests on the same thread.
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // SetLanguageCode stores the code itself, since the reload then reads it back
                // through the instance.
                Settings.SetLanguageCode("de");
                Reload();

                ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);

                Assert.Equal("de", Thread.CurrentThread.CurrentCulture.Name);
                Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
                // The stored language is expected to be inserted as a path segment right after the
                // host of the given address.
                Assert.Equal("https://www.product.example/de/faq", Settings.PreparedUrlAccordingToAppUILanguage("https://www.product.example/faq"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }
    }
    /// <summary>
    /// Points the settings store at a registry key of the test's own under HKEY_CURRENT_USER (the
    /// key the settings code keeps in RegistrySubKey) and a temp folder, starting from a fresh
    /// store; afterwards deletes both and restores the program's key and the free edition.
    /// </summary>
    public abstract class SettingsStoreTestBase : IDisposable
    {
        /// <summary>
        /// Both fields are private statics of Settings; if either is renamed, the lookup gives null
        /// and every test fails in the constructor.
        /// </summary>
        private static readonly FieldInfo RegistrySubKeyField = typeof(Settings).GetField("RegistrySubKey", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly FieldInfo InstanceField = typeof(Settings).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);

        private readonly string _originalSubKey;
        /// <summary>
        /// A GUID in the key name keeps parallel test classes and leftovers from an interrupted run
        /// from sharing a key.
        /// </summary>
        protected readonly string _testSubKey = @"Software\VelriNia.Tests." + Guid.NewGuid().ToString("N");
        protected readonly string _tempFolder;

        protected SettingsStoreTestBase(string tempFolderPrefix)
        {
            _tempFolder = Path.Combine(Path.GetTempPath(), tempFolderPrefix + Guid.NewGuid().ToString("N"));
            // The program's key is kept so that Dispose can point the store back at it.
            _originalSubKey = (string)RegistrySubKeyField.GetValue(null);
            // The key is switched before Reload, so the first Settings.Instance afterwards is
            // built from the empty test key and not from the real one.
            RegistrySubKeyField.SetValue(null, _testSubKey);
            Reload();
            Directory.CreateDirectory(_tempFolder);
        }

        public void Dispose()
        {
            // The false argument lets the delete pass when a test never caused the key to be
            // created.
            Registry.CurrentUser.DeleteSubKeyTree(_testSubKey, false);
            RegistrySubKeyField.SetValue(null, _originalSubKey);
            // Clearing the instance again keeps test-key values from staying cached for code that
            // runs after the test.
            Reload();
            VersionsManager.InitializeVersion();
            Directory.Delete(_tempFolder, true);
        }

        /// <summary>
        /// The next Settings.Instance is read from the store again, as at the next start.
        /// </summary>
        protected static void Reload() => InstanceField.SetValue(null, null);
    }
}
