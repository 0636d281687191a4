/*
 * Finds the local sync folders of Google Drive for desktop, OneDrive and Dropbox for the current
 * Windows user, and builds browser links that point at a local file or folder. Google Drive data
 * comes from the binary SyncTargets registry value, or from a hex text given as userData. Its
 * fields are split on control characters and sorted by shape into account token, drive letter or
 * folder path, and the MountPoint registry value fills in a missing drive letter. OneDrive's
 * folder and account cid come from registry values, and Dropbox's folder from the second,
 * base64-encoded line of its host.dbx file. Results are cached in static properties that the link
 * builders read, so the matching locator must run before a link is built.
 */
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace VelriNia.Clouds.Managers
    {
    /// <summary>
    /// All state lives in static properties that each locator call overwrites, so every caller sees
    /// whatever the most recent call stored.
    /// </summary>
    public static class CloudManager
        {
        #region Name

        private const string GoogleDriveConfigDbShortPath = @"Google\Drive\user_default\sync_config.db";
        private const string GoogleDriveSnapShotShortPath = @"Google\Drive\user_default\snapshot.db";
        private const string GoogleDriveForDesktopConfigDbShortPath = @"Google\DriveFS\root_preference_sqlite.db";
        private const string GoogleDriveFileStreamMyDriveFolderName = "My Drive";
        private const string GoogleDriveFileStreamTeamDrivesFolderName = "Team Drives";
        private const string GoogleDriveFileStreamConfigDbShortPath = @"Google\DriveFS";
        private const string GoogleDriveFileStreamActiveMountPointFileName = "active_mount_point";
        private const string GoogleDriveFileStreamKey = @"HKEY_CURRENT_USER\Software\Google\DriveFS\Share";
        private const string GoogleDriveFileStreamMountPointValue = "MountPoint";
        public const string GoogleDriveFileStreamDbName = "metadata_sqlite_db";
        private const string GoogleDriveFileStreamSigninFileName = "signin";
        private const string DropboxHostDbxShortPath = @"Dropbox\host.dbx";
        /// <summary>
        /// Read before OneDriveKey, and both are read through the UserFolder value name below.
        /// </summary>
        private const string SkyDriveKey = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\SkyDrive";
        private const string OneDriveKey = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive";
        private const string OneDrivePersonalCidKey = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive\Accounts\Personal";
        private const string OneAndSkyDriveValue = "UserFolder";
        /// <summary>
        /// Read only from OneDrivePersonalCidKey, and only when the folder path came from
        /// OneDriveKey.
        /// </summary>
        private const string OneAndSkyDriveCidValue = "cid";
        private const char AtSymbol = '@';
        private const string GoogleDriveMyDriveUrl = "https://drive.google.com/drive/my-drive";
        private const string OneDriveLiveUrl = "https://onedrive.live.com";
        private const string DropboxUrl = "https://www.dropbox.com";

        /// <summary>
        /// HKEY_CURRENT_USER\Software\Google\DriveFS\Share
        /// </summary>
        private const string GoogleDriveKey = @"HKEY_CURRENT_USER\SOFTWARE\Google\DriveFS\Share";
        /// <summary>
        /// Value names read under GoogleDriveKey: SyncTargets holds the binary account records, and
        /// BasePath the Google Drive base folder.
        /// </summary>
        private const string EntryNameSyncTargets = "SyncTargets";
        private const string EntryNameBasePath = "BasePath";
        private const string EntryNameMountPoint = "MountPoint";

        /// <summary>
        /// Used both to recognise a two-character drive field such as "G:" and to find the drive
        /// letter inside raw SyncTargets text.
        /// </summary>
        private const char DoubleDot = ':';
        private const string BackSlash = @"\";

        #endregion

        #region Properties

        /// <summary>
        /// Set from the BasePath registry value by both Google Drive getters, and null when that
        /// value is missing or is not a string.
        /// </summary>
        public static string GoogleDriveLocalBasePath { get; private set; }
        public static string GoogleDriveLocalMountPoint { get; private set; }
        /// <summary>
        /// Holds the last field of the parsed data that was longer than 10 characters and parsed as
        /// a double.
        /// </summary>
        public static string GoogleDriveAccountToken { get; private set; }
        /// <summary>
        /// Set by GetGoogleDriveFileStreamLocalRootFolderPath and read back by
        /// GetGoogleDriveFolderPathBySharedFolderType; callers may also assign it directly.
        /// </summary>
        public static string GoogleDriveFileStreamLocalRootFolderPath { get; set; }

        /// <summary>
        /// Never null after GetGoogleDriveFileStreamLocalRootFolderPaths has run, because the
        /// multi-account parser always returns a list, which may be empty.
        /// </summary>
        public static List<GoogleDriveAccount> GoogleDriveAccounts { get; private set; }

        /// <summary>
        /// Set by GetOneDriveLocalRootFolderPath; the OneDrive link builders trim it without a null
        /// check.
        /// </summary>
        private static string OneDriveLocalRootFolderPath { get; set; }

        /// <summary>
        /// Both OneDrive link builders refuse to build a link while this is null or blank.
        /// </summary>
        private static string OneAndSkyDriveCid { get; set; }

        /// <summary>
        /// Cleared and then set again on each call to GetDropBoxLocalRootFolderPath(); the Dropbox
        /// link builders read it.
        /// </summary>
        private static string DropBoxLocalRootFolderPath { get; set; }

        #endregion

        #region Dropbox

        /// <summary>
        /// Reads every line of the host.dbx file and ignores the first. It decodes the second line
        /// from base64 to UTF-8 text and returns that text only if it names an existing directory;
        /// otherwise it returns null.
        /// </summary>
        private static string GetDropBoxLocalRootFolderPath(string filePath)
            {
            #region Name & Information - GetDropBoxLocalRootFolderPath(filePath)

            const string methodName = "CloudManager.GetDropBoxLocalRootFolderPath(string)";

            #endregion

            #region Action

            string result = null;

            try
                {
                // A null result or a file with fewer than two lines falls through and returns null
                // with nothing logged.
                string[] lines = FileManager.GetAllLines(filePath);

                // The second line holds the base64 encoded folder path

                if (lines != null && lines.Length > 1)
                    {
                    // Text that is not valid base64 throws a FormatException here; the catch below
                    // logs it and null is returned.
                    byte[] encodedValue = Convert.FromBase64String(lines[1]);

                    string folderPath = Encoding.UTF8.GetString(encodedValue);
                    // A decoded path that no longer exists is logged as a warning and reported as
                    // null, the same as when Dropbox is absent.
                    if (FileManager.DirectoryExists(folderPath))
                        {
                        result = folderPath;
                        }
                    else
                        {
                        Log.Warning($"{methodName}: The folder does not exist. folderPath: {folderPath}");
                        }
                    }
                }
            catch (Exception ex)
                {
                Log.Error($"{methodName}: Error message: {ex.Message}; filePath: {filePath}; ");
                }

            return result;

            #endregion
            }

        #endregion

        #region Google Drive

        public static string GetGoogleDriveLocalRootFolderPath()
            {
            #region Action

            return null;

            #endregion
            }

        public static List<string> GetBackupAndSyncOtherLocalRootFolderPaths()
            {
            #region Action

            return null;

            #endregion
            }

        /// <summary>
        /// Reads the registry through the single-account parser and stores the token, drive letter
        /// and root path in the static properties, then returns the root path. The result is null
        /// when SyncTargets is missing, empty or gives no usable path.
        /// </summary>
        public static string GetGoogleDriveFileStreamLocalRootFolderPath()
            {
            #region Name & Information - GetGoogleDriveFileStreamLocalRootFolderPath()

            /*
             * The following registry value:
             * HKEY_CURRENT_USER\Software\Google\DriveFS\Share
             * 
             * Use to store the path of the account_token and sync_targets, and the map letter of "G:".
             */

            #endregion

            #region Action

            GoogleDriveLocalBasePath = GetGoogleDriveForDesktopLocalBasePath();

            // No userData is passed, so the parser reads SyncTargets from the registry.
            InitGoogleDriveForDesktopLocalRootFolderPath(out string googleDriveAccountToken, out string googleDriveLocalMountPoint, out string localRootFolderPath);

            GoogleDriveAccountToken = googleDriveAccountToken;
            GoogleDriveLocalMountPoint = googleDriveLocalMountPoint;

            GoogleDriveFileStreamLocalRootFolderPath = localRootFolderPath;

            return GoogleDriveFileStreamLocalRootFolderPath;

            #endregion
            }

        /// <summary>
        /// Parses every account in SyncTargets, caches the list in GoogleDriveAccounts and returns
        /// all accounts' folder paths flattened in account order. An empty list comes back when
        /// nothing parses.
        /// </summary>
        public static List<string> GetGoogleDriveFileStreamLocalRootFolderPaths()
            {
            #region Name & Information - GetGoogleDriveFileStreamLocalRootFolderPaths()

            /*
             * The following registry value:
             * HKEY_CURRENT_USER\Software\Google\DriveFS\Share
             * 
             * Use to store the path of the account_token and sync_targets, and the map letter of "G:".
             */

            #endregion

            #region Action

            GoogleDriveLocalBasePath = GetGoogleDriveForDesktopLocalBasePath();

            // The multi-account overload always assigns a new list, so the SelectMany below cannot
            // hit a null list.
            InitGoogleDriveForDesktopLocalRootFolderPath(out List<GoogleDriveAccount> accountFolderPaths);

            GoogleDriveAccounts = accountFolderPaths;

            return GoogleDriveAccounts.SelectMany(gda => gda.FolderPaths).ToList();

            #endregion
            }

        public static void InitGoogleDriveForDesktopLocalRootFolderPath(out string googleDriveAccountToken, out string googleDriveLocalMountPoint,
            out string googleDriveRootFolderPath, string userData = null)
            {
            #region Action
            // Get 'SyncTargets' data

            googleDriveAccountToken = null;
            googleDriveLocalMountPoint = null;

            googleDriveRootFolderPath = null;

            // userData is the space-separated hex text made by GetGoogleDriveSyncTargetsValue(),
            // and it replaces the registry read. Badly formed hex throws from byte.Parse, which
            // this method does not catch.
            object syncTargetsValue = userData == null ? Registry.GetValue(GoogleDriveKey, EntryNameSyncTargets, null) : GetGoogleDriveSyncTargetsValue(userData);

            // A missing value (null) or a value of a non-binary registry type goes to the else
            // branch at the end.
            if (syncTargetsValue is byte[] syncTargetsRawData)
                {
                if (syncTargetsRawData.Length == 0)
                    {
                    if (VersionsManager.InternalTesting)
                        {
                        Log.Warning("TEST INFO: CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out string, out string, out string) => 'syncTargetsValue' value is empty.");
                        }
                    }
                else
                    {
                    // Convert raw data to string

                    string data = Encoding.UTF8.GetString(syncTargetsRawData);

                    if (string.IsNullOrWhiteSpace(data))
                        {
                        if (VersionsManager.InternalTesting)
                            {
                            Log.Warning("TEST INFO: CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out string, out string, out string) => 'data' is null or empty.");
                            }
                        }
                    else
                        {
                        // Remove control characters:

                        StringBuilder sb = new StringBuilder(data.Length);

                        foreach (char ch in data)
                            {
                            // Line breaks, NULs and every other control character all become the
                            // same separator, so runs of them leave only empty entries, which the
                            // split drops.
                            sb.Append(char.IsControl(ch) ? '\u001E' : ch);
                            }

                        string[] dataArray = sb.ToString().Trim().Split(new char[] { '\u001E' }, StringSplitOptions.RemoveEmptyEntries);

                        if (dataArray.Length == 0)
                            {
                            Log.Warning("CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out string, out string, out string) => There are no records.");
                            }
                        else
                            {
                            // Get Google Drive local RootFolderPath
                            string rootFolderPath = null;

                            foreach (string item in dataArray)
                                {
                                // Example: an 11-digit field such as "12345678901" becomes the
                                // token, while "G:" (2 characters) or a 10-digit field does not.
                                if (item.Length > 10 && double.TryParse(item, out double number))
                                    {
                                    googleDriveAccountToken = item; // AccountToken
                                    }
                                else if (item.Length == 2 && char.IsLetter(item[0]) && char.IsUpper(item[0]) && item[1] == DoubleDot)
                                    {
                                    googleDriveLocalMountPoint = item; // Mount local drive point
                                    }
                                else if (item.Length > 5)
                                    {
                                    // The 'My Drive' folder path

                                    if (FileManager.DirectoryExists(item))
                                        {
                                        rootFolderPath = item;
                                        }
                                    else if (item.IndexOfAny(Path.GetInvalidPathChars()) == -1)
                                        {
                                        rootFolderPath = item;
                                        }
                                    }
                                }

                            // Get Google Drive local MountPoint
                            if (googleDriveLocalMountPoint == null)
                                {
                                // Get MountPoint

                                googleDriveLocalMountPoint = GetGoogleDriveFSLocalMountPoint();
                                }

                            // With no path field but a known drive, the drive itself becomes the
                            // root and is extended to "My Drive" below.
                            if (googleDriveLocalMountPoint != null && rootFolderPath == null)
                                {
                                rootFolderPath = googleDriveLocalMountPoint;
                                }

                            // Last resort: data is the unsplit text, so a final "G:" gives dbIndex
                            // 4 in "abcG:", and the substring from index 3 is "G:". Everything
                            // after that colon is kept as well.
                            if (rootFolderPath == null)
                                {
                                int dbIndex = data.LastIndexOf(DoubleDot);
                                if (dbIndex > 0)
                                    {
                                    int index = dbIndex - 1;

                                    // Get: The map letter to use for Google Drive "G:"
                                    rootFolderPath = data.Substring(index);
                                    }
                                }

                            // Short roots get the folder name appended: "G:" becomes "G:\My Drive"
                            // and "G:\" becomes "G:\\My Drive". A root of 5 or more characters is
                            // returned unchanged.
                            if (!string.IsNullOrWhiteSpace(rootFolderPath) && rootFolderPath.Length < 5)
                                {
                                googleDriveRootFolderPath = rootFolderPath + @"\My Drive";
                                }
                            else
                                {
                                googleDriveRootFolderPath = rootFolderPath;
                                }
                            }
                        }
                    }
                }
            else
                {
                if (VersionsManager.InternalTesting)
                    {
                    Log.Warning("TEST INFO: CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out string, out string, out string) => 'syncTargetsValue' value is null.");
                    }
                }

            #endregion
            }

        /// <summary>
        /// Multi-account parse. Each non-blank line of the decoded data is one account record, and
        /// its fields are split on '*' after control characters are replaced. Paths lose any prefix
        /// before the drive letter. Records without a token are dropped, and a missing drive or
        /// folder is filled from the registry mount point. Only accounts passing IsValid() are
        /// returned.
        /// </summary>
        public static void InitGoogleDriveForDesktopLocalRootFolderPath(out List<GoogleDriveAccount> googleDriveAccounts, string userData = null)
            {
            #region Action
            // Get 'SyncTargets' data

            googleDriveAccounts = new List<GoogleDriveAccount>();

            object syncTargetsValue = userData == null ? Registry.GetValue(GoogleDriveKey, EntryNameSyncTargets, null) : GetGoogleDriveSyncTargetsValue(userData);

            if (syncTargetsValue is byte[] syncTargetsRawData)
                {
                if (syncTargetsRawData.Length == 0)
                    {
                    if (VersionsManager.InternalTesting)
                        {
                        Log.Warning("TEST INFO: CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out List<GoogleDriveAccount>, string) => 'syncTargetsValue' value is empty.");
                        }
                    }
                else
                    {
                    // Convert raw data to string

                    string data = Encoding.UTF8.GetString(syncTargetsRawData);

                    if (string.IsNullOrWhiteSpace(data))
                        {
                        if (VersionsManager.InternalTesting)
                            {
                            Log.Warning("TEST INFO: CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out List<GoogleDriveAccount>, string) => 'data' is null or empty.");
                            }
                        }
                    else
                        {
                        // Splitting on all three line-break forms makes CRLF, CR-only and LF-only
                        // data give the same records. The Where drops blank lines between them.
                        List<string> dataItems = data.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None)
                                                     .Where(line => !string.IsNullOrWhiteSpace(line))
                                                     .ToList();

                        List<string> dataArray = new List<string>();

                        foreach (string item in dataItems)
                            {
                            string filteredItem = item.Trim();

                            if (!string.IsNullOrWhiteSpace(filteredItem))
                                {
                                StringBuilder sb = new StringBuilder(filteredItem.Length);

                                foreach (char ch in filteredItem)
                                    {
                                    // A literal '*' already in the data and every control
                                    // character end up as the same field separator.
                                    sb.Append(char.IsControl(ch) ? '*' : ch);
                                    }

                                string sbItem = sb.ToString().Trim();
                                if (!string.IsNullOrWhiteSpace(sbItem))
                                    {
                                    dataArray.Add(sbItem);
                                    }
                                }
                            }

                        if (dataArray.Count == 0)
                            {
                            Log.Warning("CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out List<GoogleDriveAccount>, string) => There are no records.");
                            }
                        else
                            {
                            // Get Google Drive local MountPoint

                            string mountPoint = GetGoogleDriveFSLocalMountPoint();

                            // Get Google Drive local RootFolderPath
                            // Item format => /<id>/<n>*<client id>.apps.googleusercontent.com*G:*\\?\G:\My Drive*<dates>*x*<log file paths>*<DriveFS folder>*x*x**
                            // With several accounts, the shared folders follow the 'My Drive' entry, e.g. F:\My Drive\<folder>

                            foreach (string item in dataArray)
                                {
                                StringBuilder itemSb = new StringBuilder(item.Length);

                                foreach (char ch in item)
                                    {
                                    itemSb.Append(char.IsControl(ch) ? '*' : ch);
                                    }

                                // For the record shown above, this gives fields such as
                                // "/<id>/<n>", the client id, "G:" and "\\?\G:\My Drive".
                                string[] accountFullDataArray = itemSb.ToString().Trim().Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);

                                if (accountFullDataArray.Length != 0)
                                    {
                                    GoogleDriveAccount account = new GoogleDriveAccount();

                                    // item => '/<id>/<n>'
                                    // item => '<client id>.apps.googleusercontent.com'
                                    // item => 'G:'
                                    // item => '\\?\G:\My Drive'

                                    foreach (string accountFullDataItem in accountFullDataArray)
                                        {
                                        if (accountFullDataItem != null)
                                            {
                                            string accountDataItem = accountFullDataItem.Trim();

                                            // The "/<id>/<n>" field does not parse as a number, so
                                            // only a purely numeric field of more than 10
                                            // characters sets the token.
                                            if (accountDataItem.Length > 10 && double.TryParse(accountDataItem, out double number))
                                                {
                                                account.AccountToken = accountDataItem; // AccountToken
                                                }
                                            else if (accountDataItem.Length == 2 && char.IsLetter(accountDataItem[0]) && char.IsUpper(accountDataItem[0]) && accountDataItem[1] == DoubleDot)
                                                {
                                                account.MountPoint = accountDataItem; // Mount local drive point
                                                }
                                            else if (accountDataItem.Length > 5)
                                                {
                                                // The 'My Drive' folder path

                                                int index1 = accountDataItem.IndexOf(DoubleDot);

                                                // This strips a prefix before the drive letter. For
                                                // "\\?\G:\My Drive" the colon is at index 5, so the
                                                // text from index 4 gives "G:\My Drive". A colon at
                                                // index 1 means the item already starts with the
                                                // drive letter, and no colon (-1) leaves it
                                                // unchanged. The substring is taken from the
                                                // trimmed field the colon was found in.
                                                if (index1 != 1 && index1 > 1)
                                                    {
                                                    accountDataItem = accountDataItem.Substring(index1 - 1);
                                                    }

                                                // accountDataItem => '\\?\G:\My Drive' => 'G:\My Drive'

                                                if (userData != null)
                                                    {
                                                    // Check all
                                                    account.FolderPaths.Add(accountDataItem);
                                                    }
                                                else if (FileManager.DirectoryExists(accountDataItem))
                                                    {
                                                    account.FolderPaths.Add(accountDataItem);
                                                    }
                                                }
                                            }
                                        }

                                    // A record with no token is discarded even if it produced
                                    // folder paths.
                                    if (account.AccountToken != null)
                                        {
                                        // Google Drive local MountPoint

                                        if (account.MountPoint == null && mountPoint != null)
                                            {
                                            // The registry value may hold a bare letter: "G"
                                            // becomes "G:", while "G:" is kept as is.
                                            account.MountPoint = mountPoint.Length == 1 ? mountPoint + DoubleDot : mountPoint;
                                            }

                                        // Example: MountPoint "F:" with no folder found gives the
                                        // single folder "F:\My Drive".
                                        if (account.MountPoint != null && account.FolderPaths.Count == 0)
                                            {
                                            string folderPath = account.MountPoint + @"\My Drive";

                                            account.FolderPaths.Add(folderPath);
                                            }

                                        if (account.IsValid())
                                            {
                                            googleDriveAccounts.Add(account);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            else
                {
                if (VersionsManager.InternalTesting)
                    {
                    Log.Warning("TEST INFO: CloudManager.CloudManager.InitGoogleDriveForDesktopLocalRootFolderPath(out List<GoogleDriveAccount>, string) => 'syncTargetsValue' value is null.");
                    }
                }

            #endregion
            }

        /// <summary>
        /// Returns the BasePath value under GoogleDriveKey, or null when the key or value is
        /// missing or the value is not a string.
        /// </summary>
        public static string GetGoogleDriveForDesktopLocalBasePath()
            {
            #region Action

            string result = null;

            string value = Registry.GetValue(GoogleDriveKey, EntryNameBasePath, null) as string;

            if (value != null)
                {
                result = value;
                }

            return result;

            #endregion
            }

        /// <summary>
        /// Reads the MountPoint value under the same key as BasePath; a non-string value also
        /// yields null. The multi-account parser accepts either a bare letter or a letter with a
        /// colon.
        /// </summary>
        public static string GetGoogleDriveFSLocalMountPoint()
            {
            #region Action

            string result = null;

            string value = Registry.GetValue(GoogleDriveKey, GoogleDriveFileStreamMountPointValue, null) as string;

            if (value != null)
                {
                result = value;
                }

            return result;

            #endregion
            }

        /// <summary>
        /// Only the Team Drives type maps to a path: the cached root from the last
        /// GetGoogleDriveFileStreamLocalRootFolderPath call or direct assignment. Every other type
        /// gives null.
        /// </summary>
        public static string GetGoogleDriveFolderPathBySharedFolderType(SharedFolderType sharedFolderType)
            {
            #region Name & Information - GoogleDriveFolderPathBySharedFolderType
            /*
            Root google drive folder:
            - G:\Mon Drive
            - G:\Mon Drive\Folder 1

            Shares dir as root:
            - G:\Team Drives
            - G:\Team Drives\Folder 2
            - G:\Partagés avec moi

            Shares as regular folders:
            - G:\Team Drives\Folder 2
            */
            #endregion

            #region Action

            if (sharedFolderType == SharedFolderType.GoogleDriveForDesktopTeamDrives)
                {
                return GoogleDriveFileStreamLocalRootFolderPath;
                }

            return null;

            #endregion
            }

        /// <summary>
        /// Used to capture SyncTargets as text that can later be fed back as userData.
        /// </summary>
        public static string GetGoogleDriveSyncTargetsValue()
            {
            #region Name & Information - GetGoogleDriveSyncTargetsValue()

            /*
            Key: HKEY_CURRENT_USER\SOFTWARE\Google\DriveFS\Share
            Value: SyncTargets
            Type: REG_BINARY

            Returns the value as space-separated hexadecimal bytes, e.g. 58 33 32 37 31 3C
             */

            #endregion

            #region Action

            string result = string.Empty;

            byte[] value = Registry.GetValue(GoogleDriveKey, EntryNameSyncTargets, null) as byte[];

            if (value != null)
                {
                // BitConverter.ToString gives hyphen-separated pairs like "0A-1B"; the hyphens
                // become spaces, giving "0A 1B". A zero-length value gives an empty string.
                result = BitConverter.ToString(value).Replace("-", " ");
                }

            return result;

            #endregion
            }

        /// <summary>
        /// Reverses the text form above. Each space-separated token is parsed as hexadecimal into
        /// one byte.
        /// </summary>
        public static byte[] GetGoogleDriveSyncTargetsValue(string value)
            {
            #region Name & Information - GetGoogleDriveSyncTargetsValue(value)

            /*
            Key: HKEY_CURRENT_USER\SOFTWARE\Google\DriveFS\Share
            Value: SyncTargets
            Type: REG_BINARY

            Parses space-separated hexadecimal bytes, e.g. 58 33 32 37 31 3C
             */

            #endregion

            #region Action

            if (!string.IsNullOrWhiteSpace(value))
                {
                // Parse the space-separated hex values into a byte array
                return value.Split(' ').Select(x => byte.Parse(x, NumberStyles.HexNumber)).ToArray();
                }

            // Blank input returns null, which both parsers treat as a missing registry value.
            return null;

            #endregion
            }

        #endregion

        #region One Drive

        /// <summary>
        /// Tries the SkyDrive key first and then the OneDrive key, and reads the cid only when the
        /// folder came from the OneDrive key. The path is stored for the OneDrive link builders and
        /// returned; null means neither value was found.
        /// </summary>
        public static string GetOneDriveLocalRootFolderPath()
            {
            #region Name & Information - GetOneDriveLocalRootFolderPath()

            const string methodName = "CloudManager.GetOneDriveLocalRootFolderPath()";

            /*
             * The following registry values contain the path of the folder for storing files that wish to access when logged in.
             * 
             * Key: HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\SkyDrive
             * Or
             * Key: HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive
             * 
             * Value: UserFolder
             * 
             * Value: cid
             * Key: HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive\Accounts\Personal
             */

            #endregion

            #region Action

            // Example:
            // C:\Users\<user>\OneDrive - Personal

            OneDriveLocalRootFolderPath = (string)Registry.GetValue(SkyDriveKey, OneAndSkyDriveValue, null);

            if (OneDriveLocalRootFolderPath == null)
                {
                OneDriveLocalRootFolderPath = (string)Registry.GetValue(OneDriveKey, OneAndSkyDriveValue, null);

                if (OneDriveLocalRootFolderPath != null)
                    {
                    // When the SkyDrive value is found instead, the cid is not read and keeps
                    // whatever an earlier call stored.
                    OneAndSkyDriveCid = (string)Registry.GetValue(OneDrivePersonalCidKey, OneAndSkyDriveCidValue, null);
                    }
                }

            if (OneDriveLocalRootFolderPath == null)
                {
                // A missing folder is only traced, not warned, and null is returned.
                Log.Trace($"{methodName}: oneDriveLocalFolderPath == null");
                }

            return OneDriveLocalRootFolderPath;

            #endregion
            }

        #endregion

        #region Shared functions

        /// <summary>
        /// Clears the cached Dropbox folder first, so a failed lookup leaves null rather than an
        /// earlier result. It then asks FileManager for the full host.dbx path and decodes the
        /// folder from it.
        /// </summary>
        public static string GetDropBoxLocalRootFolderPath()
            {
            #region Name & Information - GetDropBoxLocalRootFolderPath()

            /*
             * The host.db holds information about your Dropbox settings. There's info about where your Dropbox folder is located on your computer, 
             * if you want to show the icon in the taskbar, etc. This file is located in the user's local app data, not the Dropbox folder. 
             * Here's the general path for the host.db:
             * For Windows : %APPDATA%\Dropbox\host.db
             */

            #endregion

            #region Action

            DropBoxLocalRootFolderPath = null;

            string hostDbxPath = FileManager.GetDropboxConfigDatabasePath(DropboxHostDbxShortPath); // "Dropbox\\host.dbx"

            if (!string.IsNullOrWhiteSpace(hostDbxPath))
                {
                DropBoxLocalRootFolderPath = GetDropBoxLocalRootFolderPath(hostDbxPath);
                }

            return DropBoxLocalRootFolderPath;

            #endregion
            }

        #endregion

        #region CreateSharedFolderWebLink

        public static string CreateOneDriveViewFolderOnlineWebLink(string localFolderPath, out string viewOnlineWebLink)
            {
            #region Action

            string result = null;

            viewOnlineWebLink = null;

            try
                {
                if (string.IsNullOrWhiteSpace(OneAndSkyDriveCid))
                    {
                    result = "One Drive service - CID is undefined.";
                    }
                else if (string.IsNullOrWhiteSpace(localFolderPath))
                    {
                    result = "One Drive service - The local folder path is null or empty.";
                    }
                else
                    {
                    viewOnlineWebLink = OneDriveLiveUrl + @"/?id=root" + (string.IsNullOrWhiteSpace(OneAndSkyDriveCid) ? string.Empty : "&cid=" + OneAndSkyDriveCid);

                    // Get the directory name of the subfolder in the OneDrive folder

                    // Ex: "C:\Users\<user>\OneDrive - Personal\CLDClp\Reminder\Clp006"
                    string folderPath = localFolderPath.TrimEnd('\\');

                    // Needs GetOneDriveLocalRootFolderPath to have run. If the root is null, the
                    // exception here is caught below and its text returned.
                    string oneDriveRootFolderPath = OneDriveLocalRootFolderPath.TrimEnd('\\');

                    if (!folderPath.Equals(oneDriveRootFolderPath, StringComparison.OrdinalIgnoreCase))
                        {
                        // Replace removes every ordinal, case-sensitive match of the root text,
                        // leaving the part below the root with its leading backslash.
                        string directoryName = folderPath.Replace(oneDriveRootFolderPath, string.Empty);

                        directoryName = directoryName.StartsWith('\\'.ToString()) ? directoryName.Substring(1) : directoryName;

                        // UnescapeDataString turns any %XX sequences in the path back into
                        // characters; other characters, spaces included, pass through unchanged.
                        string directoryNameUnescapeDataString = Uri.UnescapeDataString(directoryName.Replace('\\', '/'));

                        viewOnlineWebLink += "&qt=search&q=" + directoryNameUnescapeDataString;
                        }
                    }
                }
            catch (Exception x)
                {
                // The same detailed exception text is both logged and returned to the caller as
                // the failure message.
                string ex = ExceptionManager.GetMoreInformation(x);

                Log.Error("CloudManager.CreateOneDriveViewFolderOnlineWebLink(string, out string) ==> Error: " + ex);

                result = ex;
                }

            return result;

            #endregion
            }

        /// <summary>
        /// Same link form as the folder variant, except that the relative file path is always
        /// appended as the search term. No root-equality check is made.
        /// </summary>
        public static string CreateOneDriveViewFileOnlineWebLink(string localFilePath, out string viewOnlineWebLink)
            {
            #region Action

            string result = null;

            viewOnlineWebLink = null;

            try
                {
                if (string.IsNullOrWhiteSpace(OneAndSkyDriveCid))
                    {
                    result = "One Drive service - CID is undefined.";
                    }
                else if (string.IsNullOrWhiteSpace(localFilePath))
                    {
                    result = "One Drive service - The local file path is null or empty.";
                    }
                else
                    {
                    viewOnlineWebLink = OneDriveLiveUrl + @"/?id=root" + (string.IsNullOrWhiteSpace(OneAndSkyDriveCid) ? string.Empty : "&cid=" + OneAndSkyDriveCid);

                    string oneDriveRootFolderPath = OneDriveLocalRootFolderPath.TrimEnd('\\');

                    string fileName = localFilePath.Replace(oneDriveRootFolderPath, string.Empty); // @"C:\Users\<user>\OneDrive - Personal\CLDClp\Clp006.bmp"
                    fileName = fileName.StartsWith('\\'.ToString()) ? fileName.Substring(1) : fileName; // @"CLDClp\Clp006.bmp"

                    string uriUnescapeDataString = Uri.UnescapeDataString(fileName.Replace('\\', '/'));

                    viewOnlineWebLink += "&qt=search&q=" + uriUnescapeDataString;
                    }
                }
            catch (Exception x)
                {
                string ex = ExceptionManager.GetMoreInformation(x);

                Log.Error("CloudManager.CreateOneDriveViewFileOnlineWebLink(string, out string) ==> Error: " + ex);

                result = ex;
                }

            return result;

            #endregion
            }

        public static string CreateDropboxViewFolderOnlineWebLink(string localFolderPath, out string viewOnlineWebLink)
            {
            #region Action

            string result = null;

            viewOnlineWebLink = null;

            try
                {
                if (string.IsNullOrWhiteSpace(localFolderPath))
                    {
                    result = "Dropbox service - The local folder path is null or empty.";
                    }
                else
                    {
                    viewOnlineWebLink = DropboxUrl + @"/home";

                    // string folderPath = @"C:\Users\<user>\Dropbox\CLDClp\Reminder\Clp006" or @"C:\Users\<user>\Dropbox"

                    string folderPath = localFolderPath.TrimEnd('\\');

                    // A null root makes TrimEnd throw, and the catch below turns that into the
                    // returned message.
                    string rootFolderPath = DropBoxLocalRootFolderPath.TrimEnd('\\');

                    if (!folderPath.Equals(rootFolderPath, StringComparison.OrdinalIgnoreCase))
                        {
                        string directoryName = folderPath.Replace(rootFolderPath, string.Empty);

                        // The root exists on this disk, so the separator after it is this system's.
                        directoryName = directoryName.StartsWith(Path.DirectorySeparatorChar.ToString()) ? directoryName.Substring(1) : directoryName;

                        string uriUnescapeDataString = Uri.UnescapeDataString(directoryName.Replace('\\', '/'));

                        viewOnlineWebLink += '/' + uriUnescapeDataString;
                        }
                    }
                }
            catch (Exception x)
                {
                string ex = ExceptionManager.GetMoreInformation(x);

                Log.Error("CloudManager.CreateDropboxViewFolderOnlineWebLink(string, out string) ==> Error: " + ex);
                result = ex;
                }

            return result;

            #endregion
            }

        /// <summary>
        /// Turns the last path separator into a preview query. "CLDClp\Clp006.bmp" gives DropboxUrl
        /// + "/home/CLDClp?preview=Clp006.bmp". A file directly in the root gives DropboxUrl +
        /// "/home?preview=Clp006.bmp", because the slash after "home" is then the last one.
        /// </summary>
        public static string CreateDropboxViewFileOnlineWebLink(string localFilePath, out string viewOnlineWebLink)
            {
            #region Action

            string result = null;

            viewOnlineWebLink = null;

            try
                {
                if (string.IsNullOrWhiteSpace(localFilePath))
                    {
                    result = "Dropbox service - The local file path is null or empty.";
                    }
                else
                    {
                    string uri = DropboxUrl + @"/home/";

                    string rootFolderPath = DropBoxLocalRootFolderPath.TrimEnd('\\');

                    // TrimStart removes all leading separators (backslashes on Windows), not just one.
                    string subFilePath = localFilePath.Replace(rootFolderPath, string.Empty).TrimStart(Path.DirectorySeparatorChar); // @"C:\Users\<user>\Dropbox\CLDClp\Clp006.bmp" => @"CLDClp\Clp006.bmp"

                    uri += subFilePath.Replace('\\', '/');

                    int forwardslashStringIndex = uri.LastIndexOf('/');

                    // forwardslashStringIndex is never -1 here, because uri always contains the
                    // slashes of DropboxUrl and "/home/".
                    uri = uri.Remove(forwardslashStringIndex, 1);
                    uri = uri.Insert(forwardslashStringIndex, "?preview=");

                    // Unescaping is applied to the whole link after the preview query is inserted,
                    // so any %XX sequences in the file path are decoded.
                    viewOnlineWebLink = Uri.UnescapeDataString(uri);
                    }
                }
            catch (Exception x)
                {
                string ex = ExceptionManager.GetMoreInformation(x);

                Log.Error("CloudManager.CreateDropboxViewFileOnlineWebLink(string, out string) ==> Error: " + ex);

                result = ex;
                }

            return result;

            #endregion
            }

        #endregion
        }
    }
