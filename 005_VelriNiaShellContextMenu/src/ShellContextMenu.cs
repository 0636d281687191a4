/*
 * Adds two commands to the Explorer context menu for selected files whose extensions appear in a
 * fixed list, and starts an executable beside this assembly with a command switch and the quoted
 * file paths. The shell creates the object through COM and calls Initialize with the selection,
 * which collects the supported paths into SupportedFilePaths. QueryContextMenu then inserts the
 * items only when that list is not empty, and GetCommandString supplies verb names and help text.
 * When an item is chosen, InvokeCommand maps the verb to a command offset and hands it to
 * OnExecuteMenuCommand. Register and Unregister bind the handler to every file type, so filtering
 * by extension happens only at selection time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using VelriNia.ShellContextMenu.Interfaces;
using VelriNia.ShellContextMenu.Types;
using VelriNia.ShellContextMenu.Includes;
using VelriNia.ShellContextMenu.Properties;
using System.Diagnostics;
using static VelriNia.ShellContextMenu.Types.LogManager;

namespace VelriNia.ShellContextMenu
{
    /// <summary>
    /// Exposed to COM without a generated class interface. The GUID is the CLSID that Register and
    /// Unregister read back as t.GUID, so changing it means registering the handler again.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B233759B-1A8E-43B8-9C09-E5671DBF3EEB")]
    [ComVisible(true)]
    public class ShellContextMenu : IShellExtInit, IContextMenu
    {
        #region Consts

        /// <summary>
        /// Only the file name part is used; the constructor combines it with the directory of this
        /// assembly to build TargetApplicationPath.
        /// </summary>
        private const string ApplicationName = "VelriNia.Manager.exe";

        /// <summary>
        /// Language-independent verb that InvokeCommand compares against a string verb to run the
        /// command at offset 0.
        /// </summary>
        private const string VerbNameOpenInVelriNia             = "openinvelrinia";
        /// <summary>
        /// Canonical verb returned by GetCommandString for GCS_VERBW at offset 0; its 14 characters
        /// need a buffer of at least 15, including the terminator.
        /// </summary>
        private const string VerbCanonicalNameOpenInVelriNia    = "OpenInVelriNia";
        /// <summary>
        /// Help text returned for GCS_HELPTEXTW at offset 0.
        /// </summary>
        private const string VerbHelpTextOpenInVelriNia         = "Open in VelriNia";

        /// <summary>
        /// Verb for the command at offset 1, matched the same way in InvokeCommand.
        /// </summary>
        private const string VerbNameApplyActionWithVelriNia            = "applyactionwithvelrinia";
        private const string VerbCanonicalNameApplyActionWithVelriNia   = "ApplyActionWithVelriNia";
        private const string VerbHelpTextApplyActionWithVelriNia        = "Apply action with VelriNia";

        /// <summary>
        /// When true, OnExecuteMenuCommand passes only the first collected path; while false, every
        /// collected path is appended.
        /// </summary>
        private bool UseOnlyFirstFile = false;
        private readonly bool AddSeperator = false;

        private const string ContextMenuItemIconVelriNiaName    = "velrinia";
        private const string ContextMenuItemIconActionName      = "action";
        /// <summary>
        /// Static so that the static Register, Unregister and CreateAssemblyHandlerName can test it
        /// too; while it is false, no log record is written anywhere.
        /// </summary>
        private static bool AddLogRecord = false;

        #endregion Consts

        #region Private variables

        /// <summary>
        /// The constructor overwrites these texts through ApplyCurrentLocalization; the ampersand
        /// marks the following letter as the menu access key.
        /// </summary>
        private string ContextMenuItemTextOpenInVelriNia            = "Open in &VelriNia";
        private string ContextMenuItemTextApplyActionWithVelriNia   = "Apply &action with VelriNia";

        /// <summary>
        /// Filled only by Initialize, after the extension filter. While it is empty,
        /// QueryContextMenu inserts nothing and OnExecuteMenuCommand starts nothing.
        /// </summary>
        private List<string> SupportedFilePaths; // This list will contain the paths of all the selected and supported files.
        
        /// <summary>
        /// Full path of the executable, fixed at construction; OnExecuteMenuCommand checks that it
        /// exists before each launch.
        /// </summary>
        private readonly string TargetApplicationPath;

        /// <summary>
        /// Offset of the first command relative to idCmdFirst; the second command is IDM_DISPLAY +
        /// 1, and both InvokeCommand and GetCommandString switch on these offsets.
        /// </summary>
        private const uint IDM_DISPLAY = 0;

        /// <summary>
        /// Holds the CreateAssemblyHandlerName text for this instance's type.
        /// </summary>
        private readonly string AssemblyHandlerName;

        /// <summary>
        /// Wraps one path in double quotes with a space on each side, so a path containing spaces
        /// reaches the process as a single argument.
        /// </summary>
        private const string ArgumentTemplate = " \"{0}\" ";
        /// <summary>
        /// File type pattern passed at registration, which attaches the handler to every file type.
        /// </summary>
        private const string Asterisk         = "*";

        private bool UseOnlyOneMenuItem = false;

        /// <summary>
        /// Background color in the icon bitmaps that MakeTransparent turns into transparent pixels.
        /// </summary>
        private readonly Color OldBackColor = Color.Fuchsia;
        /// <summary>
        /// GDI bitmap handles owned by this object, passed to the menu items and deleted in the
        /// finalizer; zero means no icon.
        /// </summary>
        private IntPtr ContextMenuItemIconHbitmapOpenInVelriNia             = IntPtr.Zero;
        private IntPtr ContextMenuItemIconHbitmapApplyActionWithVelriNia    = IntPtr.Zero;

        #endregion Private variables

        #region Cultures

        private const string CultureNameES = "es";
        private const string CultureNameFR = "fr";
        private const string CultureNameNL = "nl";
        private const string CultureNamePT = "pt";
        private const string CultureNameRU = "ru";
        private const string CultureNameUK = "uk";
        private const string CultureNameEN = "en";

        #endregion Cultures

        #region Internal variables

        /// <summary>
        /// Command-line switch sent as the first argument for offset 0; the next two constants
        /// serve offsets 1 and 2.
        /// </summary>
        public const string CommandOpenInVelriNia           = "-openinvelrinia";
        public const string CommandApplyActionWithVelriNia  = "-applyactionwithvelrinia";
        public const string CommandIsNotImplemented         = "-isnotimplemented";

        #endregion Internal variables

        #region Constructor and destructor

        /// <summary>
        /// Runs for each instance the shell creates, before Initialize. It fixes the menu texts,
        /// the target path and the icon handles that later calls read.
        /// </summary>
        public ShellContextMenu()
        {
            if (AddLogRecord)
            {
                LogManager.Write(LogManager.RecordType.Undefined, $"************ {DateTime.Now:G} ************", false);
                LogManager.Write(LogManager.RecordType.Info,      $"The constructor {nameof(ShellContextMenu)}.{nameof(ShellContextMenu)}() has been called.");
            }

            // The two-letter language of the current thread's culture, such as "uk", selects the
            // menu texts.
            ApplyCurrentLocalization(System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);

            // Created here, before Initialize, so QueryContextMenu can read Count even when
            // Initialize added nothing.
            SupportedFilePaths = new List<string>();

            var type            = GetType();
            AssemblyHandlerName = CreateAssemblyHandlerName(type);

            // The executable is looked for in the same directory as this assembly. For example, an
            // assembly at C:\X\handler.dll gives C:\X\ joined with the ApplicationName file name.
            var assemblyFile    = Assembly.GetAssembly(type).Location;
            var directory       = Path.GetDirectoryName(assemblyFile);

            TargetApplicationPath = Path.Combine(directory, Path.GetFileName(ApplicationName));

            if (AddLogRecord)
            {
                if (File.Exists(TargetApplicationPath))
                    LogManager.Write(LogManager.RecordType.Info,    $"The file exists. TargetApplicationPath: '{TargetApplicationPath}'");
                else
                    LogManager.Write(LogManager.RecordType.Warning, $"The file does not exist. TargetApplicationPath: '{TargetApplicationPath}'");
            }

            // Icon errors are caught so the menu still works without icons; the handle fields then
            // stay at IntPtr.Zero.
            try
            {
                var bitmapOpenInVelriNia = Resources.ResourceManager.GetObject(ContextMenuItemIconVelriNiaName) as Bitmap;
                if (bitmapOpenInVelriNia != null)
                {
                    bitmapOpenInVelriNia.MakeTransparent(OldBackColor);
                    // GetHbitmap creates an unmanaged GDI bitmap that the Bitmap object does not
                    // own, which is why the finalizer frees it with DeleteObject.
                    ContextMenuItemIconHbitmapOpenInVelriNia = bitmapOpenInVelriNia.GetHbitmap();
                }

                var bitmapApplyActionWithVelriNia = Resources.ResourceManager.GetObject(ContextMenuItemIconActionName) as Bitmap;
                if (bitmapApplyActionWithVelriNia != null)
                {
                    bitmapApplyActionWithVelriNia.MakeTransparent(OldBackColor);
                    ContextMenuItemIconHbitmapApplyActionWithVelriNia = bitmapApplyActionWithVelriNia.GetHbitmap();
                }
            }
            catch (Exception ex)
            {
                if (AddLogRecord)
                    LogManager.Write(LogManager.RecordType.Error, $"The constructor {nameof(ShellContextMenu)}.{nameof(ShellContextMenu)}() => Icon creation => Error: {ex.Message}");
            }
        }

        /// <summary>
        /// Frees the GDI handles made in the constructor; each field is reset to zero after
        /// deletion, so no handle is deleted twice.
        /// </summary>
        ~ShellContextMenu()
        {
            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The destructor {nameof(ShellContextMenu)}.~{nameof(ShellContextMenu)}() has been called.");

            if (ContextMenuItemIconHbitmapOpenInVelriNia != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(ContextMenuItemIconHbitmapOpenInVelriNia);
                ContextMenuItemIconHbitmapOpenInVelriNia = IntPtr.Zero;
            }

            if (ContextMenuItemIconHbitmapApplyActionWithVelriNia != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(ContextMenuItemIconHbitmapApplyActionWithVelriNia);
                ContextMenuItemIconHbitmapApplyActionWithVelriNia = IntPtr.Zero;
            }
        }

        #endregion Constructor and destructor

        #region Public members

        /// <summary>
        /// The dictionary of supported file extensions.
        /// </summary>
        public static readonly Dictionary<string, string> SupportedFileExtensions = new Dictionary<string, string>()
        {
            { "txt"     , ".txt"    },
            { "csv"     , ".csv"    },
            { "rtf"     , ".rtf"    },
            { "html"    , ".html"   },
            { "png"     , ".png"    },
            { "js"      , ".js"     },
            { "cs"      , ".cs"     },
            { "vb"      , ".vb"     },
            { "xml"     , ".xml"    },
            { "php"     , ".php"    },
            { "json"    , ".json"   },
            { "bmp"     , ".bmp"    },
            { "gif"     , ".gif"    },
            { "jpg"     , ".jpg"    },
            { "jpeg"    , ".jpeg"   },
            { "tif"     , ".tif"    },
            { "tiff"    , ".tiff"   },
            { "log"     , ".log"    },
            { "css"     , ".css"    },
            { "asp"     , ".asp"    },
            { "aspx"    , ".aspx"   },
            { "htm"     , ".htm"    },
            { "xhtml"   , ".xhtml"  },
            { "xhtm"    , ".xhtm"   },
            { "c"       , ".c"      },
            { "cpp"     , ".cpp"    },
            { "h"       , ".h"      },
            { "jsp"     , ".jsp"    },
            { "class"   , ".class"  },
            { "java"    , ".java"   },
            { "pl"      , ".pl"     },
            { "py"      , ".py"     },
            { "reg"     , ".reg"    },
            { "config"  , ".config" },
            { "cfg"     , ".cfg"    },
            { "md"      , ".md"     },
            { "gpx"     , ".gpx"    },
        };

        /// <summary>
        /// Get suppoted fle extensions.
        /// </summary>
        /// <returns>The array of strings with supported extensions of files.</returns>
        public static string[] GetSupportedFileExtensions()
        {
            // Copies the dictionary values, which carry the leading dot (".txt"), into a new array
            // in enumeration order; callers get a copy they can change without touching the
            // dictionary.
            var supportedFileExtensions = new List<string>(SupportedFileExtensions.Values.Count);
            foreach (string extension in SupportedFileExtensions.Values)
            {
                supportedFileExtensions.Add(extension);
            }

            return supportedFileExtensions.ToArray();
        }

        #endregion Public members

        #region Private members

        /// <summary>
        /// Apply current localization to context menu item texts.
        /// </summary>
        /// <param name="currentCultureName">The current culture name.</param>
        private void ApplyCurrentLocalization(string currentCultureName)
        {
            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(ApplyCurrentLocalization)}(string)' has been called. 'currentCultureName': {currentCultureName}");

            // TwoLetterISOLanguageName is lower case, so each constant is lowered before an exact
            // comparison; any language without its own branch, "en" included, falls through to the
            // else branch.
            if (CultureNameES.ToLower().Equals(currentCultureName))
            {
                ContextMenuItemTextOpenInVelriNia           = "Open in &VelriNia";
                ContextMenuItemTextApplyActionWithVelriNia  = "Apply &action with VelriNia";
            }
            else if (CultureNameFR.ToLower().Equals(currentCultureName))
            {
                ContextMenuItemTextOpenInVelriNia = "Open in &VelriNia";
                ContextMenuItemTextApplyActionWithVelriNia = "Apply &action with VelriNia";
            }
            else if (CultureNameNL.ToLower().Equals(currentCultureName))
            {
                ContextMenuItemTextOpenInVelriNia = "Open in &VelriNia";
                ContextMenuItemTextApplyActionWithVelriNia = "Apply &action with VelriNia";
            }
            else if (CultureNamePT.ToLower().Equals(currentCultureName))
            {
                ContextMenuItemTextOpenInVelriNia = "Open in &VelriNia";
                ContextMenuItemTextApplyActionWithVelriNia = "Apply &action with VelriNia";
            }
            else if (CultureNameRU.ToLower().Equals(currentCultureName))
            {
                ContextMenuItemTextOpenInVelriNia = "Open in &VelriNia";
                ContextMenuItemTextApplyActionWithVelriNia = "Применить &действие в VelriNia";
            }
            else if (CultureNameUK.ToLower().Equals(currentCultureName))
            {
                ContextMenuItemTextOpenInVelriNia = "Відкрити в &VelriNia";
                ContextMenuItemTextApplyActionWithVelriNia = "Застосувати &дію в VelriNia";
            }
            else
            {
                ContextMenuItemTextOpenInVelriNia = "Open in &VelriNia";
                ContextMenuItemTextApplyActionWithVelriNia = "Apply &action with VelriNia";
            }
        }

        /// <summary>
        /// Launches the executable for the command offset carried in iciVerb (0, 1 or 2). Nothing
        /// starts when the executable is missing or no supported file was collected.
        /// </summary>
        private void OnExecuteMenuCommand(IntPtr iciVerb)
        {
            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(OnExecuteMenuCommand)}(IntPtr)' has been called.");

            var targetApplicationPath = TargetApplicationPath;
            // Checked again here, apart from the constructor's check, which only writes a log
            // record.
            if (File.Exists(targetApplicationPath))
            {
                if (SupportedFilePaths.Count > 0)
                {
                    string args = null;

                    // The pointer value itself is the offset, not an address: new IntPtr(1)
                    // selects the second command.
                    int menuItemId = iciVerb.ToInt32();

                    switch (menuItemId)
                    {
                        case (int)IDM_DISPLAY:
                            args = CommandOpenInVelriNia;
                            break;

                        case (int)IDM_DISPLAY + 1:
                            args = CommandApplyActionWithVelriNia;
                            break;

                        // This command is not implemented
                        case (int)IDM_DISPLAY + 2:
                            args = CommandIsNotImplemented;
                            break;

                        default:
                            if (AddLogRecord)
                                LogManager.Write(LogManager.RecordType.Error, $"The method '{nameof(ShellContextMenu)}.{nameof(OnExecuteMenuCommand)}(IntPtr)' has been called. Unhandled menu item ID: {menuItemId}");
                            break;
                    }

                    // Appends each path through ArgumentTemplate, so files a.txt and b b.png give
                    // the switch followed by  "a.txt"  "b b.png" . With UseOnlyFirstFile set, the
                    // loop stops after the first path.
                    for (int i = 0; i < SupportedFilePaths.Count; i++)
                    {
                        args += string.Format(ArgumentTemplate, SupportedFilePaths[i]);
                        if (UseOnlyFirstFile)
                            break;
                    }

                    if (AddLogRecord)
                        LogManager.Write(LogManager.RecordType.Info, $"UseOnlyFirstFile: {UseOnlyFirstFile.ToString().ToUpper()}; SupportedFilePaths: {SupportedFilePaths.Count.ToString()}; Args: {args}");

                    try
                    {
                        // The working directory is the executable's own directory, so the started
                        // process resolves relative paths against it. Launch exceptions are caught
                        // and only logged, so the shell sees no failure.
                        var process = Process.Start(new ProcessStartInfo(targetApplicationPath) 
                        { 
                            Arguments        = args,
                            WorkingDirectory = Path.GetDirectoryName(targetApplicationPath)
                        });

                        if (AddLogRecord)
                        {
                            if (process == null)
                                LogManager.Write(LogManager.RecordType.Warning, $"Process is null.");
                            else
                                LogManager.Write(LogManager.RecordType.Info,    $"Process started - ID: {process.Id}");
                        }
                    }
                    catch (Exception e)
                    {
                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Error, e.Message);
                    }
                }
            }
            else
            {
                if (AddLogRecord)
                    LogManager.Write(LogManager.RecordType.Warning, $"The file does not exist. TargetApplicationPath: '{targetApplicationPath}'");
            }

            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"************ Normal Termination ************ [Workingset-{Environment.WorkingSet.ToString()}]");
        }

        /// <summary>
        /// Builds "&lt;assembly name&gt;.&lt;namespace&gt;.&lt;type name&gt; Class"; for example,
        /// assembly A, namespace N and type T give "A.N.T Class". The constructor and Register pass
        /// the same type, so both get the same text.
        /// </summary>
        private static string CreateAssemblyHandlerName(Type t)
        {
            string assemblyHandlerName = $"{t.Assembly.GetName().Name}.{t.Namespace}.{t.Name} Class";

            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(CreateAssemblyHandlerName)}()' has been called. assemblyHandlerName : '{assemblyHandlerName}'");

            return assemblyHandlerName;
        }

        /// <summary>
        /// Inserts one string item at a zero-based position in hSubMenu, because fByPosition is
        /// true, using id as its command ID. The icon handle is copied only when it is non-zero.
        /// </summary>
        private void CreateSubMenuItem(IntPtr hSubMenu, uint id, uint position, string text, IntPtr hbmpItem, bool disabled = false)
        {
            var mii = new MENUITEMINFO
            {
                cbSize      = (uint)Marshal.SizeOf(new MENUITEMINFO()),
                fMask       = MIIM.MIIM_ID | MIIM.MIIM_TYPE,
                fType       = MFT.MFT_STRING,
                wID         = id,
                dwTypeData  = text,
                fState      = disabled ? MFS.MFS_DISABLED : MFS.MFS_ENABLED
            };

            if (hbmpItem != IntPtr.Zero)
            {
                mii.hbmpItem = hbmpItem;
            }

            NativeMethods.InsertMenuItem(hSubMenu, position, true, ref mii);
        }

        #endregion Private members

        #region IShellExtInit and IContextMenu interface implementations.

        /// <summary>
        /// Called during COM registration of the assembly; registers the CLSID t.GUID as a context
        /// menu handler for the "*" pattern. Exceptions are logged and rethrown so that the
        /// registration itself fails.
        /// </summary>
        [ComRegisterFunction]
        public static void Register(Type t)
        {
            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(Register)}()' has been called.");

            try
            {
                var assemblyHandlerName = CreateAssemblyHandlerName(t);

                ShellContextMenuManager.RegisterShellContextMenuHandler(
                    guid: t.GUID,
                    filenameExtension: Asterisk,
                    assemblyHandlerName: assemblyHandlerName,
                    AddLogRecord);
            }
            catch (Exception e)
            {
                if (AddLogRecord)
                    LogManager.Write(LogManager.RecordType.Error, e.Message);
                throw;
            }
        }

        /// <summary>
        /// Reverses Register for the same CLSID and pattern; errors are rethrown as in Register.
        /// </summary>
        [ComUnregisterFunction]
        public static void Unregister(Type t)
        {
            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(Unregister)}()' has been called.");

            try
            {
                ShellContextMenuManager.UnregisterShellContextMenuHandler(
                    guid: t.GUID,
                    filenameExtension: Asterisk,
                    AddLogRecord);
            }
            catch (Exception e)
            {
                if (AddLogRecord)
                    LogManager.Write(LogManager.RecordType.Error, e.Message);
                throw;
            }
        }

        /// <summary>
        /// The shell calls this with the selection's data object before QueryContextMenu. It reads
        /// the CF_HDROP file list and keeps only paths whose lower-cased extension is a value in
        /// SupportedFileExtensions. A null data object, an empty medium, a zero count or a failed
        /// name query throws, and COM interop turns the exception into a failure HRESULT for the
        /// shell.
        /// </summary>
        public void Initialize(IntPtr pidlFolder, IntPtr pDataObj, IntPtr hKeyProgID)
        {
            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(Initialize)}()' has been called.");

            if (pDataObj == IntPtr.Zero)
                throw new ArgumentException();

            // Asks for the dropped-file list in global memory, covering the whole content (lindex
            // -1).
            var format = new FORMATETC
            {
                cfFormat    = (short)CF.CF_HDROP,
                ptd         = IntPtr.Zero,
                dwAspect    = DVASPECT.DVASPECT_CONTENT,
                lindex      = -1,
                tymed       = TYMED.TYMED_HGLOBAL
            };

            var dataObject = (System.Runtime.InteropServices.ComTypes.IDataObject)Marshal.GetObjectForIUnknown(pDataObj);
            var medium = new STGMEDIUM();
            // After GetData returns, this method owns the medium, hence ReleaseStgMedium in the
            // finally block.
            dataObject.GetData(ref format, out medium);

            try
            {
                // For TYMED_HGLOBAL the union holds the HDROP handle that DragQueryFile reads.
                var pDropFiles = medium.unionmember;
                if (pDropFiles == IntPtr.Zero)
                    throw new ArgumentException();

                // Passing 0xFFFFFFFF as the index makes DragQueryFile return the number of files
                // instead of copying a name.
                uint count = NativeMethods.DragQueryFile(pDropFiles, 0xFFFFFFFF, null, 0);

                if (AddLogRecord)
                    LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(Initialize)}()' => Selected files: {count.ToString()}");

                if (count > 0)
                {
                    for (uint i = 0; i < count; i++)
                    {
                        // 260 is the classic MAX_PATH length. A zero return means the name was not
                        // copied and aborts Initialize with E_FAIL.
                        var sb = new StringBuilder(260);
                        if (NativeMethods.DragQueryFile(pDropFiles, i, sb, sb.Capacity) == 0)
                            Marshal.ThrowExceptionForHR(WinError.E_FAIL);

                        var path = sb.ToString();
                        if (string.IsNullOrWhiteSpace(path))
                            continue;
                        // Path.GetExtension keeps the dot and the case: "Report.TXT" gives ".TXT",
                        // which is lowered to ".txt" and found. A name without an extension does
                        // not match.
                        var fileExtension = Path.GetExtension(path);
                        if (SupportedFileExtensions.ContainsValue(fileExtension.ToLower()))
                        {
                            SupportedFilePaths.Add(path.Trim());

                            if (AddLogRecord)
                                LogManager.Write(LogManager.RecordType.Info, $"New filepath was added: {path}");
                        }
                    }
                }
                else
                {
                    Marshal.ThrowExceptionForHR(WinError.E_FAIL);
                }
            }
            finally
            {
                // Frees the global memory that GetData handed over, both on success and when an
                // exception leaves the try block.
                NativeMethods.ReleaseStgMedium(ref medium);
            }
        }

        /// <summary>
        /// Inserts a separator, the two command items and a second separator, starting at position
        /// iMenu, and gives the items IDs idCmdFirst and idCmdFirst + 1. The returned HRESULT's
        /// code is one more than the largest offset used, so the shell reserves exactly those IDs.
        /// </summary>
        public int QueryContextMenu(IntPtr hMenu, uint iMenu, uint idCmdFirst, uint idCmdLast, uint uFlags)
        {
            var isSupportedFiles = SupportedFilePaths.Count > 0;

            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(QueryContextMenu)}()' has been called. iMenu: {iMenu.ToString()}, idCmdFirst: {idCmdFirst.ToString()}, idCmdLast: {idCmdLast.ToString()}, uFlags: {uFlags.ToString()}, isSupportedFiles: {isSupportedFiles.ToString().ToUpper()}");

            if (isSupportedFiles)
            {
                // With CMF_DEFAULTONLY the shell wants only the default verb, so nothing is added
                // and a code of zero reports that no IDs were used.
                if ((CMF.CMF_DEFAULTONLY & uFlags) != 0)
                    return WinError.MAKE_HRESULT(WinError.SEVERITY_SUCCESS, 0, WinError.NOERROR);

                // MIIM_BITMAP makes the menu read hbmpItem; a zero handle then shows no icon.
                var miif = MIIM.MIIM_STATE | MIIM.MIIM_ID | MIIM.MIIM_STRING | MIIM.MIIM_BITMAP | MIIM.MIIM_FTYPE;

                uint indexMenu = 0;
                var itemId = iMenu;
                uint miiwID;
                var separator1 = new MENUITEMINFO { cbSize = (uint)Marshal.SizeOf(new MENUITEMINFO()), fMask = MIIM.MIIM_TYPE, fType = MFT.MFT_SEPARATOR };
                // Each insert is by position, and itemId is pre-incremented before each later
                // insert: iMenu 5 puts separators at 5 and 8 and the items at 6 and 7. A failed
                // insert returns the last Win32 error as an HRESULT.
                if (NativeMethods.InsertMenuItem(hMenu, itemId, true, ref separator1))
                {
                    if (AddLogRecord)
                        LogManager.Write(LogManager.RecordType.Info, $"A new 'separator1' separator was added. hMenu: {hMenu.ToString()}, uItem: {itemId.ToString()}");
                }
                else
                {
                    var errorCode = Marshal.GetHRForLastWin32Error();

                    if (AddLogRecord)
                        LogManager.Write(LogManager.RecordType.Info, $"A new 'separator1' separator was not added. hMenu: {hMenu.ToString()}, uItem: {itemId.ToString()}, error code: {errorCode.ToString()}");

                    return errorCode;
                }

                {
                    // The command ID is idCmdFirst plus the offset; InvokeCommand later receives
                    // the offset (here 0), not the absolute ID.
                    miiwID = idCmdFirst + indexMenu;
                    var mii1 = new MENUITEMINFO
                    {
                        cbSize      = (uint)Marshal.SizeOf(new MENUITEMINFO()),
                        fMask       = miif,
                        wID         = miiwID,
                        fType       = MFT.MFT_STRING,
                        dwTypeData  = ContextMenuItemTextOpenInVelriNia,
                        fState      = MFS.MFS_ENABLED,
                        hbmpItem    = ContextMenuItemIconHbitmapOpenInVelriNia,
                    };

                    if (NativeMethods.InsertMenuItem(hMenu, ++itemId, true, ref mii1)) // add position: "1"
                    {
                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"A new menu item was added. hMenu: {hMenu.ToString()}, uItem: {itemId.ToString()}, mii1.dwTypeData: {mii1.dwTypeData}, mii1.wID: {mii1.wID.ToString()}, mii1.hbmpItem: {(mii1.hbmpItem == IntPtr.Zero ? "No icon" : "Icon")}");
                    }
                    else
                    {
                        var errorCode = Marshal.GetHRForLastWin32Error();

                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"A new menu item was not added. hMenu: {hMenu.ToString()}, uItem: {itemId.ToString()}, mii1.dwTypeData: {mii1.dwTypeData}, mii1.wID: {mii1.wID.ToString()}, mii1.hbmpItem: {(mii1.hbmpItem == IntPtr.Zero ? "No icon" : "Icon")}, error code: {errorCode.ToString()}");

                        return errorCode;
                    }
                }

                {
                    // The pre-increment makes indexMenu 1, so the second item's ID is idCmdFirst +
                    // 1.
                    miiwID = idCmdFirst + ++indexMenu;
                    var mii2 = new MENUITEMINFO
                    {
                        cbSize      = (uint)Marshal.SizeOf(new MENUITEMINFO()),
                        fMask       = miif,
                        wID         = miiwID,
                        fType       = MFT.MFT_STRING,
                        dwTypeData  = ContextMenuItemTextApplyActionWithVelriNia,
                        fState      = MFS.MFS_ENABLED,
                        hbmpItem    = ContextMenuItemIconHbitmapApplyActionWithVelriNia,
                    };

                    if (NativeMethods.InsertMenuItem(hMenu, ++itemId, true, ref mii2)) // add position: "2"
                    {
                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"A new menu item was added. hMenu: {hMenu.ToString()}, uItem: {itemId.ToString()}, mii2.dwTypeData: {mii2.dwTypeData}, mii2.wID: {mii2.wID.ToString()}, mii2.hbmpItem: {(mii2.hbmpItem == IntPtr.Zero ? "No icon" : "Icon")}");
                    }
                    else
                    {
                        var errorCode = Marshal.GetHRForLastWin32Error();

                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"A new menu item was not added. hMenu: {hMenu.ToString()}, uItem: {itemId.ToString()}, mii2.dwTypeData: {mii2.dwTypeData}, mii2.wID: {mii2.wID.ToString()}, mii2.hbmpItem: {(mii2.hbmpItem == IntPtr.Zero ? "No icon" : "Icon")}, error code: {errorCode.ToString()}");

                        return errorCode;
                    }
                }

                {
                    var separator2 = new MENUITEMINFO { cbSize = (uint)Marshal.SizeOf(separator1), fMask = MIIM.MIIM_TYPE, fType = MFT.MFT_SEPARATOR };
                    if (NativeMethods.InsertMenuItem(hMenu, ++itemId, true, ref separator2))
                    {
                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"A new 'separator2' separator was added. hMenu: {hMenu.ToString()}, uItem: {itemId.ToString()}");
                    }
                    else
                    {
                        var errorCode = Marshal.GetHRForLastWin32Error();

                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"A new 'separator2' separator was not added. hMenu: {hMenu.ToString()}, uItem: {itemId.ToString()}, error code: {errorCode.ToString()}");

                        return errorCode;
                    }
                }

                // indexMenu is 1 here, so the code is 2: with idCmdFirst 100, IDs 100 and 101 are
                // taken.
                var code = indexMenu;
                if (AddLogRecord)
                    LogManager.Write(LogManager.RecordType.Info, $"code = {code.ToString()}, (miiwID - idCmdFirst) = {(miiwID - idCmdFirst).ToString()}");

                return WinError.MAKE_HRESULT(WinError.SEVERITY_SUCCESS, WinError.FACILITY_NULL, code + 1);
            }

            // Reached when no supported file was selected and nothing was inserted.
            return WinError.MAKE_HRESULT(WinError.SEVERITY_SUCCESS, WinError.FACILITY_NULL, WinError.NOERROR + 1);
        }

        /// <summary>
        /// The verb field holds either a pointer to a verb string or, when its high word is zero, a
        /// command offset. A matched string maps to offset 0 or 1; a number is passed on as it is,
        /// and both paths end in OnExecuteMenuCommand.
        /// </summary>
        public void InvokeCommand(IntPtr pici)
        {
            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(InvokeCommand)}()' has been called.");

            bool isUnicode = false;

            // First, copy the 'pici' to ici that has an CMInvokeInfo.
            CMINVOKECOMMANDINFO ici = (CMINVOKECOMMANDINFO)Marshal.PtrToStructure(pici, typeof(CMINVOKECOMMANDINFO));
            // Second, copy the 'pici' to au iciex that has an CMinvokeCommandInfoEx.
            CMINVOKECOMMANDINFOEX iciex = new CMINVOKECOMMANDINFOEX();

            // 'cbSize' is size of strcut.
            // CMINVOKECOMMANDINFOEX is bigger than CMINVOKECOMMANDINFO.
            if ((uint)ici.cbSize == Marshal.SizeOf(typeof(CMINVOKECOMMANDINFOEX)) &&
                (ici.fMask & CMIC.CMIC_MASK_UNICODE) != 0)
            {
                isUnicode = true;
                // The extended structure is read only when cbSize matches the larger layout and
                // the Unicode flag is set; otherwise iciex keeps its default values.
                iciex = (CMINVOKECOMMANDINFOEX)Marshal.PtrToStructure(pici, typeof(CMINVOKECOMMANDINFOEX));
            }

            switch (isUnicode)
            {
                // A non-zero high word means verb points to an ANSI string; a name matching
                // neither verb fails with E_FAIL.
                case false when NativeMethods.HighWord(ici.verb.ToInt32()) != 0:
                    {
                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"The command was identified as ANSI.");

                        if (Marshal.PtrToStringAnsi(ici.verb) == VerbNameOpenInVelriNia)
                        {
                            OnExecuteMenuCommand(new IntPtr(IDM_DISPLAY));
                        }
                        else if (Marshal.PtrToStringAnsi(ici.verb) == VerbNameApplyActionWithVelriNia)
                        {
                            OnExecuteMenuCommand(new IntPtr(IDM_DISPLAY + 1));
                        }
                        else
                        {
                            Marshal.ThrowExceptionForHR(WinError.E_FAIL);
                        }
                    }
                    break;

                // Same check on the Unicode verb; a numeric verbW falls through to the default
                // branch.
                case true when NativeMethods.HighWord(iciex.verbW.ToInt32()) != 0:
                    {
                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"The command was identified as UNICODE.");

                        if (Marshal.PtrToStringUni(iciex.verbW) == VerbNameOpenInVelriNia)
                        {
                            OnExecuteMenuCommand(new IntPtr(IDM_DISPLAY));
                        }
                        else if (Marshal.PtrToStringUni(iciex.verbW) == VerbNameApplyActionWithVelriNia)
                        {
                            OnExecuteMenuCommand(new IntPtr(IDM_DISPLAY + 1));
                        }
                        else
                        {
                            Marshal.ThrowExceptionForHR(WinError.E_FAIL);
                        }
                    }
                    break;

                default:
                    {
                        if (AddLogRecord)
                            LogManager.Write(LogManager.RecordType.Info, $"The command was identified as IDM_DISPLAY. 'ici.verb.ToInt32()' == {ici.verb.ToInt32().ToString()}, 'ici.verb - 1' == {(ici.verb - 1).ToString()}, 'ici.parameters' == {ici.parameters}, 'ici.directory' == {ici.directory}, 'iciex.verb.ToInt32()' == {iciex.verb.ToInt32().ToString()}, 'iciex.verb - 1' == {(iciex.verb - 1).ToString()}, 'iciex.parameters' == {iciex.parameters}, 'iciex.directory' == {iciex.directory}, 'iciex.title' == {iciex.title}, 'iciex.titleW' == {iciex.titleW}");

                        // A numeric verb is a command offset: values below 5 are forwarded
                        // unchanged, so 1 starts the second command, and larger values fail with
                        // E_FAIL. ici.verb is read even in the Unicode case because ici came from
                        // the same pointer.
                        if (NativeMethods.LowWord(ici.verb.ToInt32()) < 5)
                        {
                            OnExecuteMenuCommand(ici.verb);
                        }
                        else
                        {
                            Marshal.ThrowExceptionForHR(WinError.E_FAIL);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Answers only GCS_VERBW (canonical verb) and GCS_HELPTEXTW (help text), for offsets 0 and
        /// 1; any other flag or offset leaves pszName untouched and returns normally.
        /// </summary>
        public void GetCommandString(UIntPtr idCmd, uint uFlags, IntPtr pReserved, StringBuilder pszName, uint cchMax)
        {
            if (AddLogRecord)
                LogManager.Write(LogManager.RecordType.Info, $"The method '{nameof(ShellContextMenu)}.{nameof(GetCommandString)}()' has been called. idCmd: {idCmd.ToString()}, (GCS)uFlags: {((GCS)uFlags).ToString()}, cchMax: {cchMax.ToString()}, pszName: {pszName.ToString()}");

            switch ((GCS)uFlags)
            {
                case GCS.GCS_VERBW:
                    {
                        switch ((int)idCmd)
                        {
                            case (int)IDM_DISPLAY:
                                {
                                    // cchMax counts the terminating null, so a name fits only when
                                    // its length is at most cchMax - 1. Otherwise
                                    // STRSAFE_E_INSUFFICIENT_BUFFER is thrown and reaches the
                                    // shell as that HRESULT.
                                    if (VerbCanonicalNameOpenInVelriNia.Length <= cchMax - 1U)
                                    {
                                        pszName.Clear();
                                        pszName.Append(VerbCanonicalNameOpenInVelriNia);
                                    }
                                    else
                                    {
                                        Marshal.ThrowExceptionForHR(WinError.STRSAFE_E_INSUFFICIENT_BUFFER);
                                    }
                                }
                                break;

                            case (int)IDM_DISPLAY + 1:
                                {
                                    if (VerbCanonicalNameApplyActionWithVelriNia.Length <= cchMax - 1U)
                                    {
                                        pszName.Clear();
                                        pszName.Append(VerbCanonicalNameApplyActionWithVelriNia);
                                    }
                                    else
                                    {
                                        Marshal.ThrowExceptionForHR(WinError.STRSAFE_E_INSUFFICIENT_BUFFER);
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // Help texts are chosen by offset in the same way and follow the same buffer rule.
                case GCS.GCS_HELPTEXTW:
                    {
                        switch ((int)idCmd)
                        {
                            case (int)IDM_DISPLAY:
                                {
                                    if (VerbHelpTextOpenInVelriNia.Length <= cchMax - 1U)
                                    {
                                        pszName.Clear();
                                        pszName.Append(VerbHelpTextOpenInVelriNia);
                                    }
                                    else
                                    {
                                        Marshal.ThrowExceptionForHR(WinError.STRSAFE_E_INSUFFICIENT_BUFFER);
                                    }
                                }
                                break;

                            case (int)IDM_DISPLAY + 1:
                                {
                                    if (VerbHelpTextApplyActionWithVelriNia.Length <= cchMax - 1U)
                                    {
                                        pszName.Clear();
                                        pszName.Append(VerbHelpTextApplyActionWithVelriNia);
                                    }
                                    else
                                    {
                                        Marshal.ThrowExceptionForHR(WinError.STRSAFE_E_INSUFFICIENT_BUFFER);
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        #endregion IShellExtInit and IContextMenu interface implementations.
    }
}
