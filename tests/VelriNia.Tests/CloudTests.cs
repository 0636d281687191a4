/*
 * Checks how CloudManager's static methods find the Dropbox, Google Drive for desktop and OneDrive
 * folders and turn local paths into web links. Each test plants the files and registry values
 * those clients leave, then compares what comes back. The constructor points the XDG folders into
 * a fresh temp folder, notes which of the used registry keys are missing, and saves then deletes
 * each listed value that is present. Dispose undoes all of this in a fixed order. In between, each
 * test writes only what it needs through the helpers below, so no value from the machine or from
 * another test reaches CloudManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using VelriNia.Clouds.Managers;
using VelriNia.Common.Types;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// The cloud tests change the process environment, the current user's registry and
    /// CloudManager's static state, so they run alone.
    /// </summary>
    [CollectionDefinition(nameof(CloudTests), DisableParallelization = true)]
    public class CloudTestsCollection
    {
    }

    /// <summary>
    /// CloudManager finds the Google Drive for desktop, OneDrive and Dropbox folders from the
    /// settings those clients leave (registry values, Dropbox's host.dbx) and builds web links.
    /// Each test starts from a temporary application data folder (Mono takes it from XDG_DATA_HOME
    /// and XDG_CONFIG_HOME) and without the registry values; both are put back afterwards.
    /// </summary>
    [Collection(nameof(CloudTests))]
    public class CloudTests : IDisposable
    {
        private const string GoogleDriveKey = @"SOFTWARE\Google\DriveFS\Share";
        private const string SkyDriveKey = @"Software\Microsoft\Windows\CurrentVersion\SkyDrive";
        private const string OneDriveKey = @"SOFTWARE\Microsoft\OneDrive";
        private const string OneDrivePersonalKey = @"SOFTWARE\Microsoft\OneDrive\Accounts\Personal";

        /// <summary>
        /// The values tests may write. Dispose deletes exactly these, so a value outside the list
        /// stays behind unless its key lies in a branch the constructor recorded as newly created.
        /// </summary>
        private static readonly (string Key, string Name)[] RegistryValues =
        {
            (GoogleDriveKey, "SyncTargets"), (GoogleDriveKey, "MountPoint"), (GoogleDriveKey, "BasePath"),
            (SkyDriveKey, "UserFolder"), (OneDriveKey, "UserFolder"), (OneDrivePersonalKey, "cid")
        };

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own randomly named
        /// folder; the N format gives 32 hex digits with no dashes.
        /// </summary>
        private readonly string _home = Path.Combine(Path.GetTempPath(), "VelriNiaCloudTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Maps a variable name to its value before the test, null when it was unset; passing that
        /// null back to SetEnvironmentVariable removes the variable again.
        /// </summary>
        private readonly Dictionary<string, string> _savedEnvironment = new Dictionary<string, string>();
        /// <summary>
        /// Holds values that existed before the test, with their kind, so that binary SyncTargets
        /// data is written back as binary rather than as a string.
        /// </summary>
        private readonly List<(string Key, string Name, object Value, RegistryValueKind Kind)> _savedRegistryValues = new List<(string, string, object, RegistryValueKind)>();
        /// <summary>
        /// Outermost keys that were missing at the start; deleting each with its subtree removes
        /// every key that the tests' CreateSubKey calls add below it.
        /// </summary>
        private readonly List<string> _createdRegistryKeys = new List<string>();

        public CloudTests()
        {
            SetEnvironment("XDG_DATA_HOME", Path.Combine(_home, ".local", "share"));
            SetEnvironment("XDG_CONFIG_HOME", Path.Combine(_home, ".config"));

            // Distinct is needed because the Google Drive key appears three times. OneDriveKey and
            // OneDrivePersonalKey share a prefix, so when SOFTWARE\Microsoft\OneDrive is missing,
            // both walks record it and the list holds it twice. The second delete in Dispose then
            // finds nothing, which its false argument allows.
            foreach (var key in RegistryValues.Select(v => v.Key).Distinct())
            {
                // Remember the outermost key that does not exist yet, to remove what the test makes.
                string path = null;
                foreach (var part in key.Split('\\'))
                {
                    // Grows one level per part, e.g. SOFTWARE, then SOFTWARE\Google, then
                    // SOFTWARE\Google\DriveFS, then the full key.
                    path = path == null ? part : path + @"\" + part;
                    // Opened read-only just to see whether this level exists; the handle is
                    // disposed at once.
                    using (var subKey = Registry.CurrentUser.OpenSubKey(path))
                    {
                        if (subKey == null)
                        {
                            _createdRegistryKeys.Add(path);
                            // Levels below a missing key cannot exist, and deleting this one later
                            // removes them too.
                            break;
                        }
                    }
                }
            }

            foreach (var (key, name) in RegistryValues)
            {
                // Opened writable, since DeleteValue needs it; for a missing key subKey is null,
                // so is the value, and nothing is saved.
                using (var subKey = Registry.CurrentUser.OpenSubKey(key, true))
                {
                    var value = subKey?.GetValue(name);
                    if (value != null)
                    {
                        // GetValueKind is read before DeleteValue because it needs the value to
                        // still be there.
                        _savedRegistryValues.Add((key, name, value, subKey.GetValueKind(name)));
                        subKey.DeleteValue(name);
                    }
                }
            }
        }

        public void Dispose()
        {
            // First drops whatever the test wrote into keys that already existed; false stops
            // DeleteValue from throwing when the value is absent.
            foreach (var (key, name) in RegistryValues)
            {
                using (var subKey = Registry.CurrentUser.OpenSubKey(key, true))
                    subKey?.DeleteValue(name, false);
            }
            // Then removes the branches that did not exist before. Saved values live in keys that
            // existed, so none of them sits inside these branches.
            foreach (var key in _createdRegistryKeys)
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            // Last, puts back the values found at the start; CreateSubKey opens the key, creating
            // it only if it is missing.
            foreach (var (key, name, value, kind) in _savedRegistryValues)
            {
                using (var subKey = Registry.CurrentUser.CreateSubKey(key))
                    subKey.SetValue(name, value, kind);
            }
            foreach (var variable in _savedEnvironment)
                Environment.SetEnvironmentVariable(variable.Key, variable.Value);
            if (Directory.Exists(_home))
                Directory.Delete(_home, true);
        }

        private void SetEnvironment(string name, string value)
        {
            _savedEnvironment[name] = Environment.GetEnvironmentVariable(name);
            Environment.SetEnvironmentVariable(name, value);
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it along with every missing parent, which the
        /// constructor's records then clean up. The default kind is String; tests that pass byte
        /// arrays ask for Binary.
        /// </summary>
        private static void SetRegistryValue(string key, string name, object value, RegistryValueKind kind = RegistryValueKind.String)
        {
            using (var subKey = Registry.CurrentUser.CreateSubKey(key))
                subKey.SetValue(name, value, kind);
        }

        /// <summary>
        /// Builds a folder below the temp home from the given parts, e.g. Google Drive and My Drive
        /// give _home/Google Drive/My Drive. It creates missing parents and returns the full path
        /// the tests compare against.
        /// </summary>
        private string CreateFolder(params string[] parts)
        {
            var folderPath = Path.Combine(new[] { _home }.Concat(parts).ToArray());
            Directory.CreateDirectory(folderPath);
            return folderPath;
        }

        /// <summary>
        /// Dropbox's host.dbx: a first line, then the Dropbox folder as Base64 of its UTF-8 text.
        /// </summary>
        private static void WriteHostDbx(string applicationDataFolder, params string[] lines)
        {
            // Creates the Dropbox subfolder of the given application data folder first;
            // WriteAllLines then replaces any earlier host.dbx, so one test can write several
            // versions in turn.
            Directory.CreateDirectory(Path.Combine(applicationDataFolder, "Dropbox"));
            File.WriteAllLines(Path.Combine(applicationDataFolder, "Dropbox", "host.dbx"), lines);
        }

        /// <summary>
        /// Converts the text to UTF-8 bytes, then to Base64, e.g. "AB" is 0x41 0x42 and becomes
        /// "QUI=".
        /// </summary>
        private static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        /// <summary>
        /// The registry's SyncTargets data: one line per account; within a line each field follows
        /// a binary framing byte (here the tag 0x12).
        /// </summary>
        private static byte[] SyncTargets(params string[][] accounts) =>
            Encoding.UTF8.GetBytes(string.Join("\n", accounts.Select(fields => string.Concat(fields.Select(field => "\u0012" + field)))));

        [Fact]
        public void DropboxFolderIsFoundFromHostDbxAndGetsItsWebLinks()
        {
            // A name with a space and parentheses checks that the decoded path is used exactly as
            // written.
            var dropboxFolder = CreateFolder("Dropbox (Personal)");
            // The folder path is on the second line; the first line is the same in every test
            // here.
            WriteHostDbx(Path.Combine(_home, ".local", "share"), "6a0b2c7f", Base64(dropboxFolder));

            Assert.Equal(dropboxFolder, CloudManager.GetDropBoxLocalRootFolderPath());

            // The link methods return null on success and put the link in the out parameter. The
            // root maps to /home, and a folder below it adds its relative path with forward
            // slashes. A file links to its parent folder with preview= and the file name.
            Assert.Null(CloudManager.CreateDropboxViewFolderOnlineWebLink(dropboxFolder, out string link));
            Assert.Equal("https://www.dropbox.com/home", link);
            Assert.Null(CloudManager.CreateDropboxViewFolderOnlineWebLink(Path.Combine(dropboxFolder, "CLDClp", "Reminder"), out link));
            Assert.Equal("https://www.dropbox.com/home/CLDClp/Reminder", link);
            Assert.Null(CloudManager.CreateDropboxViewFileOnlineWebLink(Path.Combine(dropboxFolder, "CLDClp", "Clp006.bmp"), out link));
            Assert.Equal("https://www.dropbox.com/home/CLDClp?preview=Clp006.bmp", link);
            Assert.Null(CloudManager.CreateDropboxViewFileOnlineWebLink(Path.Combine(dropboxFolder, "Clp006.bmp"), out link));
            Assert.Equal("https://www.dropbox.com/home?preview=Clp006.bmp", link);
        }

        [Fact]
        public void DropboxHostDbxIsAlsoFoundInTheRoamingApplicationData()
        {
            var dropboxFolder = CreateFolder("Dropbox");
            // Only the .config folder gets a host.dbx here, the one Mono reports as the roaming
            // application data folder, so the look-up has to reach it.
            WriteHostDbx(Path.Combine(_home, ".config"), "6a0b2c7f", Base64(dropboxFolder));

            Assert.Equal(dropboxFolder, CloudManager.GetDropBoxLocalRootFolderPath());
        }

        [Fact]
        public void WithoutHostDbxThereIsNoDropboxFolderAndTheLinkIsAnError()
        {
            var dropboxFolder = CreateFolder("Dropbox");
            WriteHostDbx(Path.Combine(_home, ".local", "share"), "6a0b2c7f", Base64(dropboxFolder));
            Assert.Equal(dropboxFolder, CloudManager.GetDropBoxLocalRootFolderPath());
            File.Delete(Path.Combine(_home, ".local", "share", "Dropbox", "host.dbx"));

            // Each look-up starts afresh, so the folder found before is forgotten.
            Assert.Null(CloudManager.GetDropBoxLocalRootFolderPath());
            // With no root folder a link cannot be built, so both methods return a non-blank error
            // message instead of null.
            Assert.False(string.IsNullOrWhiteSpace(CloudManager.CreateDropboxViewFolderOnlineWebLink(Path.Combine(dropboxFolder, "CLDClp"), out _)));
            Assert.False(string.IsNullOrWhiteSpace(CloudManager.CreateDropboxViewFileOnlineWebLink(Path.Combine(dropboxFolder, "Clp006.bmp"), out _)));
            // A whitespace-only path counts as empty, gives this exact message and leaves the out
            // link null.
            Assert.Equal("Dropbox service - The local folder path is null or empty.", CloudManager.CreateDropboxViewFolderOnlineWebLink(" ", out string link));
            Assert.Null(link);
        }

        [Fact]
        public void GarbledHostDbxGivesNoDropboxFolder()
        {
            var applicationDataFolder = Path.Combine(_home, ".local", "share");

            // Three broken files follow in turn, each replacing the last: text that is not Base64,
            // a file with no second line, and a valid path to a folder that does not exist. Each
            // gives null rather than an exception.
            WriteHostDbx(applicationDataFolder, "6a0b2c7f", "not base64 *");
            Assert.Null(CloudManager.GetDropBoxLocalRootFolderPath());

            WriteHostDbx(applicationDataFolder, "6a0b2c7f");
            Assert.Null(CloudManager.GetDropBoxLocalRootFolderPath());

            // A Dropbox folder that is not on the disk.
            WriteHostDbx(applicationDataFolder, "6a0b2c7f", Base64(Path.Combine(_home, "Dropbox")));
            Assert.Null(CloudManager.GetDropBoxLocalRootFolderPath());
        }

        [Fact]
        public void GoogleDriveAccountsAreFoundFromSyncTargets()
        {
            var myDriveFolder = CreateFolder("Google Drive", "My Drive");
            // Each inner array becomes one line, with each field after a 0x12 byte and lines
            // joined by a newline; the last record is 0x12 "E:" 0x12 "\\?\E:\My Drive". The
            // expected roots show the \\?\ prefix removed from the first account's path and the
            // second account's plain folder path kept as it is.
            SetRegistryValue(GoogleDriveKey, "SyncTargets", SyncTargets(
                new[] { "117812345678901234567", "1020.apps.googleusercontent.com", "G:", @"\\?\G:\My Drive" },
                new[] { "109876543210987654321", myDriveFolder },
                new[] { "E:", @"\\?\E:\My Drive" }), RegistryValueKind.Binary);
            SetRegistryValue(GoogleDriveKey, "MountPoint", "F");

            Assert.Equal(new[] { @"G:\My Drive", myDriveFolder }, CloudManager.GetGoogleDriveFileStreamLocalRootFolderPaths());

            // The record without an account token is left out; the second account takes the
            // registry's mount point.
            Assert.Equal(new[] { "117812345678901234567", "109876543210987654321" }, CloudManager.GoogleDriveAccounts.Select(a => a.AccountToken));
            Assert.Equal(new[] { "G:", "F:" }, CloudManager.GoogleDriveAccounts.Select(a => a.MountPoint));
        }

        [Fact]
        public void GoogleDriveSingleAccountRootIsItsMountedMyDrive()
        {
            // One record with a token and a drive letter but no folder path; the expected root is
            // that drive's My Drive folder.
            SetRegistryValue(GoogleDriveKey, "SyncTargets", SyncTargets(new[] { "117812345678901234567", "G:" }), RegistryValueKind.Binary);
            SetRegistryValue(GoogleDriveKey, "BasePath", @"C:\Users\me\AppData\Local\Google\DriveFS");

            Assert.Equal(@"G:\My Drive", CloudManager.GetGoogleDriveFileStreamLocalRootFolderPath());
            Assert.Equal("117812345678901234567", CloudManager.GoogleDriveAccountToken);
            Assert.Equal(@"C:\Users\me\AppData\Local\Google\DriveFS", CloudManager.GoogleDriveLocalBasePath);
            // With this setup the team-drives type resolves to the same My Drive root, while the
            // plain GoogleDrive type gives null.
            Assert.Equal(@"G:\My Drive", CloudManager.GetGoogleDriveFolderPathBySharedFolderType(SharedFolderType.GoogleDriveForDesktopTeamDrives));
            Assert.Null(CloudManager.GetGoogleDriveFolderPathBySharedFolderType(SharedFolderType.GoogleDrive));
        }

        [Fact]
        public void ReportedSyncTargetsReplayToTheSameAccounts()
        {
            // The 32-character path keeps its length byte 0x20, a space, in front.
            SetRegistryValue(GoogleDriveKey, "SyncTargets", SyncTargets(
                new[] { "117812345678901234567", "F:", @" \\?\F:\My Drive\Shared Folder 01" }), RegistryValueKind.Binary);

            // The registry bytes come back as space-separated hex pairs: 0x12, then '1' as 0x31,
            // '1' as 0x31, '7' as 0x37 and '8' as 0x38 for the start of the token.
            string reported = CloudManager.GetGoogleDriveSyncTargetsValue();
            Assert.StartsWith("12 31 31 37 38", reported);

            // Passing the reported text back parses those pairs into the same bytes, so the
            // account is rebuilt from the report alone; the \\?\ prefix and the leading length
            // byte are both gone from the folder path.
            CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out List<GoogleDriveAccount> accounts, reported);
            var account = Assert.Single(accounts);
            Assert.Equal("117812345678901234567", account.AccountToken);
            Assert.Equal("F:", account.MountPoint);
            Assert.Equal(new[] { @"F:\My Drive\Shared Folder 01" }, account.FolderPaths);
        }

        [Fact]
        public void MissingOrGarbledSyncTargetsGiveNoGoogleDriveFolder()
        {
            // With no SyncTargets value at all there are no paths and no root, and the report is
            // an empty string rather than null.
            Assert.Empty(CloudManager.GetGoogleDriveFileStreamLocalRootFolderPaths());
            Assert.Null(CloudManager.GetGoogleDriveFileStreamLocalRootFolderPath());
            Assert.Equal(string.Empty, CloudManager.GetGoogleDriveSyncTargetsValue());

            // Text instead of binary data is not read.
            SetRegistryValue(GoogleDriveKey, "SyncTargets", "117812345678901234567 G:");
            Assert.Empty(CloudManager.GetGoogleDriveFileStreamLocalRootFolderPaths());
            Assert.Null(CloudManager.GetGoogleDriveFileStreamLocalRootFolderPath());

            // Framing bytes only.
            SetRegistryValue(GoogleDriveKey, "SyncTargets", new byte[] { 0x00, 0x12, 0x0A, 0x01 }, RegistryValueKind.Binary);
            Assert.Empty(CloudManager.GetGoogleDriveFileStreamLocalRootFolderPaths());
            Assert.Null(CloudManager.GetGoogleDriveFileStreamLocalRootFolderPath());

            // Reported data that is not hexadecimal bytes is refused.
            Assert.Throws<FormatException>(() => CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out List<GoogleDriveAccount> _, "12 zz 31"));
        }

        [Fact]
        public void OneDriveFolderIsFoundFromTheRegistryAndGetsItsWebLinks()
        {
            const string oneDriveFolder = @"C:\Users\me\OneDrive - Personal";
            SetRegistryValue(OneDriveKey, "UserFolder", oneDriveFolder);
            SetRegistryValue(OneDrivePersonalKey, "cid", "a1b2c3d4e5f60718");

            Assert.Equal(oneDriveFolder, CloudManager.GetOneDriveLocalRootFolderPath());

            // A trailing backslash on the root gives just id=root and the cid from the Personal
            // account key.
            Assert.Null(CloudManager.CreateOneDriveViewFolderOnlineWebLink(oneDriveFolder + @"\", out string link));
            Assert.Equal("https://onedrive.live.com/?id=root&cid=a1b2c3d4e5f60718", link);
            // Below the root, the relative path becomes a search, qt=search&q= with forward
            // slashes; files get the same form as folders.
            Assert.Null(CloudManager.CreateOneDriveViewFolderOnlineWebLink(oneDriveFolder + @"\CLDClp\Reminder", out link));
            Assert.Equal("https://onedrive.live.com/?id=root&cid=a1b2c3d4e5f60718&qt=search&q=CLDClp/Reminder", link);
            Assert.Null(CloudManager.CreateOneDriveViewFileOnlineWebLink(oneDriveFolder + @"\CLDClp\Clp006.bmp", out link));
            Assert.Equal("https://onedrive.live.com/?id=root&cid=a1b2c3d4e5f60718&qt=search&q=CLDClp/Clp006.bmp", link);
        }

        [Fact]
        public void SkyDriveFolderIsLookedForFirst()
        {
            SetRegistryValue(SkyDriveKey, "UserFolder", @"C:\Users\me\SkyDrive");
            SetRegistryValue(OneDriveKey, "UserFolder", @"C:\Users\me\OneDrive");

            Assert.Equal(@"C:\Users\me\SkyDrive", CloudManager.GetOneDriveLocalRootFolderPath());
        }

        [Fact]
        public void WithoutOneDriveSettingsThereIsNoFolderOrLink()
        {
            Assert.Null(CloudManager.GetOneDriveLocalRootFolderPath());
            Assert.False(string.IsNullOrWhiteSpace(CloudManager.CreateOneDriveViewFolderOnlineWebLink(@"C:\Users\me\OneDrive\CLDClp", out _)));

            // A folder without the account's cid gets no link.
            SetRegistryValue(OneDriveKey, "UserFolder", @"C:\Users\me\OneDrive");
            Assert.Equal(@"C:\Users\me\OneDrive", CloudManager.GetOneDriveLocalRootFolderPath());
            // A root folder alone is not enough: both the folder and the file method return this
            // message and leave the link null.
            Assert.Equal("One Drive service - CID is undefined.", CloudManager.CreateOneDriveViewFolderOnlineWebLink(@"C:\Users\me\OneDrive\CLDClp", out string link));
            Assert.Null(link);
            Assert.Equal("One Drive service - CID is undefined.", CloudManager.CreateOneDriveViewFileOnlineWebLink(@"C:\Users\me\OneDrive\Clp006.bmp", out link));
            Assert.Null(link);

            SetRegistryValue(OneDrivePersonalKey, "cid", "a1b2c3d4e5f60718");
            // The look-up runs again after cid is written; a null path then gets the empty-path
            // message rather than the CID one.
            CloudManager.GetOneDriveLocalRootFolderPath();
            Assert.Equal("One Drive service - The local folder path is null or empty.", CloudManager.CreateOneDriveViewFolderOnlineWebLink(null, out link));
            Assert.Null(link);
        }
    }
}
