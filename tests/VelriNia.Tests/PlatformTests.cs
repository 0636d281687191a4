/*
 * Tests the clipboard, global hotkeys, folder watching, shortcut files and the Explorer command
 * against the running display, with xclip and xdotool acting as other applications. A clipboard or
 * hotkey test opens a TestWindow on its own STA thread and registers it through WinApiManager. It
 * then makes an outside program act and waits in NextMessage for the matching message.
 * CopyFileWithXclip waits on the clipboard sequence number instead, so no read can see the clip
 * from before the write, and the reading tests then check the EntryType, EntryObject and EntryData
 * of ClipboardManager.CreateClipboardDataModel. Each test instance makes its own temporary folder
 * in the constructor and deletes it in Dispose.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>The clipboard, the hotkeys and the focus are the display's, shared by every test:
    /// the tests that use them run alone.</summary>
    [CollectionDefinition("Platform", DisableParallelization = true)]
    public class PlatformCollection
    {
    }

    /// <summary>
    /// The platform layer as the program uses it: clipboard changes reaching a listening window,
    /// global hotkeys, the clipboard read into clip models, and the Explorer context-menu command
    /// reaching the Manager. Under Xvfb the Windows host stand-in does the Windows part, and
    /// other applications are played by xclip and xdotool.
    /// </summary>
    [Collection("Platform")]
    public class PlatformTests : IDisposable
    {
        /// <summary>
        /// The message a registered hotkey posts to its window; WndProc records it and NextMessage
        /// waits for it.
        /// </summary>
        private const int WmHotKey = 0x0312;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own GUID-named folder
        /// and no test sees another's files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "velrinia-platform-" + Guid.NewGuid().ToString("N"));

        public PlatformTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The folder is deleted recursively; an IOException is swallowed so that cleanup alone
            // cannot fail a test.
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>A window on its own UI thread that records the messages it receives.</summary>
        private sealed class TestWindow : Form
        {
            /// <summary>
            /// Filled on the window's UI thread and read from the test thread; BlockingCollection
            /// makes that hand-over thread-safe and lets NextMessage wait with a timeout.
            /// </summary>
            public readonly BlockingCollection<Message> Messages = new BlockingCollection<Message>();

            protected override void WndProc(ref Message m)
            {
                // Only clipboard-update and hotkey messages are recorded, so ordinary window
                // traffic cannot upset the DoesNotContain checks; every message still reaches the
                // base handler.
                if (m.Msg == WinApiManager.WmClipboardUpdate || m.Msg == WmHotKey) Messages.Add(m);
                base.WndProc(ref m);
            }

            /// <summary>
            /// A window only receives messages on a thread that runs a message loop, so Open starts
            /// one running Application.Run. It blocks until Shown fires, which means the handle
            /// exists before the caller registers it. The test fails if the window has not shown
            /// within 10 seconds.
            /// </summary>
            public static TestWindow Open()
            {
                // Assigned on the new thread; waiting on shown below makes sure it is set before
                // Open returns it.
                TestWindow window = null;
                var shown = new ManualResetEventSlim(false);
                var thread = new Thread(() =>
                {
                    window = new TestWindow { Text = "VelriNia platform test", ShowInTaskbar = false };
                    window.Shown += (s, e) => shown.Set();
                    Application.Run(window);
                });
                // WinForms windows and the OLE clipboard need a single-threaded apartment;
                // IsBackground keeps a window that was never closed from holding the test process
                // open.
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                Assert.True(shown.Wait(10000), "the test window did not open");
                return window;
            }

            /// <summary>
            /// Invoke runs the function on the window's UI thread and blocks until it returns, so
            /// listener registration happens on the thread that owns the handle.
            /// </summary>
            public T Call<T>(Func<T> function) => (T)Invoke(function);

            /// <summary>
            /// BeginInvoke posts Close to the UI thread without waiting; closing the only form ends
            /// Application.Run and with it the thread.
            /// </summary>
            public void CloseWindow() => BeginInvoke(new Action(Close));

            /// <summary>
            /// Takes recorded messages in arrival order and drops those of other kinds until the
            /// wanted one appears. Each wait is given the time left to a 10 second deadline,
            /// clamped at zero: after 3.2 seconds the next wait is 6800 ms, and after the deadline
            /// TryTake only takes what is already queued. Throws TimeoutException when nothing
            /// matching comes.
            /// </summary>
            public Message NextMessage(int message)
            {
                var deadline = DateTime.UtcNow.AddSeconds(10);
                while (Messages.TryTake(out var m, Math.Max(0, (int)(deadline - DateTime.UtcNow).TotalMilliseconds)))
                {
                    if (m.Msg == message) return m;
                }
                throw new TimeoutException("message 0x" + message.ToString("x") + " did not arrive");
            }
        }

        /// <summary>Runs a shell command (xclip, xdotool) and waits for it.</summary>
        private static void Shell(string command)
        {
            // The command runs through sh -c with its double quotes escaped, so callers can
            // single-quote paths. The test fails unless the command exits within 10 seconds with
            // code 0.
            using (var process = Process.Start(new ProcessStartInfo("sh", "-c \"" + command.Replace("\"", "\\\"") + "\"") { UseShellExecute = false }))
            {
                Assert.True(process.WaitForExit(10000), command);
                Assert.Equal(0, process.ExitCode);
            }
        }

        /// <summary>Another application puts the file's content on the clipboard as the target;
        /// returns when the clipboard has changed (as the program learns of it).</summary>
        private void CopyWithXclip(string target, string content)
        {
            // The content goes through a file because xclip reads the data to offer from the file
            // named with -i.
            var file = Path.Combine(_folder, Guid.NewGuid().ToString("N"));
            File.WriteAllText(file, content);
            CopyFileWithXclip(target, file);
        }

        private static void CopyFileWithXclip(string target, string file)
        {
            // Read before xclip starts, so the loop below can see the change that xclip causes.
            var sequenceNumber = WinApiManager.GetLastClipboardSequenceNumber();
            Shell($"xclip -selection clipboard -t '{target}' -i '{file}'");

            var deadline = DateTime.UtcNow.AddSeconds(10);
            // Polls every 20 ms for up to 10 seconds until the sequence number moves, so the new
            // content is on the clipboard before the caller reads it.
            while (WinApiManager.GetLastClipboardSequenceNumber() == sequenceNumber)
            {
                Assert.True(DateTime.UtcNow < deadline, "the clipboard did not change");
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ListeningWindowReceivesClipboardUpdateWhenAnotherApplicationCopies()
        {
            var window = TestWindow.Open();
            try
            {
                Assert.True(window.Call(() => WinApiManager.AddClipboardListener(window.Handle)));
                // Taken before the copy, so the inequality below proves that this copy changed the
                // clipboard.
                var sequenceNumber = WinApiManager.GetLastClipboardSequenceNumber();

                CopyWithXclip("UTF8_STRING", "copied by another application");

                window.NextMessage(WinApiManager.WmClipboardUpdate);
                var newSequenceNumber = WinApiManager.GetLastClipboardSequenceNumber();
                Assert.NotEqual(sequenceNumber, newSequenceNumber);

                // The program takes each change once.
                Assert.True(ClipboardManager.UpdateClipboardSequenceNumber(newSequenceNumber));
                Assert.False(ClipboardManager.UpdateClipboardSequenceNumber(newSequenceNumber));

                Assert.True(window.Call(() => WinApiManager.RemoveClipboardListener(window.Handle)));
                CopyWithXclip("UTF8_STRING", "copied after the window stopped listening");
                // NextMessage already removed the earlier update from Messages, so after this
                // half-second grace any update still recorded would come from the copy made after
                // unregistering.
                Thread.Sleep(500);
                Assert.DoesNotContain(window.Messages, m => m.Msg == WinApiManager.WmClipboardUpdate);
            }
            finally
            {
                // Closing in finally ends the UI thread even when an assertion has failed.
                window.CloseWindow();
            }
        }

        [Fact]
        public void HotkeyPressedWithXdotoolReachesTheWindow()
        {
            var window = TestWindow.Open();
            try
            {
                // The same modifier flags must come back in the low word of LParam, and the id 7
                // registered below must come back in WParam.
                var modifiers = (uint)(ModifierKeys.Control | ModifierKeys.Alt);
                Assert.True(WinApiManager.RegisterHotKeys(window.Handle, 7, modifiers, (uint)Keys.K));

                // xdotool sends ctrl+alt+k to the display as a user's key press would.
                Shell("xdotool key ctrl+alt+k");

                var message = window.NextMessage(WmHotKey);
                Assert.Equal(7, message.WParam.ToInt32());
                // As ManagerWindow.WndProc reads it: the key in the high word, the modifiers in the low word.
                Assert.Equal(Keys.K, (Keys)(((int)message.LParam >> 16) & 0xffff));
                Assert.Equal(ModifierKeys.Control | ModifierKeys.Alt, (ModifierKeys)((int)message.LParam & 0xffff));

                Assert.True(WinApiManager.UnregisterHotKeys(window.Handle, 7));
                Shell("xdotool key ctrl+alt+k");
                // The earlier hotkey message was taken by NextMessage, so any hotkey message found
                // after this pause comes from the press made after unregistering.
                Thread.Sleep(500);
                Assert.DoesNotContain(window.Messages, m => m.Msg == WmHotKey);
            }
            finally
            {
                window.CloseWindow();
            }
        }

        [Fact]
        public void HotkeyCombinationIsRefusedWhileRegistered()
        {
            var window = TestWindow.Open();
            try
            {
                var modifiers = (uint)(ModifierKeys.Control | ModifierKeys.Shift);
                Assert.True(WinApiManager.RegisterHotKeys(window.Handle, 1, modifiers, (uint)Keys.F9));
                // The same modifiers and key under a second id on the same window are refused
                // while id 1 holds them.
                Assert.False(WinApiManager.RegisterHotKeys(window.Handle, 2, modifiers, (uint)Keys.F9));
                Assert.Equal(1409, WinApiManager.GetLastWin32Error()); // ERROR_HOTKEY_ALREADY_REGISTERED

                Assert.True(WinApiManager.UnregisterHotKeys(window.Handle, 1));
                // Unregistering an id a second time fails, because the first call already released
                // it.
                Assert.False(WinApiManager.UnregisterHotKeys(window.Handle, 1));
                Assert.Equal(1419, WinApiManager.GetLastWin32Error()); // ERROR_HOTKEY_NOT_REGISTERED
            }
            finally
            {
                window.CloseWindow();
            }
        }

        [Fact]
        public void OwnScreenshotIsRecognisedAndReadAsImageWithItsTitle()
        {
            // The bitmap is disposed straight away, so the size checked below has to come from
            // what the clipboard holds and not from this object.
            using (var screenshot = new Bitmap(40, 30))
            {
                ClipboardManager.SetVelriNiaScreenshot(screenshot, "Region 40x30");
            }

            Assert.True(ClipboardManager.IsVelriNiaScreenshot);
            var model = ClipboardManager.CreateClipboardDataModel();
            Assert.Equal(EntryType.Image, model.EntryType);
            Assert.Equal("Region 40x30", model.EntryData);
            Assert.Equal(new Size(40, 30), ((Image)model.EntryObject).Size);
            // The program's own screenshot carries the given title as EntryData and names the
            // current process as its source.
            Assert.Equal(Process.GetCurrentProcess().ProcessName, model.SourceApplicationName);

            // Any later write is no longer the program's screenshot.
            ClipboardManager.SetText("plain text");
            Assert.False(ClipboardManager.IsVelriNiaScreenshot);
            model = ClipboardManager.CreateClipboardDataModel();
            Assert.Equal(EntryType.Text, model.EntryType);
            Assert.Equal("plain text", model.EntryObject);
        }

        [Fact]
        public void AnotherApplicationPastesWhatTheProgramCopied()
        {
            ClipboardManager.SetText("copied by the program");

            // Reads the clipboard as another application would; standard output is read to the end
            // before waiting, so a full pipe cannot block xclip.
            using (var xclip = Process.Start(new ProcessStartInfo("xclip", "-o -selection clipboard -t UTF8_STRING") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var pasted = xclip.StandardOutput.ReadToEnd();
                Assert.True(xclip.WaitForExit(10000));
                Assert.Equal("copied by the program", pasted);
            }
        }

        [Fact]
        public void OwnHtmlIsReadAsHtmlWithItsText()
        {
            ClipboardManager.SetHtmlIntoClipboard("<p>Hello <b>world</b></p>");

            var model = ClipboardManager.CreateClipboardDataModel();
            Assert.Equal(EntryType.Html, model.EntryType);
            // Contains allows the stored HTML to carry more around the copied fragment; EntryData
            // is the text with its tags stripped, so "<p>Hello <b>world</b></p>" gives "Hello
            // world".
            Assert.Contains("<p>Hello <b>world</b></p>", (string)model.EntryObject);
            Assert.Equal("Hello world", model.EntryData);
        }

        [Theory]
        [InlineData("UTF8_STRING", "just text", EntryType.Text)]
        [InlineData("text/html", "<i>styled</i> text", EntryType.Html)]
        [InlineData("text/rtf", @"{\rtf1\ansi rich {\b text}}", EntryType.Rtf)]
        public void AnotherApplicationsTextIsReadAsItsEntryType(string target, string content, EntryType entryType)
        {
            // Each row offers its content under one target type: the program must choose the entry
            // type from that target, keep the content in EntryObject and derive some non-blank
            // EntryData.
            CopyWithXclip(target, content);

            var model = ClipboardManager.CreateClipboardDataModel();
            Assert.Equal(entryType, model.EntryType);
            Assert.Contains(content, (string)model.EntryObject);
            Assert.False(string.IsNullOrWhiteSpace(model.EntryData));
        }

        [Fact]
        public void AnotherApplicationsImageIsReadAsImage()
        {
            // A real PNG file is offered as image/png; unlike the program's own screenshot, an
            // image from another application has no title, so EntryData stays null.
            var file = Path.Combine(_folder, "copied.png");
            using (var bitmap = new Bitmap(17, 9))
            {
                bitmap.Save(file, ImageFormat.Png);
            }
            CopyFileWithXclip("image/png", file);

            var model = ClipboardManager.CreateClipboardDataModel();
            Assert.Equal(EntryType.Image, model.EntryType);
            Assert.Equal(new Size(17, 9), ((Image)model.EntryObject).Size);
            Assert.Null(model.EntryData);
        }

        [Fact]
        public void AnotherApplicationsFileListIsReadAsFiles()
        {
            var first = Path.Combine(_folder, "first file.txt");
            var second = Path.Combine(_folder, "second.png");
            File.WriteAllText(first, "1");
            File.WriteAllText(second, "2");
            // The space in "first file.txt" is escaped as %20 in the URI and the lines end with
            // CRLF; the model must turn them back into plain paths in the copied order.
            CopyWithXclip("text/uri-list", new Uri(first).AbsoluteUri + "\r\n" + new Uri(second).AbsoluteUri + "\r\n");

            var model = ClipboardManager.CreateClipboardDataModel();
            Assert.Equal(EntryType.File, model.EntryType);
            Assert.Equal(new[] { first, second }, (string[])model.EntryObject);
        }

        [Fact]
        public void WatchedFolderReportsAChangeUnlessWatchingIsPaused()
        {
            var id = Guid.NewGuid();
            var changes = new BlockingCollection<string>();
            // Monitor is a static event, so only events whose sender is this test's watcher id are
            // kept.
            FileSystemEventHandler handler = (sender, e) => { if ((Guid)sender == id) changes.Add(e.Name); };
            FileSystemManager.Monitor += handler;
            try
            {
                FileSystemManager.AddFileSystemMonitor(id, _folder);
                Assert.True(FileSystemManager.IsFileSystemMonitorEnabled(id));

                // While watching is stopped a new file must raise nothing; the half-second pause
                // gives a wrong event time to arrive before the check.
                FileSystemManager.StopWatching();
                File.WriteAllText(Path.Combine(_folder, "while paused.txt"), "1");
                Thread.Sleep(500);
                Assert.Empty(changes);

                FileSystemManager.StartWatching();
                File.WriteAllText(Path.Combine(_folder, "clip.txt"), "2");
                // Waits up to 10 seconds for the event; e.Name is the name relative to the watched
                // folder.
                Assert.True(changes.TryTake(out var name, 10000));
                Assert.Equal("clip.txt", name);

                FileSystemManager.RemoveFileSystemMonitor(id);
                // A removed watcher is reported as null rather than false.
                Assert.Null(FileSystemManager.IsFileSystemMonitorEnabled(id));
            }
            finally
            {
                FileSystemManager.Monitor -= handler;
                // Runs even after the removal inside try, so RemoveFileSystemMonitor is called
                // here for an id already removed.
                FileSystemManager.RemoveFileSystemMonitor(id);
            }
        }

        [Fact]
        public void PinnedClipShortcutPointsAtTheClipFile()
        {
            var clipFile = Path.Combine(_folder, "clip.txt");
            File.WriteAllText(clipFile, "pinned");
            var pinnedFolder = Path.Combine(_folder, "Pinned clips");
            Directory.CreateDirectory(pinnedFolder);

            // The shortcut takes the given name plus .lnk inside the pinned folder, as the path
            // checked below shows.
            ShortcutManager.CreateShortcutFile(pinnedFolder, clipFile, "My clip", "Created by VelriNia");

            var shortcutFile = Path.Combine(pinnedFolder, "My clip.lnk");
            // The link is read back through the Windows Script Host shell object to check its
            // target and description.
            var shortcut = (IWshRuntimeLibrary.IWshShortcut)new IWshRuntimeLibrary.WshShell().CreateShortcut(shortcutFile);
            Assert.Equal(clipFile, shortcut.TargetPath);
            Assert.Equal("Created by VelriNia", shortcut.Description);
            // The Shell Link header Windows reads: its size and the link class id.
            var bytes = File.ReadAllBytes(shortcutFile);
            Assert.Equal(0x4C, BitConverter.ToInt32(bytes, 0));
            Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(bytes.Skip(4).Take(16).ToArray()));
        }

        /// <summary>
        /// Runs the shell-extension example (it plays Explorer) from a copy of its folder, where
        /// a script stands in the Manager's place (VelriNia.Manager.exe) so that the started
        /// command line can be seen. Returns what the example printed.
        /// </summary>
        private string RunShellExtensionExample(params string[] files)
        {
            // The original folder of the tests (the runner may run a copy of them).
            var testFolder = Path.GetDirectoryName(new Uri(typeof(PlatformTests).Assembly.CodeBase).LocalPath);
            // The name of the folder above the test folder is taken as the build configuration: a
            // test folder ending in bin/Debug/net48 gives Debug.
            var configuration = Path.GetFileName(Path.GetDirectoryName(testFolder));
            // Five levels up from tests/VelriNia.Tests/bin/Debug/net48 reach the folder that holds
            // both the tests and 005_VelriNiaShellContextMenu.
            var root = Path.GetFullPath(Path.Combine(testFolder, "..", "..", "..", "..", ".."));
            var exampleFolder = Path.Combine(root, "005_VelriNiaShellContextMenu", "example", "bin", configuration, "net48");

            // The example is copied into a folder of the test's own, so the Manager executable can
            // be replaced without touching the build output.
            var installation = Path.Combine(_folder, "installation");
            Directory.CreateDirectory(installation);
            foreach (var file in Directory.GetFiles(exampleFolder))
                File.Copy(file, Path.Combine(installation, Path.GetFileName(file)), true);

            var manager = Path.Combine(installation, "VelriNia.Manager.exe");
            // The script throws away its standard streams and sleeps three seconds, so the started
            // process stays alive for a while but writes nothing into the example's output; chmod
            // makes it executable.
            File.WriteAllText(manager, "#!/bin/sh\nexec >/dev/null 2>&1 </dev/null\nsleep 3\n");
            Shell($"chmod +x '{manager}'");

            // Every argument is wrapped in double quotes, so paths with spaces such as "notes
            // file.txt" reach mono as one argument each.
            var arguments = string.Join(" ", new[] { Path.Combine(installation, "ShellContextMenuExample.exe") }.Concat(files).Select(a => "\"" + a + "\""));
            using (var example = Process.Start(new ProcessStartInfo("mono", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // The output is read to the end before waiting, so the example cannot block on a
                // full pipe; it gets up to 30 seconds to exit.
                var output = example.StandardOutput.ReadToEnd();
                Assert.True(example.WaitForExit(30000));
                return output;
            }
        }

        [Fact]
        public void ShellExtensionExampleHandsTheExplorerCommandToTheManager()
        {
            var text = Path.Combine(_folder, "notes file.txt");
            var image = Path.Combine(_folder, "picture.png");
            var program = Path.Combine(_folder, "tool.exe");
            // Only the text and image files are supported; tool.exe is there to show that
            // unsupported files are left out of the command.
            foreach (var file in new[] { text, image, program }) File.WriteAllText(file, "content");

            var output = RunShellExtensionExample(text, image, program);

            Assert.Contains("0: Open in &VelriNia", output);
            Assert.Contains("1: Apply &action with VelriNia", output);

            // The Manager receives the command flag and the supported files, one argument each, as
            // Program.ProcessCommandArgs and CheckArgumentsForShellContextMenuCommands read them.
            var received = output.Substring(output.IndexOf("The Manager received:", StringComparison.Ordinal))
                .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(line => line.Trim()).ToArray();
            // After the marker, the first line is the started program's path and the rest are its
            // arguments: the flag, then the text and image files, with the .exe dropped.
            Assert.Equal(new[] { "-openinvelrinia", text, image }, received.Skip(1).ToArray());
            Assert.EndsWith("VelriNia.Manager.exe", received[0]);
        }

        [Fact]
        public void ShellExtensionOffersNoCommandForUnsupportedFiles()
        {
            var program = Path.Combine(_folder, "tool.exe");
            File.WriteAllText(program, "content");

            // With only an unsupported file selected, neither command is offered and nothing is
            // started.
            var output = RunShellExtensionExample(program);

            Assert.DoesNotContain("Open in &VelriNia", output);
            Assert.Contains("The extension started no program", output);
        }
    }
}
