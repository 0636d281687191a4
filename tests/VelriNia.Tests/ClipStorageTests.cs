/*
 * Saves clips through FileManager and CryptographyManager into a temporary folder, reads them back
 * and compares the content, hash, date and title. Protected folders are locked, opened, edited and
 * unlocked, and the model classes are checked for titles, sorting, keys and path matching. The
 * constructor sets the process-wide cryptors before anything is encrypted. Since xUnit makes a new
 * instance for each test, every test gets its own folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Extensions;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// Clip storage: clip files in saved folders, the encrypted files of the latest clips, content
    /// hashes, password-protected folders, the ignored-applications file and the history model's
    /// folders. Every file goes to a temporary folder.
    /// </summary>
    public class ClipStorageTests : IDisposable
    {
        // The same password as the other tests that set it: the cryptors are one per process.
        private const string ProgramPassword = "secret password";

        /// <summary>
        /// A fresh subfolder under the temporary path for each test instance.
        /// </summary>
        private readonly string _folder;

        public ClipStorageTests()
        {
            // Must run before any encrypted save or read.
            CryptographyManager.InitializerCryptors(ProgramPassword);
            _folder = Path.Combine(Path.GetTempPath(), "VelriNiaClipStorageTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            try
            {
                // DirectoryNotFoundException is also an IOException, so a folder that is already
                // gone or can't be removed doesn't change the test result.
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
            }
        }

        private static Bitmap CreateImage()
        {
            // Every pixel differs and every channel stays within 255; for example, pixel (6, 4)
            // gets (216, 200, 200).
            var image = new Bitmap(7, 5);
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    // Opaque colours: libgdiplus keeps pixels premultiplied, so a half-transparent
                    // one may come back a step off in any image it stores.
                    image.SetPixel(x, y, Color.FromArgb(255, x * 36, y * 50, (x + y) * 20));
                }
            }

            return image;
        }

        private static void AssertSameContent(EntryType entryType, object expected, object actual)
        {
            // Images are compared size first, then pixel by pixel as ARGB values; other contents
            // go through Assert.Equal.
            if (entryType == EntryType.Image)
            {
                var expectedImage = (Bitmap)expected;
                var actualImage = (Bitmap)actual;
                Assert.Equal(expectedImage.Size, actualImage.Size);
                for (int x = 0; x < expectedImage.Width; x++)
                {
                    for (int y = 0; y < expectedImage.Height; y++)
                    {
                        Assert.Equal(expectedImage.GetPixel(x, y).ToArgb(), actualImage.GetPixel(x, y).ToArgb());
                    }
                }
            }
            else
            {
                Assert.Equal(expected, actual);
            }
        }

        /// <summary>
        /// One clip for each of text, RTF, HTML, image and file list; each call makes a new Bitmap.
        /// </summary>
        private static IEnumerable<(EntryType EntryType, object EntryObject, string Title)> ClipsOfEachType() => new (EntryType, object, string)[]
        {
            (EntryType.Text, "Plain text ☺ with ünïcode\r\nand a second line", "Shopping list"),
            (EntryType.Rtf, @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 Rich \b text\b0\par}", "Rich note"),
            (EntryType.Html, "<html><body><p>Some <b>HTML</b> &amp; more</p></body></html>", "Web snippet"),
            (EntryType.Image, CreateImage(), "Screenshot (2)"),
            (EntryType.File, new[] { "/home/user/a.txt", "/home/user/folder b/c.png" }, "Two files"),
        };

        [Fact]
        public void ClipOfEachTypeSavedToAFolderIsReadBackEqual()
        {
            foreach (var (entryType, entryObject, title) in ClipsOfEachType())
            {
                // The file name is built from the title inside the test folder.
                string filePath = FileManager.CreateHumanReadableFileName(title, _folder, entryType);
                // The returned time must equal the time the read clip reports.
                DateTime written = FileManager.SaveClip(filePath, entryType, entryObject);

                // False limits reading to clip file types: a .js file comes back null with false
                // and is read with true.
                Clip clip = FileManager.GetClip(filePath, false);

                Assert.NotNull(clip);
                Assert.Equal(entryType, clip.EntryType);
                AssertSameContent(entryType, entryObject, clip.EntryObject);
                // A hash computed from the original object must equal the stored one.
                Assert.Equal(FileManager.GetUniqueHashCode(entryObject, entryType), clip.UniqueHash);
                Assert.Equal(written, clip.DateTime);

                // The title of a saved clip is its file's name, as the history shows it.
                var clipModel = new ClipModel(0, "data", clip.EntryType, clip.FilePath, clip.FileSize, clip.DateTime, clip.UniqueHash, clip.EntryObject, false, true, null);
                // A saved clip's title is the title as PrepareFileName shortens it to 50
                // characters.
                Assert.Equal(FileManager.PrepareFileName(title, 50), clipModel.GetTitle(false));
            }
        }

        [Fact]
        public void LatestClipIsStoredEncryptedAndItsFileNameDecodesToItsTitle()
        {
            // A file list is not kept as a latest-clip file (ClipboardHistoryManager.SaveLatestClip).
            foreach (var (entryType, entryObject, title) in ClipsOfEachType().Where(clip => clip.EntryType != EntryType.File))
            {
                // The title goes into the generated file name, and GetTitle gets it back from
                // there.
                string filePath = Path.Combine(_folder, FileManager.CreateEncryptedFileName(entryType, title));
                FileManager.SaveLatestClip(filePath, entryType, entryObject);

                // The title must not appear in the file's text.
                Assert.DoesNotContain(title, File.ReadAllText(filePath));
                AssertSameContent(entryType, entryObject, CryptographyManager.DecryptClipContent(filePath));

                var clipModel = new ClipModel(0, "data", entryType, filePath, 1, DateTime.Now, "hash", entryObject, false, false, null);
                Assert.Equal(title, clipModel.GetTitle(false));
                // With true, GetTitle appends a dot and the entry type's extension.
                Assert.Equal(title + "." + FileManager.GetFileExtensionByEntryType(entryType), clipModel.GetTitle(true));
            }

            // Without a title the generated name stands for none, and the clip shows its data.
            string untitledPath = Path.Combine(_folder, FileManager.CreateEncryptedFileName(EntryType.Text));
            // Without a title the name carries none.
            FileManager.SaveLatestClip(untitledPath, EntryType.Text, "text");
            var untitled = new ClipModel(0, "the data", EntryType.Text, untitledPath, 4, DateTime.Now, "hash", "text", false, false, null);
            // The title then falls back to the model's data, the second constructor argument.
            Assert.True(untitled.IsTitleEmpty);
            Assert.Equal("the data", untitled.GetTitle(true));
        }

        [Fact]
        public void EqualTextsGiveOneHashAndDifferentTextsTwo()
        {
            string text = "The same text";
            // The call without a provider must give the same hash as the explicit Md5 one.
            string hash = FileManager.GetUniqueHashCode(text, EntryType.Text, EntryCryptoProvider.Md5);

            // A separate string instance with the same characters gives the same hash, so it
            // depends on content alone.
            Assert.Equal(hash, FileManager.GetUniqueHashCode(new string(text.ToCharArray()), EntryType.Text));
            // A trailing period alone changes the hash.
            Assert.NotEqual(hash, FileManager.GetUniqueHashCode("The same text.", EntryType.Text, EntryCryptoProvider.Md5));
        }

        [Fact]
        public void LockedFolderOpensOnlyWithItsPassword()
        {
            // A clip at the top and one in a subfolder, so the container must keep nesting.
            string folderPath = Path.Combine(_folder, "Passwords");
            Directory.CreateDirectory(Path.Combine(folderPath, "Bank"));
            FileManager.SaveClip(Path.Combine(folderPath, "Mail.txt"), EntryType.Text, "mail password");
            FileManager.SaveClip(Path.Combine(folderPath, "Bank", "Card.txt"), EntryType.Text, "1234");

            // Locking removes the plain folder and returns a path ending in ".lock".
            Assert.True(FileManager.LockFolder(folderPath, "right password", out string protectedFolderPath));
            Assert.False(Directory.Exists(folderPath));
            Assert.EndsWith(".lock", protectedFolderPath);

            // A wrong password fails both the check and the opening.
            Assert.False(FileManager.CheckProtectedFolderPassword(protectedFolderPath, "wrong password"));
            Assert.False(FileManager.InitProtectedFolderClip(new FolderClip(protectedFolderPath, ClipFolderType.UnlockedZipClipFolder, "wrong password")));
            Assert.True(FileManager.CheckProtectedFolderPassword(protectedFolderPath, "right password"));

            var folderClip = new FolderClip(protectedFolderPath, ClipFolderType.UnlockedZipClipFolder, "right password");
            // Opening fills the top clips and subfolders; a subfolder is typed ZipChildClipFolder.
            Assert.True(FileManager.InitProtectedFolderClip(folderClip));
            Assert.Equal("mail password", folderClip.Clips.Single().EntryObject);
            FolderClip bank = folderClip.Folders.Single();
            Assert.Equal(ClipFolderType.ZipChildClipFolder, bank.ClipFolderType);
            Assert.Equal("1234", bank.Clips.Single().EntryObject);

            // An edited clip is written back into the container; taking the protection off gives
            // the plain folder back.
            FileManager.UpdateProtectedClip(protectedFolderPath, "right password", bank.Clips.Single().FilePath, EntryType.Text, "5678");
            // Removing protection returns the original folder path and deletes the .lock file.
            string unlockedFolderPath = FileManager.DeleteFolderProtection(protectedFolderPath, "right password");
            Assert.Equal(folderPath, unlockedFolderPath);
            Assert.False(File.Exists(protectedFolderPath));
            Assert.Equal("5678", FileManager.GetClip(Path.Combine(folderPath, "Bank", "Card.txt"), false).EntryObject);
        }

        [Fact]
        public void FolderIsNotLockedWithoutAPasswordNorWhenMissing()
        {
            string folderPath = Path.Combine(_folder, "Notes");
            Directory.CreateDirectory(folderPath);

            // A whitespace password gives false, a null path and leaves the folder in place.
            Assert.False(FileManager.LockFolder(folderPath, " ", out string protectedFolderPath));
            Assert.Null(protectedFolderPath);
            Assert.True(Directory.Exists(folderPath));
            // A missing folder gives null rather than false.
            Assert.Null(FileManager.LockFolder(Path.Combine(_folder, "Missing"), "password", out _));
            // A missing .lock file also gives null.
            Assert.Null(FileManager.CheckProtectedFolderPassword(Path.Combine(_folder, "Missing.lock"), "password"));
        }

        [Fact]
        public void IgnoredApplicationsSurviveSerializeAndDeserialize()
        {
            string filePath = Path.Combine(_folder, "Settings", "IgnoredApps.dat");
            // One entry built from a string joining two values with '|', one from its properties.
            IList<IgnoredApplication> ignoredApps = new ObservableCollection<IgnoredApplication>
            {
                IgnoredApplication.CreateIgnoredApplication("Notepad|C:\\Windows\\notepad.exe"),
                new IgnoredApplication { Title = "KeePass", Path = "/usr/bin/keepass2" }
            };

            // The Settings subfolder is not created by the test before Serialize.
            FileManager.Serialize(filePath, ignoredApps);
            var readBack = FileManager.Deserialize(filePath) as IList<IgnoredApplication>;

            Assert.NotNull(readBack);
            // Compared by their text forms.
            Assert.Equal(ignoredApps.Select(app => app.ToString()), readBack.Select(app => app.ToString()));
        }

        [Fact]
        public void MissingOrEmptySerializedFileGivesNothing()
        {
            string filePath = Path.Combine(_folder, "FrequentClips.dat");
            // A missing file gives null.
            Assert.Null(FileManager.Deserialize(filePath));

            // FrequentClipsManager writes an empty file when it has no counts.
            FileManager.WriteAllText(filePath, string.Empty, EntryType.File);
            // An empty file also gives null.
            Assert.Null(FileManager.Deserialize(filePath));
        }

        [Fact]
        public void TextEditorFileIsReadOnlyWhenAllExtensionsAreAsked()
        {
            string filePath = Path.Combine(_folder, "script.js");
            // Written directly, not through SaveClip.
            File.WriteAllText(filePath, "alert(1);");

            Assert.Null(FileManager.GetClip(filePath, false));
            Assert.Equal("alert(1);", FileManager.GetClip(filePath, true).EntryObject);
            Assert.Null(FileManager.GetClip(Path.Combine(_folder, "missing.txt"), true));
        }

        [Fact]
        public void TakenFileNameGetsANumber()
        {
            // Expected: the line break becomes a space and ':' and '?' are dropped, giving "Line
            // one line two.txt".
            string first = FileManager.CreateHumanReadableFileName("Line one\r\nline: two?", _folder, EntryType.Text);
            FileManager.SaveClip(first, EntryType.Text, "x");
            // The first file now exists, so " (2)" is added before the extension.
            string second = FileManager.CreateHumanReadableFileName("Line one\r\nline: two?", _folder, EntryType.Text);

            Assert.Equal(Path.Combine(_folder, "Line one line two.txt"), first);
            Assert.Equal(Path.Combine(_folder, "Line one line two (2).txt"), second);
        }

        /// <summary>
        /// The key is the folder's current clip count; the title also serves as data, hash and
        /// content, and the file is the title plus ".txt".
        /// </summary>
        private static ClipModel SavedClip(FolderClipModel folder, string title, DateTime dateTime, long size) =>
            new ClipModel(folder.Clips.Count, title, EntryType.Text, Path.Combine(folder.FolderPath, title + ".txt"), size, dateTime, title, title, false, true, folder);

        [Fact]
        public void FolderKeepsItsSortOrderWhenClipsAreAdded()
        {
            // Gives the folder a history to belong to, like a saved root folder.
            var history = new ClipboardHistoryModel(Path.Combine(_folder, "Latest"), Path.Combine(_folder, "Pinned"));
            var folder = new FolderClipModel(ClipFolderType.SavedClipFolder, Path.Combine(_folder, "Saved"), null);
            history.SavedRootFolders.Add(folder);
            DateTime now = DateTime.Now;

            // As ClipboardHistoryManager.AddClipModel does: add, then sort by the folder's order.
            foreach (var clip in new[] { SavedClip(folder, "b", now.AddMinutes(-1), 30), SavedClip(folder, "C", now.AddMinutes(-3), 10), SavedClip(folder, "a", now, 20) })
            {
                folder.Clips.Add(clip);
                // Dates are now, −1 and −3 minutes, and the expected order after each add is a, b,
                // C.
                folder.SortClips();
            }

            Assert.Equal(new[] { "a", "b", "C" }, folder.Clips.Select(clip => clip.GetTitle(false)));

            // A column clicked twice sorts one way, then the other; the order stays for new clips.
            folder.SortClips(ClipModel.Field.DateTime);
            folder.SortClips(ClipModel.Field.DateTime);
            folder.Clips.Add(SavedClip(folder, "d", now.AddMinutes(-2), 40));
            // A plain SortClips reuses the stored order, so "d" at −2 minutes falls between b and
            // C.
            folder.SortClips();

            Assert.Equal(new[] { "a", "b", "d", "C" }, folder.Clips.Select(clip => clip.GetTitle(false)));
            // Keys are expected to be renumbered to positions after sorting.
            Assert.Equal(new[] { 0, 1, 2, 3 }, folder.Clips.Select(clip => clip.Key));
            Assert.Equal(SortOrder.Descending, folder.CurrentClipSortOrder.SortOrder);
        }

        [Fact]
        public void SortedSearchResultsKeepTheKeysOfTheirFolders()
        {
            var history = new ClipboardHistoryModel(Path.Combine(_folder, "Latest"), Path.Combine(_folder, "Pinned"));
            var folder = new FolderClipModel(ClipFolderType.SavedClipFolder, Path.Combine(_folder, "Saved"), null);
            DateTime now = DateTime.Now;
            folder.Clips.AddRange(new[] { SavedClip(folder, "x", now, 1), SavedClip(folder, "y", now, 2), SavedClip(folder, "z", now, 3) });
            // Expected to set the keys to positions 0, 1, 2.
            folder.RestoreKeys();

            // The search folder holds the same clip objects as the folder.
            history.FoudClipsFolder.Clips.AddRange(folder.Clips.Where(clip => clip.GetTitle(false) != "x"));
            // Sizes 3 and 2 give z, y.
            history.FoudClipsFolder.SortClips(ClipModel.Field.FileSize, SortOrder.Descending);

            Assert.Equal(new[] { "z", "y" }, history.FoudClipsFolder.Clips.Select(clip => clip.GetTitle(false)));
            // Sorting search results leaves the keys of the clips in their own folder untouched.
            Assert.Equal(new[] { 0, 1, 2 }, folder.Clips.Select(clip => clip.Key));
        }

        [Fact]
        public void FolderIsFoundByItsPathWithOrWithoutTheLongPathPrefix()
        {
            var history = new ClipboardHistoryModel(Path.Combine(_folder, "Latest"), Path.Combine(_folder, "Pinned"));
            string savedFolderPath = Path.Combine(_folder, "Saved");
            // The long-path prefix is expected to be stripped from FolderPath.
            var folder = new FolderClipModel(ClipFolderType.SharedClipFolder, @"\\?\" + savedFolderPath, null);

            Assert.True(history.LatestRootFolder.IsLatestClipFolder);
            Assert.True(history.FavoriteRootFolder.IsFavoriteClipFolder);
            Assert.Equal(savedFolderPath, folder.FolderPath);
            // The comparison ignores case.
            Assert.True(folder.FolderPathEquals(savedFolderPath.ToUpperInvariant()));

            // As ClipboardHistoryManager.GetFolderClipModelByPath walks down from a root folder.
            Assert.True(Path.Combine(savedFolderPath, "Sub").AddBackslashAtTheEnd().ContainsFolderPath(folder.FolderPath));
            Assert.False((savedFolderPath + "Other").AddBackslashAtTheEnd().ContainsFolderPath(folder.FolderPath));
        }
    }
}
