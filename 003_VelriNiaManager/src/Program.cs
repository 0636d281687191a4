/*
 * Starts the clip manager as a single instance per user and shuts it down. Main checks the .NET
 * Framework and classifies the command line. It then uses a per-user named event to decide whether
 * this process is the first one. The first process sets up TLS, licence, logging, encryption and
 * crash handlers, may run the first-run folders wizard, and runs ManagerWindow. A later process
 * instead stores its file arguments in Settings and broadcasts a show message. The window field
 * set by Main is shared with Exit, SaveWindowLocation and both crash handlers, and the crash
 * handlers end through Exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Forms;
using VelriNia.Manager.License;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;

namespace VelriNia.Manager
{
    internal static class Program
    {
        /// <summary>
        /// Command-line flag that ProcessCommandArgs maps to 1, which starts the main window
        /// hidden; it is matched ignoring case.
        /// </summary>
        public const string HiddenStartArgument = "-hide";

        /// <summary>
        /// Main window created by the first instance; it stays null in a later instance and until
        /// Main reaches it, which is why Exit and the crash handlers test it.
        /// </summary>
        private static ManagerWindow window;

        /// <summary>
        /// Machine-wide named mutex that grants full control to everyone; it is released on exit
        /// only when this process created it, and it does not decide which instance runs.
        /// </summary>
        private static Mutex appSingleton;
        /// <summary>
        /// Per-user named event whose creation tells Main whether this is the first process; the
        /// static reference keeps the handle alive for the life of the process.
        /// </summary>
        private static EventWaitHandle appInspector;

        /// <summary>
        /// Set by the first crash handler to run, so the reporter window is shown at most once even
        /// if both handlers fire or exceptions repeat.
        /// </summary>
        public static bool ApplicationCrash;

        /// <summary>
        /// Prefixing the user name gives each user a separate event, so different users can each
        /// run one instance.
        /// </summary>
        private static readonly string AppInspectorName = string.Format("{0}{1}", Environment.UserName, "{76F8E16F-CFB0-40BA-BAD0-5413A8EF1BB2}");

        [STAThread]
        private static void Main(string[] args)
        {
            // Returns before any other setup when the required framework is missing.
            if (!DotNetFrameworkManager.IsInstalledTheRequiredDotNetFramework()) return;

            // result is -1 with no arguments, 1 for the hide flag, 2 for a shell command flag and
            // 0 otherwise.
            var result = ProcessCommandArgs(args);

            var firstMutexInstance = false;
            // Any failure to create the mutex is ignored and leaves appSingleton null and
            // firstMutexInstance false.
            try
            {
                var securityAccessRule = new MutexSecurity();
                securityAccessRule.AddAccessRule(new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow));

                // Initial ownership is granted only when this call creates the mutex, which
                // firstMutexInstance reports.
                appSingleton = new Mutex(true, "Global\\76F8E16F-CFB0-40BA-BAD0-5413A8EF1BB2", out firstMutexInstance, securityAccessRule);
            }
            catch
            {
                // ignored
            }

            // The event is never signalled here; only whether this call created it matters.
            appInspector = new EventWaitHandle(false, EventResetMode.ManualReset, AppInspectorName, out var processFirstInstance);

            // Only the first process for the user gets the full startup; any other takes the else
            // branch.
            if (processFirstInstance)
            {
                // Enable TLS v1.1 and v1.2
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                VersionsManager.InitializeVersion();

                // Runs as the edition the licence grants: the free edition without a genuine one.
                LicenseHelper.Initialize();

                InitializeLog(args);

                // The program's own encryption (latest clips, protected folders) needs its password
                // before any clip is read or written.
                CryptographyManager.InitializerCryptors(Settings.CryptoPassword);

                // Without these handlers, as in debug builds, exceptions take the framework's
                // default path instead of the reporter window.
                if (VersionsManager.IsNotDebugVersion)
                {
                    Application.ThreadException += OnThreadException;
                    AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

                    // CatchException sends UI-thread exceptions to OnThreadException; the mode
                    // must be set before any window is created.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                }

                // The walkthrough flag copies the still-true FirstAppRun before it is cleared, the
                // language is picked from the OS culture, and the folders wizard runs its own
                // message loop before the main window.
                if (Settings.FirstAppRun)
                {
                    Settings.ShowWalkthroughOnApplicationLaunch = Settings.FirstAppRun;
                    Settings.FirstAppRun = false;

                    Settings.InitAppFingerPrint();
                    ApplyCurrentLocalization(Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);

                    Application.Run(new FoldersWizardWindow());
                }

                // Inits IgnoredApplicationsManager
                var _ = IgnoredApplicationsManager.Instance;

                // Because && binds tighter than ||, the window starts hidden when -hide was given,
                // or when a saved window location exists and is marked hidden.
                window = new ManagerWindow
                {
                    HiddenStart = result == 1 || Settings.Instance.WindowLocation != null && Settings.Instance.WindowLocation.IsHidden
                };

                // Non-null only for a shell command whose trailing arguments name existing files
                // with supported extensions.
                var filePaths = CheckArgumentsForShellContextMenuCommands(result, args, out var commandId);

                if (filePaths == null)
                {
                    // Clears the stored file paths when this launch carries none.
                    Settings.SaveReceivedFilePaths(null);
                }
                else
                {
                    window.ShellContextMenuCommand = new ShellContextMenuCommand(commandId, filePaths);
                }

                // Blocks until the main window's message loop ends, normally through Exit.
                Application.Run(window);

                if (appSingleton != null)
                {
                    // Only the owning thread may call ReleaseMutex, and this thread owns the mutex
                    // only if it created it.
                    if (firstMutexInstance) appSingleton.ReleaseMutex();
                }
            }
            else
            {
                // A later instance forwards its request to the running one: a posted message
                // carries just two integers, so the paths go through Settings and the message
                // holds the command id and the path count.
                var wParam = IntPtr.Zero;
                var lParam = IntPtr.Zero;

                var filePaths = CheckArgumentsForShellContextMenuCommands(result, args, out var commandId);
                if (filePaths == null)
                {
                    Settings.SaveReceivedFilePaths(null);

                    wParam = IntPtr.Zero;
                    lParam = IntPtr.Zero;
                }
                else
                {
                    // If storing the paths fails, the error is logged and both values stay zero,
                    // but the message is still sent.
                    try
                    {
                        Settings.SaveReceivedFilePaths(filePaths);

                        wParam = new IntPtr(commandId);
                        lParam = new IntPtr(filePaths.Length);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Program.Main(string[]): Error message: " + ex.Message, ex);
                    }
                }

                // Broadcasting to all top-level windows reaches the running instance's window
                // without knowing its handle.
                WinApiManager.PostWindowsMessage(new IntPtr((int) WinApiManager.HwndBroadcast), WinApiManager.WmVelriNiaShow, wParam, lParam);
            }
        }

        /// <summary>
        /// Exposes the main window; it is null until Main creates it.
        /// </summary>
        public static Form MainForm => window;

        /// <summary>
        /// Unregisters global hot keys and saves the window location unless ignoreWindowLocation is
        /// set. Then releases managers and clears the clipboard and temporary files. With error
        /// set, ends the process at once with code -1; otherwise ends the message loop.
        /// </summary>
        public static void Exit(bool error = false, bool ignoreWindowLocation = false)
        {
            if (window != null)
            {
                // Each global hot key is unregistered by the id stored in its settings, against
                // the same window handle.
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalContextMenuKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalContextMenu2Keys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalAttachToClipboardKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalScreenshotKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalContextMenuPinnedClipsHotKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalSimplifyFormattingKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalCreateNewBlankClipKeys.Id);

                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalOpenRecentClipInEditorKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalSaveRecentClipAsFileKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalShowActionMenuKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalShowTranslateMenuKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalScreenRecordingGifKeys.Id);
                WinApiManager.UnregisterHotKeys(window.Handle, Settings.Instance.GlobalScreenRecordingMp4Keys.Id);

                if (!ignoreWindowLocation)
                {
                    SaveWindowLocation();
                }

                window.TopMost = false;
            }

            CodeDomManager.Dispose();
            CopyMenuManager.Dispose();

            // Clearing throws when another process holds the clipboard; the failure is ignored so
            // shutdown continues.
            try
            {
                Clipboard.Clear();
            }
            catch
            {
                // ignored
            }

            // The temporary folder is always emptied; the latest-clips folder only when its
            // setting is on.
            FileManager.DeleteAllFiles(Settings.Instance.TempFolderName, true);

            if (Settings.Instance.RemoveAllLatestClipsOnProgramExit)
                FileManager.DeleteAllFiles(Settings.Instance.LatestClipsFolderName, true);

            // Environment.Exit ends the process immediately with code -1, skipping the message
            // loop's normal shutdown.
            if (error)
            {
                Environment.Exit(-1);
                return;
            }

            // When called off the window's thread, Application.Exit runs on that thread through a
            // blocking Invoke.
            if (window != null && window.InvokeRequired)
            {
                window.Invoke(new Action(Application.Exit));
                return;
            }

            Application.Exit();
        }

        /// <summary>
        /// Records the window state as a code with bounds and the folders tree width: 0 for normal
        /// with DesktopBounds, 1 for minimized but visible and 2 for maximized with RestoreBounds,
        /// 3 for minimized and hidden with DesktopBounds. Requires window to be set.
        /// </summary>
        public static void SaveWindowLocation()
        {
            WindowLocation windowLocation = null;
            switch (window.WindowState)
            {
                case FormWindowState.Normal:
                    windowLocation = new WindowLocation(0, window.DesktopBounds, window.FoldersTreeWidth);
                    break;
                case FormWindowState.Minimized:
                    // A visible minimized window takes its normal-size bounds from RestoreBounds,
                    // while a hidden one keeps DesktopBounds.
                    windowLocation = window.Visible ? 
                        new WindowLocation(1, window.RestoreBounds, window.FoldersTreeWidth) : 
                        new WindowLocation(3, window.DesktopBounds, window.FoldersTreeWidth);
                    break;
                case FormWindowState.Maximized:
                    windowLocation = new WindowLocation(2, window.RestoreBounds, window.FoldersTreeWidth);
                    break;
            }

            Settings.SaveWindowLocation(windowLocation);
        }


        /// <summary>
        /// A cancelled Google Drive authorization, recognised only by its message text, is logged
        /// as a warning and shown in the status bar. Any other UI-thread exception saves the window
        /// location, is reported when online, shows the reporter once and ends the process with
        /// code -1.
        /// </summary>
        private static void OnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            if (threadExceptionEventArgs.Exception is OperationCanceledException operationCanceledException && Strings.GoogleDriveAuthorizationIsCanceled.Equals(operationCanceledException.Message))
            {
                Log.Warning("Program.OnThreadException(object, ThreadExceptionEventArgs) => " + Strings.GoogleDriveAuthorizationIsCanceled);

                if (window != null)
                    window.InitializeStatusBar(Strings.GoogleDriveAuthorizationIsCanceled);
                return;
            }

            // The location is saved here because Exit is called below with ignoreWindowLocation
            // set.
            SaveWindowLocation();

            if (WinApiManager.IsInternetAvailable())
            {
                GoogleAnalytics4Manager.ExceptionAsync(threadExceptionEventArgs.Exception, "[Program.OnThreadException]", true);
            }

            // Only the first crash shows the reporter; later ones go straight to Exit.
            if (!ApplicationCrash)
            {
                ApplicationCrash = true;

                Log.Fatal("[Program.OnThreadException]", threadExceptionEventArgs.Exception);

                var problemReporter = new ExceptionReporterWindow();
                problemReporter.Show(threadExceptionEventArgs.Exception, true);
            }

            // With error set to true, Exit ends the process through Environment.Exit(-1).
            Exit(true, true);
        }

        /// <summary>
        /// Gives exceptions raised on other threads the same handling as OnThreadException.
        /// </summary>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // ExceptionObject need not be an Exception; a null result skips the cancellation test
            // and is passed on as null to logging, analytics and the reporter.
            var exception = unhandledExceptionEventArgs.ExceptionObject as Exception;
            if (exception != null && Strings.GoogleDriveAuthorizationIsCanceled.Equals(exception.Message))
            {
                Log.Warning("Program.OnUnhandledException(object, UnhandledExceptionEventArgs) => " + Strings.GoogleDriveAuthorizationIsCanceled);

                if (window != null)
                    window.InitializeStatusBar(Strings.GoogleDriveAuthorizationIsCanceled);
                return;
            }

            SaveWindowLocation();

            if (WinApiManager.IsInternetAvailable())
            {
                GoogleAnalytics4Manager.ExceptionAsync(exception, "[Program.OnUnhandledException]", true);
            }

            if (!ApplicationCrash)
            {
                ApplicationCrash = true;

                Log.Fatal("[Program.OnUnhandledException]", exception);

                var problemReporter = new ExceptionReporterWindow();
                problemReporter.Show(exception, true);
            }

            Exit(true, true);
        }

        /// <summary>
        /// Removes every file in the log folder except the current log, then sets the levels from
        /// the arguments and adds the debugger and file targets.
        /// </summary>
        private static void InitializeLog(string[] args)
        {
            var directoryName = FileManager.GetDirectoryName(Settings.Instance.LogFileFullName);
            if (FileManager.DirectoryExists(directoryName))
            {
                //Удаление старых лог файлов:
                var directoryInfo = FileManager.CreateDirectoryInfo(directoryName);
                var files = directoryInfo.GetFiles();
                if (files.Length != 0)
                {
                    // Both paths go through RemoveWin32PathPrefix and are compared ignoring case,
                    // so the current log is kept even if only one path carries that prefix.
                    foreach (var logFile in files.Where(logFile => !logFile.FullName.RemoveWin32PathPrefix().Equals(Settings.Instance.LogFileFullName.RemoveWin32PathPrefix(), StringComparison.OrdinalIgnoreCase)))
                    {
                        FileManager.SafeDeleteFile(logFile.FullName);
                    }
                }
            }

            // These base levels are always on; the flags only add to them.
            var logLevel = LogLevel.Info | LogLevel.Warning | LogLevel.Error;
            if (args != null && args.Any())
            {
                var list = args.Select(arg => arg.Trim().ToLowerInvariant()).ToList();
                // Arguments are trimmed and lower-cased, and only the strongest flag counts.
                // -debug adds Verbose, Debug and Trace; -trace adds Verbose and Debug; -verbose
                // adds Verbose. For example, "-verbose -debug" enables all six levels.
                if (list.Contains("-debug"))
                {
                    logLevel |= LogLevel.Verbose | LogLevel.Debug | LogLevel.Trace;
                }
                else if (list.Contains("-trace"))
                {
                    logLevel |= LogLevel.Verbose | LogLevel.Debug;
                }
                else if (list.Contains("-verbose"))
                {
                    logLevel |= LogLevel.Verbose;
                }

            }

            Log.SetLogLevel(logLevel);
            Log.AddDebuggerTarget();
            Log.AddFileTarget(Settings.Instance.LogFileFullName, false);
        }

        /// <summary>
        /// Returns -1 when there are no arguments, 1 when -hide is anywhere, 2 when a shell command
        /// flag is present without -hide, and 0 otherwise. All flags are matched ignoring case.
        /// </summary>
        private static int ProcessCommandArgs(string[] args)
        {
            var result = 0;

            if (args == null || args.Length == 0)
            {
                result = -1;
            }
            else
            {
                if (args.Any(arg => string.Equals(arg, HiddenStartArgument, StringComparison.InvariantCultureIgnoreCase)))
                    result = 1;
                else if (args.Any(arg => arg.Equals("-openinvelrinia", StringComparison.InvariantCultureIgnoreCase) || arg.Equals("-applyactionwithvelrinia", StringComparison.InvariantCultureIgnoreCase) || arg.Equals("-isnotimplemented", StringComparison.InvariantCultureIgnoreCase)))
                    result = 2;
            }

            return result;
        }

        /// <summary>
        /// Returns the files named after the shell command flag. Returns null when result is not 2,
        /// there are fewer than two arguments, no flag is found, nothing follows the flag, no file
        /// qualifies or an error is thrown. commandId is 0 for -openinvelrinia, 1 for
        /// -applyactionwithvelrinia and 2 for -isnotimplemented, looked up in that order.
        /// </summary>
        private static string[] CheckArgumentsForShellContextMenuCommands(int result, string[] arguments, out uint commandId)
        {
            commandId = 0;

            try
            {
                if (result == 2 && arguments != null && arguments.Length > 1)
                {
                    // Array.IndexOf looks for each flag in exactly this lower-case spelling.
                    var indexOfArg = Array.IndexOf(arguments, "-openinvelrinia");
                    if (indexOfArg == -1)
                    {
                        indexOfArg = Array.IndexOf(arguments, "-applyactionwithvelrinia");
                        if (indexOfArg == -1)
                        {
                            indexOfArg = Array.IndexOf(arguments, "-isnotimplemented");
                            if (indexOfArg != -1)
                            {
                                commandId = 2;
                            }
                        }
                        else
                        {
                            commandId = 1;
                        }
                    }
                    else
                    {
                        commandId = 0;
                    }

                    // The index is compared before it is incremented, and it then points at the
                    // first path. For example, with ["-openinvelrinia", "a.txt"], the index 0
                    // becomes 1, which is less than the length of 2.
                    if (indexOfArg++ != -1 && arguments.Length > indexOfArg)
                    {
                        var supportedFileExtensions = FileManager.GetSupportedFileExtensions(SupportedFileExtensions.All);
                        var filesToOpen = new List<string>();
                        // Every argument after the flag is treated as a path; a file is kept only
                        // if it exists and its lower-cased extension is supported, and others are
                        // logged and skipped. For example, ["-openinvelrinia", "a.txt",
                        // "gone.txt"] keeps only a.txt when it exists and its extension is
                        // supported.
                        for (; indexOfArg < arguments.Length; indexOfArg++)
                        {
                            var filePath = arguments[indexOfArg];
                            if (FileManager.FileExists(filePath))
                            {
                                var extension = FileManager.GetExtension(filePath);
                                if (supportedFileExtensions.Contains(extension.ToLower()))
                                {
                                    filesToOpen.Add(filePath);
                                    continue;
                                }

                                Log.Warning("Program.CheckArgumentsForShellContextMenuCommands(int, string[], out uint):  The file is not supported: " + filePath);

                                continue;
                            }

                            Log.Warning("Program.CheckArgumentsForShellContextMenuCommands(int, string[], out uint): The file does not exist: " + filePath);
                        }

                        // An empty list becomes null, so callers need only test for null.
                        return filesToOpen.Count == 0 ? null : filesToOpen.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Program.CheckArgumentsForShellContextMenuCommands(int, string[], out uint): Error message: " + ex.Message, ex);
            }

            return null;
        }

        /// <summary>
        /// Tries Ru, De, Fr, Es, Nl, Uk and Pt in that order against the OS two-letter language
        /// name, falling back to English. For example, "de" fails the Ru test and matches De.
        /// </summary>
        private static void ApplyCurrentLocalization(string currentCultureName)
        {
            if (!SetUserInterfaceLanguage(currentCultureName, LanguageShortName.Ru))
            {
                if (!SetUserInterfaceLanguage(currentCultureName, LanguageShortName.De))
                {
                    if (!SetUserInterfaceLanguage(currentCultureName, LanguageShortName.Fr))
                    {
                        if (!SetUserInterfaceLanguage(currentCultureName, LanguageShortName.Es))
                        {
                            if (!SetUserInterfaceLanguage(currentCultureName, LanguageShortName.Nl))
                            {
                                if (!SetUserInterfaceLanguage(currentCultureName, LanguageShortName.Uk))
                                {
                                    if (!SetUserInterfaceLanguage(currentCultureName, LanguageShortName.Pt))
                                    {
                                        // Установка языка интерфейса приложения по умолчанию - английский язык.
                                        Settings.SetLanguageCode(LanguageShortName.En.ToString().ToLower());
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Runs after every branch, so the thread culture follows whichever code was stored.
            ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);
        }

        /// <summary>
        /// Compares the lower-cased enum name with the culture name case-sensitively, and on a
        /// match stores it as the language code.
        /// </summary>
        private static bool SetUserInterfaceLanguage(string currentCultureName, LanguageShortName languageShortName)
        {
            if (languageShortName.ToString().ToLower().Equals(currentCultureName))
            {
                Settings.SetLanguageCode(languageShortName.ToString().ToLower());
                return true;
            }

            return false;
        }
    }
}
