/*
 * Opens the Configuration window and the copy-menu action editor as modal dialogs on a separate
 * STA thread. Once a window is shown, the test finds controls by name and clicks them, then checks
 * both the dialog result and the stored settings. Any exception on the UI thread is carried back
 * and raised on the test thread, and a timer plus a Join timeout keep a stuck window from hanging
 * the run. Reload from the base class re-reads the settings from the store, which shows whether
 * Save or Cancel reached it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using VelriNia.Common.Managers;
using VelriNia.Manager.Core;
using VelriNia.Manager;
using VelriNia.Manager.Forms;
using VelriNia.Manager.Managers;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// The Configuration window and its copy-menu action editor, opened as the program opens them
    /// and driven through their controls.
    /// Settings are kept under a registry key of the test's own under HKEY_CURRENT_USER (see
    /// SettingsTests), and the folders the settings name point into a temp folder.
    /// </summary>
    public class ConfigurationTests : SettingsStoreTestBase
    {
        /// <summary>
        /// The base class receives this test class's own registry key name.
        /// </summary>
        public ConfigurationTests() : base("VelriNiaConfigurationTests")
        {
        }

        /// <summary>
        /// Opens the dialog on its own UI thread, runs the action once it is shown, and returns
        /// how it was closed. A watchdog closes it if the action leaves it open.
        /// </summary>
        private static DialogResult RunWindow(Action<ConfigurationWindow> whenShown)
        {
            // These are written on the UI thread and read here only after Join returns.
            DialogResult result = DialogResult.None;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // Gives the new thread a Windows Forms synchronization context, so posted work
                    // runs on its message loop.
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    // As at the program's start, the UI thread runs in the saved language.
                    ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);
                    using (var window = new ConfigurationWindow(-1, 3, IntPtr.Zero))
                    {
                        // Started from Shown, so the 20-second count begins once the window is up;
                        // the outer Join waits up to 60 seconds.
                        var watchdog = new System.Windows.Forms.Timer { Interval = 20000 };
                        watchdog.Tick += (s, e) => window.Close();
                        window.Shown += (s, e) =>
                        {
                            watchdog.Start();
                            try
                            {
                                whenShown(window);
                            }
                            catch (Exception ex)
                            {
                                // The exception is kept and the window closed, so ShowDialog
                                // returns and the thread can end.
                                failure = ex;
                                window.Close();
                            }
                        };
                        // Blocks in a modal message loop until the window closes; a button press
                        // returns that button's DialogResult.
                        result = window.ShowDialog();
                        watchdog.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // Keeps the first failure, so an error from the Shown handler is not replaced
                    // by a later one.
                    failure = failure ?? ex;
                }
            });
            // Windows Forms dialogs need a single-threaded apartment, which must be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "The Configuration window did not close.");
            if (failure != null)
            {
                throw new Exception("The Configuration window failed: " + failure, failure);
            }

            return result;
        }

        /// <summary>
        /// Searches all nested controls; Single throws when the name matches none or more than one.
        /// </summary>
        private static T Find<T>(Form window, string name) where T : Control => (T)window.Controls.Find(name, true).Single();

        [Theory]
        [InlineData(VersionsManager.Version.Free, 10)]
        [InlineData(VersionsManager.Version.VelriNiaPro, 1000)]
        public void LatestClipsLimitFollowsTheEdition(VersionsManager.Version edition, int expectedMaximum)
        {
            // The edition is set before the window opens. The free edition expects a maximum of 10
            // and a disabled emoji option; the Pro edition expects 1000 and an enabled one.
            VersionsManager.InitializeVersion(edition, false);
            decimal maximum = 0;
            bool emojisEnabled = true;

            var result = RunWindow(window =>
            {
                maximum = Find<NumericUpDown>(window, "numericUpDownMaxNumberLatestClips").Maximum;
                emojisEnabled = Find<CheckBox>(window, "checkBoxShowEmojisInPasteMenu").Enabled;
                Find<Button>(window, "btnCancel").PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(expectedMaximum, maximum);
            Assert.Equal(edition != VersionsManager.Version.Free, emojisEnabled);
        }

        [Fact]
        public void HotkeyTypedIntoItsBoxIsSaved()
        {
            string shown = null;
            var result = RunWindow(window =>
            {
                var textBox = Find<TextBox>(window, "textBoxOpenGlobalContextMenuKeys");
                // OnKeyUp is protected, so it is called by reflection to act as a key release with
                // Ctrl, Alt and J held.
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(textBox, new object[] { new KeyEventArgs(Keys.Control | Keys.Alt | Keys.J) });
                shown = textBox.Text;
                Find<Button>(window, "btnSave").PerformClick();
            });

            // Save closes the window with DialogResult.Yes; the box shows the keys with spaces
            // around the plus, while the stored form read back after Reload has none.
            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal("Ctrl + Alt + J", shown);
            Reload();
            Assert.Equal("Ctrl+Alt+J", Settings.Instance.GlobalContextMenuKeys.GetHotKeysAsString(true));
            Assert.True(Settings.Instance.GlobalContextMenuKeys.Enabled);
        }

        [Fact]
        public void CancelUndoesAnEditedHotkey()
        {
            var before = Settings.Instance.GlobalContextMenuKeys.GetHotKeysAsString(true);

            var result = RunWindow(window =>
            {
                var textBox = Find<TextBox>(window, "textBoxOpenGlobalContextMenuKeys");
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(textBox, new object[] { new KeyEventArgs(Keys.Control | Keys.Alt | Keys.J) });
                Find<Button>(window, "btnCancel").PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, result);
            // Checked twice: the in-memory settings are unchanged after Cancel, and so is the
            // store after Reload.
            Assert.Equal(before, Settings.Instance.GlobalContextMenuKeys.GetHotKeysAsString(true));
            Reload();
            Assert.Equal(before, Settings.Instance.GlobalContextMenuKeys.GetHotKeysAsString(true));
        }

        [Fact]
        public void ResetHotkeysPutsTheDefaultsBackOnSave()
        {
            // Stores a non-default Ctrl+Shift+K, keeping the existing Id, so the reset has
            // something to undo.
            Settings.Instance.GlobalContextMenuKeys = new Manager.Models.GlobalHotKeysModel(VelriNia.Common.Types.ModifierKeys.Control, VelriNia.Common.Types.ModifierKeys.Shift, Keys.K, true) { Id = Settings.Instance.GlobalContextMenuKeys.Id };
            Settings.SaveSettings();
            string shown = null;

            var result = RunWindow(window =>
            {
                // The hotkeys tab is opened before its reset button is pressed.
                Find<Button>(window, "buttonTabHotkeys").PerformClick();
                Find<Button>(window, "btnResetHotkeysToDefaults").PerformClick();
                shown = Find<TextBox>(window, "textBoxOpenGlobalContextMenuKeys").Text;
                Find<Button>(window, "btnSave").PerformClick();
            });

            Assert.Equal(DialogResult.Yes, result);
            // The default shown after the reset is Ctrl + Alt + V, and the Save click that follows
            // writes it to the store.
            Assert.Equal("Ctrl + Alt + V", shown);
            Reload();
            Assert.Equal("Ctrl+Alt+V", Settings.Instance.GlobalContextMenuKeys.GetHotKeysAsString(true));
        }

        [Fact]
        public void EditedActionIsCompiledAndHandedBackOnSave()
        {
            var action = new CopyMenuAction();
            CopyMenuAction changed = null;
            string testResult = null;
            Exception failure = null;
            // Uses the same thread, watchdog and failure handling as RunWindow, written out here
            // because RunWindow accepts only a ConfigurationWindow and this editor has its own
            // event to watch.
            var thread = new Thread(() =>
            {
                try
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);
                    using (var window = new CopyMenuActionEditorWindow(action, "en"))
                    {
                        // Records what the editor hands back when the action is saved.
                        window.CopyMenuActionChanged += a => changed = a;
                        var watchdog = new System.Windows.Forms.Timer { Interval = 20000 };
                        watchdog.Tick += (s, e) => window.Close();
                        window.Shown += (s, e) =>
                        {
                            watchdog.Start();
                            try
                            {
                                // The padded title is expected back trimmed to Reverse after Save.
                                Find<TextBox>(window, "textBoxTitleEn").Text = " Reverse ";
                                Find<TextBox>(window, "textBoxTextParameter").Text = "abc";
                                // Puts the source into the code editor; the class implements
                                // ISourceExec and returns its string input reversed.
                                ScintillaManager.SetText("public class Reverse : VelriNia.Manager.Core.Actions.ISourceExec { public object Execute(object data) { var c = ((string)data).ToCharArray(); System.Array.Reverse(c); return new string(c); } }", true);
                                // Runs the code on the test parameter abc; the result box is
                                // expected to contain cba.
                                Find<Button>(window, "btnRunCode").PerformClick();
                                testResult = window.Controls.Find("textBoxTestSourceCodeResultMessage", true).Single().Text;
                                Find<Button>(window, "btnSave").PerformClick();
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                                window.Close();
                            }
                        };
                        window.ShowDialog();
                        watchdog.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "The editor did not close.");
            // Unlike in RunWindow, a failure here is reported through Assert.Null rather than
            // rethrown.
            Assert.Null(failure);

            Assert.Contains("cba", testResult);
            // The event hands back the same instance that was passed in, edited in place.
            Assert.Same(action, changed);
            Assert.Equal("Reverse", action.Titles[VelriNia.Common.Types.LanguageShortName.En]);
            Assert.NotNull(action.Source);
            // The saved action runs the compiled source, turning abc into cba.
            Assert.Equal("cba", action.Execute("abc"));
        }
    }
}
