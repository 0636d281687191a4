/*
 * Builds and keeps the catalogue of copy-menu actions. Built-in actions are created by reflection
 * from a table of ids and factory names, and custom actions are read from numbered folders under
 * ActionsFolderPath. Loading runs once, on a background task started by the first caller; the
 * public catalogue methods wait for it, then work under SyncRoot on the shared action list and the
 * per-id state map. Each action's enabled flag, usage count, last use and, for built-ins, deletion
 * live together in one state.json, which is rewritten after updates, deletes, sorting and at
 * Dispose; each action's definition, source and logo live in a folder of its own. The entry-type
 * helpers decide whether clipboard data of one type can be turned into a type an action accepts,
 * and do that conversion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Manager.Core.Actions;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// The catalogue of copy-menu actions: the built-in actions the factories of this class create,
    /// plus the user's own actions, each stored in a folder of its own under ActionsFolderPath. The
    /// catalogue loads once, in the background, on first use.
    /// </summary>
    public static partial class CopyMenuManager
    {
        /// <summary>
        /// Ids from here on belong to actions the user created.
        /// </summary>
        private const int FirstCustomActionId = 10000;

        /// <summary>
        /// File names used inside each action's own folder, which GetCopyMenuActionFolder names by
        /// the action's id.
        /// </summary>
        private const string ActionFileName = "action.json";
        private const string SourceFileName = "source.txt";
        private const string LogoFileName = "logo.png";
        /// <summary>
        /// Unlike the three names above, state.json sits directly in ActionsFolderPath and holds
        /// the states of all actions, keyed by id.
        /// </summary>
        private const string StateFileName = "state.json";

        /// <summary>
        /// Guards _loader, _copyMenuActions and _states; file reads and writes happen outside it.
        /// </summary>
        private static readonly object SyncRoot = new object();
        /// <summary>
        /// Replaced as a whole when loading succeeds and stays empty if loading fails; getters hand
        /// out copies of the list that hold the same action objects.
        /// </summary>
        private static List<CopyMenuAction> _copyMenuActions = new List<CopyMenuAction>();
        /// <summary>
        /// Entries are created on demand by GetState. A built-in action's entry outlives its
        /// deletion, with Deleted set, so that the next load skips that action.
        /// </summary>
        private static Dictionary<int, ActionState> _states = new Dictionary<int, ActionState>();
        /// <summary>
        /// Null until the first StartLoading call and never reset afterwards, so the catalogue
        /// loads at most once per process.
        /// </summary>
        private static Task _loader;
        /// <summary>
        /// Holds the keys from the latest KeepModifierKeys call; it is read and written without the
        /// lock.
        /// </summary>
        private static Keys _modifierKeys;

        /// <summary>
        /// The folder of the actions' data: the application data folder's "Actions".
        /// </summary>
        public static string ActionsFolderPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VelriNia", "Actions");

        /// <summary>
        /// The largest logo an action can have.
        /// </summary>
        public static Size MaxCopyMenuActionImageSize { get; } = new Size(20, 20);

        /// <summary>
        /// Raised once the catalogue has loaded.
        /// </summary>
        public static event EventHandler ExtensionLoadingCompleted;

        /// <summary>
        /// Reading this property starts the background load if it has not started yet, so a first
        /// read kicks off loading and reports true while it runs.
        /// </summary>
        public static bool CopyMenuActionsLoaderIsBusy
        {
            get
            {
                var loader = StartLoading();
                return !loader.IsCompleted;
            }
        }

        #region Built-in actions

        /// <summary>
        /// Each provider pairs a display name, a URL pattern whose {0} receives the text, and a
        /// 20×20 icon. The array index fixes the action id as 100 + index, so the third entry gets
        /// id 102; inserting an entry in the middle shifts the ids, and so the saved states, of
        /// every later entry.
        /// </summary>
        private static readonly SearchProvider[] SearchProviders =
        {
            new SearchProvider("Google", "https://www.google.com/search?q={0}", Properties.Resources.google_icon_20x20),
            new SearchProvider("Bing", "https://www.bing.com/search?q={0}", Properties.Resources.bing_icon_20x20),
            new SearchProvider("DuckDuckGo", "https://duckduckgo.com/?q={0}", Properties.Resources.duckduckgo_icon_20x20),
            new SearchProvider("Yahoo", "https://search.yahoo.com/search?p={0}", Properties.Resources.yahoo_icon_20x20),
            new SearchProvider("Yandex", "https://yandex.com/search/?text={0}", Properties.Resources.yandex_icon_20x20),
            new SearchProvider("Baidu", "https://www.baidu.com/s?wd={0}", Properties.Resources.baidu_icon_20x20),
            new SearchProvider("Wikipedia", "https://en.wikipedia.org/w/index.php?search={0}", Properties.Resources.wikipedia_icon_20x20),
            new SearchProvider("YouTube", "https://www.youtube.com/results?search_query={0}", Properties.Resources.youtube_icon_20x20),
            new SearchProvider("Google Maps", "https://www.google.com/maps/search/{0}", Properties.Resources.google_maps_icon_20x20),
            new SearchProvider("Google Scholar", "https://scholar.google.com/scholar?q={0}", Properties.Resources.google_scholar_icon_20x20),
            new SearchProvider("Amazon", "https://www.amazon.com/s?k={0}", Properties.Resources.amazon_icon_20x20),
            new SearchProvider("eBay", "https://www.ebay.com/sch/i.html?_nkw={0}", Properties.Resources.ebay_icon_20x20),
            new SearchProvider("IMDb", "https://www.imdb.com/find?q={0}", Properties.Resources.imdb_icon_20x20),
            new SearchProvider("GitHub", "https://github.com/search?q={0}", Properties.Resources.github_icon_20x20),
            new SearchProvider("Stack Overflow", "https://stackoverflow.com/search?q={0}", Properties.Resources.stackoverflow_icon_20x20),
            new SearchProvider("PubMed", "https://pubmed.ncbi.nlm.nih.gov/?term={0}", Properties.Resources.pubmed_icon_20x20),
            new SearchProvider("Reddit", "https://www.reddit.com/search/?q={0}", Properties.Resources.reddit_icon_20x20),
            new SearchProvider("Quora", "https://www.quora.com/search?q={0}", Properties.Resources.quora_icon_20x20),
            new SearchProvider("Dictionary.com", "https://www.dictionary.com/browse/{0}", Properties.Resources.dictionary_icon_20x20),
        };

        /// <summary>
        /// Ids here are 200 + index, so the third entry gets id 202.
        /// </summary>
        private static readonly SearchProvider[] TranslateProviders =
        {
            new SearchProvider("Google Translate", "https://translate.google.com/?sl=auto&op=translate&text={0}", Properties.Resources.google_translate_20x20),
            new SearchProvider("Bing Translator", "https://www.bing.com/translator?text={0}", Properties.Resources.bing_translate_20x20),
            new SearchProvider("DeepL", "https://www.deepl.com/translator#auto/en/{0}", Properties.Resources.deepl_translate_20x20),
        };

        /// <summary>
        /// These three providers get fixed ids: 300, 310 and 311 in GetCatalogue.
        /// </summary>
        private static readonly SearchProvider TwitterProvider = new SearchProvider("Twitter", "https://twitter.com/intent/tweet?text={0}", Properties.Resources.twitter_icon_20x20);
        private static readonly SearchProvider DomaintoolsProvider = new SearchProvider("DomainTools", "https://whois.domaintools.com/{0}", Properties.Resources.domaintools_icon_20x20);
        private static readonly SearchProvider EpikProvider = new SearchProvider("Epik", "https://www.epik.com/whois/?domain={0}", Properties.Resources.epik_icon_20x20);

        /// <summary>
        /// Every built-in action: its fixed id, the factory of this class that creates it and the
        /// factory's arguments after (id, disabled). A factory whose part of the class is not built
        /// is skipped.
        /// </summary>
        private static IEnumerable<Tuple<int, string, object[]>> GetCatalogue()
        {
            // The table is rebuilt on each call; only LoadCopyMenuActions reads it.
            var catalogue = new List<Tuple<int, string, object[]>>();
            // Extra arguments are stored as given and later appended after (id, disabled) when the
            // factory is invoked.
            void Add(int id, string factory, params object[] args) => catalogue.Add(Tuple.Create(id, factory, args));

            Add(1, nameof(CreateCopyMenuActionTextHtmlEncode));
            Add(2, nameof(CreateCopyMenuActionTextHtmlDecode));
            Add(3, nameof(CreateCopyMenuActionTextCalculateMathematicalExpression));
            // With 19 providers this gives ids 100 to 118.
            for (int i = 0; i < SearchProviders.Length; i++)
                Add(100 + i, nameof(CreateCopyMenuActionTextSearch), SearchProviders[i]);
            for (int i = 0; i < TranslateProviders.Length; i++)
                Add(200 + i, nameof(CreateCopyMenuActionTextTranslate), TranslateProviders[i]);
            Add(300, nameof(CreateCopyMenuActionTextTwitter), TwitterProvider);
            Add(310, nameof(CreateCopyMenuActionWhoisSearchDomaintools), DomaintoolsProvider);
            Add(311, nameof(CreateCopyMenuActionWhoisSearchEpik), EpikProvider);
            Add(320, nameof(CreateCopyMenuActionTextSendToImgurAnonymous));
            // A name given as a string needs no matching method at compile time. When reflection
            // finds no method with that name and parameter count, CreateBuiltInAction returns null
            // and the load skips the entry.
            Add(400, "CreateCopyMenuActionSeparateTextBySpecificDelimiterTool");
            Add(401, "CreateCopyMenuActionReplaceAndRemove");
            Add(402, "CreateCopyMenuActionTextSendToBitly");
            Add(403, "CreateCopyMenuActionTextSendToPastebinAnonymous");
            Add(404, "CreateCopyMenuActionTextCreateShortUrlRebrandly");
            Add(500, "CreateCopyMenuActionImageRotate180");
            Add(501, "CreateCopyMenuActionImageRotateLeft90");
            Add(502, "CreateCopyMenuActionImageRotateRight90");
            Add(503, "CreateCopyMenuActionImageFlipVertical");
            Add(504, "CreateCopyMenuActionImageFlipHorizontal");
            // Each value below becomes the single extra factory argument. Heights 480, 720 and
            // 1080 get ids 510 to 512, the widths 520 to 523, the scales 530 to 534, the pixel
            // margins 540 to 542 and the percent margins 550 to 551.
            int id = 510;
            foreach (var height in new[] { 480, 720, 1080 })
                Add(id++, "CreateCopyMenuActionImageResize2Height", height);
            id = 520;
            foreach (var width in new[] { 640, 800, 1024, 1280 })
                Add(id++, "CreateCopyMenuActionImageResize2Width", width);
            id = 530;
            foreach (var scale in new[] { 25, 50, 75, 150, 200 })
                Add(id++, "CreateCopyMenuActionImageScale", scale);
            id = 540;
            foreach (var marginPx in new[] { 5, 10, 20 })
                Add(id++, "CreateCopyMenuActionImageResize2MarginPx", marginPx);
            id = 550;
            foreach (var marginPercent in new[] { 5, 10 })
                Add(id++, "CreateCopyMenuActionImageResize2MarginPercent", marginPercent);
            // The watermark action gets id 560 and the single argument 10.
            Add(560, "CreateCopyMenuActionWatermarkImage", 10);
            return catalogue;
        }

        #endregion

        #region Loading

        /// <summary>
        /// Starts loading the catalogue unless it has started already.
        /// </summary>
        private static Task StartLoading()
        {
            // The lock makes two first callers on different threads share one task instead of each
            // starting a load.
            lock (SyncRoot)
            {
                if (_loader == null)
                    _loader = Task.Run(() => LoadCopyMenuActions());
                return _loader;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It builds into local collections and publishes them only
        /// at the end, so readers never see a half-built catalogue.
        /// </summary>
        private static void LoadCopyMenuActions()
        {
            var actions = new List<CopyMenuAction>();
            try
            {
                // States are read before any action is created, so deleted and disabled built-ins
                // are known up front.
                var states = ReadStates();
                foreach (var entry in GetCatalogue())
                {
                    states.TryGetValue(entry.Item1, out var state);
                    // A deleted built-in action is never created at all.
                    if (state != null && state.Deleted)
                        continue;
                    var action = CreateBuiltInAction(entry.Item1, entry.Item2, entry.Item3, state != null && state.Disabled);
                    if (action == null)
                        continue;
                    // The state is applied first; a saved definition in the action's folder may
                    // then override a built-in's titles, entry types and the like. The return
                    // value is ignored here, so a built-in without a folder keeps its factory
                    // values.
                    ApplyState(action, state);
                    ApplySavedDefinition(action);
                    actions.Add(action);
                }

                // Only folders whose names parse as an int of at least 10000 are custom actions.
                // For example, "10003" is loaded, while "42" or "abc" are ignored; folders of
                // built-ins such as "101" were already handled above.
                if (Directory.Exists(ActionsFolderPath))
                {
                    foreach (var folder in Directory.GetDirectories(ActionsFolderPath))
                    {
                        if (int.TryParse(Path.GetFileName(folder), out int id) && id >= FirstCustomActionId)
                        {
                            var action = new CopyMenuAction { Id = id, ActionType = CopyMenuActionTypes.Custom };
                            // A custom action is kept only when its action.json loads and it ends
                            // up with a compiled performer.
                            if (ApplySavedDefinition(action))
                            {
                                states.TryGetValue(id, out var state);
                                ApplyState(action, state);
                                actions.Add(action);
                            }
                        }
                    }
                }

                // Both collections are published together, so the states always match the list
                // they were loaded with.
                lock (SyncRoot)
                {
                    _states = states;
                    _copyMenuActions = Sort(actions);
                }
            }
            catch (Exception ex)
            {
                // On failure the previous, initially empty, catalogue and states stay in place.
                Log.Error("CopyMenuManager.LoadCopyMenuActions() ==> Error: " + ex.Message, ex);
            }

            // Raised after success and after failure alike, on the loader's pool thread, with a
            // null sender.
            ExtensionLoadingCompleted?.Invoke(null, EventArgs.Empty);
        }

        private static CopyMenuAction CreateBuiltInAction(int id, string factoryName, object[] factoryArgs, bool disabled)
        {
            // For search entry 100, this gives the arguments (100, false, provider).
            var args = new object[] { id, disabled }.Concat(factoryArgs).ToArray();
            // Matches on name and parameter count only, among static non-public methods, and takes
            // the first match. Argument types are not compared, so a type mismatch surfaces as an
            // exception from Invoke, which is caught below.
            var factory = typeof(CopyMenuManager).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == factoryName && m.GetParameters().Length == args.Length);
            if (factory == null)
                return null;
            try
            {
                return (CopyMenuAction)factory.Invoke(null, args);
            }
            catch (Exception ex)
            {
                // Invoke wraps an exception thrown inside the factory, so the inner exception's
                // message is the useful one.
                Log.Error(string.Format("CopyMenuManager.CreateBuiltInAction({0}) ==> Error: {1}", factoryName, (ex.InnerException ?? ex).Message), ex);
                return null;
            }
        }

        #endregion

        #region Catalogue

        /// <summary>
        /// Blocks until loading ends. The returned list is new, so callers can reorder it freely,
        /// but its elements are the catalogue's own action objects.
        /// </summary>
        public static List<CopyMenuAction> GetCopyMenuActions()
        {
            StartLoading().Wait();
            lock (SyncRoot)
                return _copyMenuActions.ToList();
        }

        public static CopyMenuAction GetCopyMenuAction(int id)
        {
            // Returns null for an unknown id.
            return GetCopyMenuActions().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// The enabled actions that do the given mission.
        /// </summary>
        public static IEnumerable<CopyMenuAction> GetCopyMenuAction(CopyMenuActionMission mission)
        {
            // Mission is compared as flags: an action matches when it shares any bit with the
            // requested mission, so a request for A|B matches an action with only B.
            return GetCopyMenuActions().Where(a => !a.Disabled && (a.Mission & mission) != 0);
        }

        /// <summary>
        /// The most used actions first, then the latest used, then in catalogue order.
        /// </summary>
        public static void SortCopyMenuActions()
        {
            // After reordering, each action's current usage and enabled flag is copied into its
            // state, so the saved file reflects them.
            StartLoading().Wait();
            lock (SyncRoot)
            {
                _copyMenuActions = Sort(_copyMenuActions);
                foreach (var action in _copyMenuActions)
                    GetState(action.Id).CopyFrom(action);
            }
            SaveStates();
        }

        private static List<CopyMenuAction> Sort(IEnumerable<CopyMenuAction> actions)
        {
            // Ties go to the lower id; two unused actions with ids 3 and 101 come out as 3 then
            // 101.
            return actions.OrderByDescending(a => a.Usages).ThenByDescending(a => a.LastUsed).ThenBy(a => a.Id).ToList();
        }

        /// <summary>
        /// Stores an action the editor changed; a new (undefined) action becomes a custom action of
        /// the catalogue. False when it could not be stored.
        /// </summary>
        public static bool UpdateCopyMenuAction(CopyMenuAction copyMenuAction)
        {
            // A null action returns false at once, without waiting for the load.
            if (copyMenuAction == null)
                return false;
            StartLoading().Wait();
            try
            {
                lock (SyncRoot)
                {
                    if (copyMenuAction.IsUndefined)
                    {
                        // The new id is the larger of 10000 and one more than the highest id in
                        // the catalogue. With custom ids up to 10004 it is 10005; with only
                        // built-ins (highest 560) or an empty list it is 10000.
                        copyMenuAction.Id = Math.Max(FirstCustomActionId, _copyMenuActions.Select(a => a.Id + 1).DefaultIfEmpty(0).Max());
                        copyMenuAction.ActionType = CopyMenuActionTypes.Custom;
                        _copyMenuActions.Add(copyMenuAction);
                    }
                    else if (!_copyMenuActions.Contains(copyMenuAction))
                    {
                        var index = _copyMenuActions.FindIndex(a => a.Id == copyMenuAction.Id);
                        if (index < 0)
                            return false;
                        _copyMenuActions[index] = copyMenuAction;
                    }
                    // The state is synced from the action before anything is written, so
                    // state.json matches the in-memory catalogue.
                    GetState(copyMenuAction.Id).CopyFrom(copyMenuAction);
                }

                // Embedded actions get only their state stored; every other action also has its
                // definition, source and logo written to its folder.
                if (!(copyMenuAction is EmbeddedCopyMenuAction))
                    SaveDefinition(copyMenuAction);
                // SaveStates logs its own errors, so true can be returned even when state.json was
                // not written.
                SaveStates();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("CopyMenuManager.UpdateCopyMenuAction(CopyMenuAction) ==> Error: " + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Removes an action: a custom one with its folder; a built-in one is left out of later
        /// catalogues.
        /// </summary>
        public static bool DeleteCopyMenuAction(CopyMenuAction copyMenuAction)
        {
            // Embedded actions cannot be deleted.
            if (copyMenuAction == null || copyMenuAction is EmbeddedCopyMenuAction)
                return false;
            StartLoading().Wait();
            try
            {
                lock (SyncRoot)
                {
                    // Removal is by id, so an edited copy of an action deletes the catalogue's
                    // entry too.
                    if (_copyMenuActions.RemoveAll(a => a.Id == copyMenuAction.Id) == 0)
                        return false;
                    // A custom action's id is dropped entirely, while a built-in keeps its entry,
                    // with Deleted set, so the next load does not recreate it.
                    if (copyMenuAction.IsCustom)
                        _states.Remove(copyMenuAction.Id);
                    else
                        GetState(copyMenuAction.Id).Deleted = true;
                }

                // The folder is removed for both kinds, because a built-in action can have one
                // from earlier edits.
                var folder = GetCopyMenuActionFolder(copyMenuAction);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                SaveStates();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("CopyMenuManager.DeleteCopyMenuAction(CopyMenuAction) ==> Error: " + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// The folder an action's definition is stored in.
        /// </summary>
        public static string GetCopyMenuActionFolder(CopyMenuAction copyMenuAction)
        {
            // Action 10005, for example, lives in ActionsFolderPath\10005.
            return Path.Combine(ActionsFolderPath, copyMenuAction.Id.ToString());
        }

        public static bool CheckCopyMenuActionIconSize(Size size)
        {
            // Both sides must be at most 20 pixels: 20×16 passes, 21×10 does not.
            return size.Width <= MaxCopyMenuActionImageSize.Width && size.Height <= MaxCopyMenuActionImageSize.Height;
        }

        #endregion

        #region Modifier keys

        /// <summary>
        /// Keeps the modifier keys held when an action was chosen, for performers that read them.
        /// </summary>
        public static void KeepModifierKeys(Keys modifierKeys)
        {
            _modifierKeys = modifierKeys;
        }

        public static bool ModifierKeysContains(Keys modifierKey)
        {
            // True only when every bit of modifierKey was held. With Control|Shift kept, asking
            // for Control gives true and asking for Control|Alt gives false.
            return (_modifierKeys & modifierKey) == modifierKey;
        }

        #endregion

        #region Entry types

        /// <summary>
        /// The plain-text types that any text-like source can be cast to.
        /// </summary>
        private static readonly EntryType[] TextEntryTypes = { EntryType.Text, EntryType.UnicodeText };

        /// <summary>
        /// Whether data of entryType can be cast to one of the supported types: formatted text
        /// (RTF, HTML, CSV) and file lists to plain text, an image file to an image.
        /// </summary>
        public static bool IsEntryTypeCompatible(EntryType[] supportedEntryTypes, EntryType entryType)
        {
            if (supportedEntryTypes == null)
                return false;
            // An exact match wins before any casting rule is considered.
            if (supportedEntryTypes.Contains(entryType))
                return true;
            switch (entryType)
            {
                // Text-like sources fit any action that accepts either plain-text type; an Html
                // entry, for example, fits an action supporting only UnicodeText.
                case EntryType.Text:
                case EntryType.UnicodeText:
                case EntryType.Rtf:
                case EntryType.Html:
                case EntryType.CommaSeparatedValue:
                    return supportedEntryTypes.Any(TextEntryTypes.Contains);
                // A file list can become text, as its paths, or an image, when it names one image
                // file.
                case EntryType.File:
                    return supportedEntryTypes.Any(TextEntryTypes.Contains) || supportedEntryTypes.Contains(EntryType.Image);
                // Any other source, such as an Image entry offered to a text-only action, is not
                // compatible.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Casts data of sourceEntryType to targetEntryType; false when it cannot be cast.
        /// </summary>
        public static bool CastEntryData(object data, EntryType sourceEntryType, EntryType targetEntryType, out object modifiedData)
        {
            modifiedData = null;
            try
            {
                // Same type: the data passes through unchanged, and null data still ends in false.
                if (sourceEntryType == targetEntryType)
                {
                    modifiedData = data;
                }
                else if (TextEntryTypes.Contains(targetEntryType))
                {
                    switch (sourceEntryType)
                    {
                        case EntryType.Text:
                        case EntryType.UnicodeText:
                        case EntryType.CommaSeparatedValue:
                            // Data that is not a string yields null and so false.
                            modifiedData = data as string;
                            break;
                        case EntryType.Html:
                            if (data is string html)
                                modifiedData = VelriNia.Helpers.Helpers.Html2PlainText(html);
                            break;
                        case EntryType.Rtf:
                            if (data is string rtf)
                            {
                                // The RichTextBox parses the RTF and its Text property gives the
                                // plain text; the control is disposed right after.
                                using (var richTextBox = new RichTextBox())
                                {
                                    richTextBox.Rtf = rtf;
                                    modifiedData = richTextBox.Text;
                                }
                            }
                            break;
                        case EntryType.File:
                            // Paths are joined one per line, so two files give two lines; an empty
                            // list leaves the result null.
                            var paths = GetFilePaths(data);
                            if (paths.Count > 0)
                                modifiedData = string.Join(Environment.NewLine, paths);
                            break;
                    }
                }
                else if (targetEntryType == EntryType.Image && sourceEntryType == EntryType.File)
                {
                    // Only a single existing file is turned into an image; two or more paths give
                    // false.
                    var paths = GetFilePaths(data);
                    if (paths.Count == 1 && File.Exists(paths[0]))
                    {
                        // The Bitmap copy lets the loaded image be disposed, which releases the
                        // file that Image.FromFile keeps open.
                        using (var image = Image.FromFile(paths[0]))
                            modifiedData = new Bitmap(image);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unreadable RTF, HTML or image data ends here and gives false.
                Log.Error(string.Format("CopyMenuManager.CastEntryData(Object, {0}, {1}) ==> Error: {2}", sourceEntryType, targetEntryType, ex.Message), ex);
                modifiedData = null;
            }
            // Combinations not handled above, such as Image to text, leave the result null and so
            // return false.
            return modifiedData != null;
        }

        private static List<string> GetFilePaths(object data)
        {
            // A string is tested first because it is also enumerable, of chars, and would
            // otherwise yield no paths.
            if (data is string path)
                return new List<string> { path };
            if (data is System.Collections.IEnumerable items)
                return items.OfType<string>().ToList();
            return new List<string>();
        }

        #endregion

        #region Storage

        /// <summary>
        /// What is stored of every action: enabled or not, its use, deleted (built-in only).
        /// </summary>
        private class ActionState
        {
            public bool Disabled { get; set; }
            public int Usages { get; set; }
            public DateTime LastUsed { get; set; }
            public bool Deleted { get; set; }

            /// <summary>
            /// Deleted is left untouched, so a built-in keeps its deletion mark however often usage
            /// is synced.
            /// </summary>
            public void CopyFrom(CopyMenuAction action)
            {
                Disabled = action.Disabled;
                Usages = action.Usages;
                LastUsed = action.LastUsed;
            }
        }

        /// <summary>
        /// The stored definition of an action the user created or edited.
        /// </summary>
        private class ActionDefinition
        {
            /// <summary>
            /// Serialized to action.json; the source and the logo are kept in separate files beside
            /// it.
            /// </summary>
            public Dictionary<LanguageShortName, string> Titles { get; set; }
            public Dictionary<LanguageShortName, string> Descriptions { get; set; }
            public CodeDomManager.CodeDomProviderLanguages SourceLanguage { get; set; }
            public EntryType[] SupportedEntryTypes { get; set; }
            public EntryType? OutputEntryType { get; set; }
            public CopyMenuActionMission Mission { get; set; }
            public string GroupId { get; set; }
            public DateTime Created { get; set; }
        }

        /// <summary>
        /// Creates the entry when it is missing. Every caller in this class holds SyncRoot while
        /// calling it.
        /// </summary>
        private static ActionState GetState(int id)
        {
            if (!_states.TryGetValue(id, out var state))
                _states[id] = state = new ActionState();
            return state;
        }

        /// <summary>
        /// A null state leaves the values the factory or constructor gave.
        /// </summary>
        private static void ApplyState(CopyMenuAction action, ActionState state)
        {
            if (state == null)
                return;
            action.Disabled = state.Disabled;
            action.Usages = state.Usages;
            action.LastUsed = state.LastUsed;
        }

        /// <summary>
        /// A missing or unreadable file, or a JSON null, gives an empty map, so every action then
        /// starts enabled, unused and undeleted.
        /// </summary>
        private static Dictionary<int, ActionState> ReadStates()
        {
            var path = Path.Combine(ActionsFolderPath, StateFileName);
            try
            {
                if (File.Exists(path))
                    return JsonConvert.DeserializeObject<Dictionary<int, ActionState>>(File.ReadAllText(path)) ?? new Dictionary<int, ActionState>();
            }
            catch (Exception ex)
            {
                Log.Error("CopyMenuManager.ReadStates() ==> Error: " + ex.Message, ex);
            }
            return new Dictionary<int, ActionState>();
        }

        /// <summary>
        /// The JSON is taken as a snapshot under the lock and written outside it; failures are only
        /// logged.
        /// </summary>
        private static void SaveStates()
        {
            try
            {
                string json;
                lock (SyncRoot)
                    json = JsonConvert.SerializeObject(_states, Formatting.Indented);
                Directory.CreateDirectory(ActionsFolderPath);
                File.WriteAllText(Path.Combine(ActionsFolderPath, StateFileName), json);
            }
            catch (Exception ex)
            {
                Log.Error("CopyMenuManager.SaveStates() ==> Error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Exceptions here are not caught; they reach UpdateCopyMenuAction, which reports false.
        /// </summary>
        private static void SaveDefinition(CopyMenuAction action)
        {
            var folder = GetCopyMenuActionFolder(action);
            Directory.CreateDirectory(folder);
            var definition = new ActionDefinition
            {
                Titles = action.Titles,
                Descriptions = action.Descriptions,
                SourceLanguage = action.SourceLanguage,
                SupportedEntryTypes = action.SupportedEntryTypes,
                OutputEntryType = action.OutputEntryType,
                Mission = action.Mission,
                GroupId = action.GroupId,
                Created = action.Created
            };
            File.WriteAllText(Path.Combine(folder, ActionFileName), JsonConvert.SerializeObject(definition, Formatting.Indented));
            // A null source is written as an empty file, which ApplySavedDefinition treats as
            // having no source.
            File.WriteAllText(Path.Combine(folder, SourceFileName), action.SourceCode ?? string.Empty);
            var logoPath = Path.Combine(folder, LogoFileName);
            // The logo is copied into a new Bitmap and saved as PNG whatever its original format.
            // With no logo, an older logo.png is removed so that it does not return on the next
            // load.
            if (action.Logo != null)
            {
                using (var logo = new Bitmap(action.Logo))
                    logo.Save(logoPath, ImageFormat.Png);
            }
            else if (File.Exists(logoPath))
            {
                File.Delete(logoPath);
            }
        }

        /// <summary>
        /// Applies the stored definition of the action's folder, compiling its source again when it
        /// differs from the action's. False when there is none or its source does not compile.
        /// </summary>
        private static bool ApplySavedDefinition(CopyMenuAction action)
        {
            var folder = GetCopyMenuActionFolder(action);
            var definitionPath = Path.Combine(folder, ActionFileName);
            // Without action.json the action is left unchanged and false is returned.
            if (!File.Exists(definitionPath))
                return false;
            try
            {
                var definition = JsonConvert.DeserializeObject<ActionDefinition>(File.ReadAllText(definitionPath));
                var sourcePath = Path.Combine(folder, SourceFileName);
                var sourceCode = File.Exists(sourcePath) ? File.ReadAllText(sourcePath) : null;
                // Compilation happens only for non-embedded actions with non-blank stored source,
                // and only when that source or its language differs from the action's, or when the
                // action has no performer yet, as with every custom action made during loading.
                if (!(action is EmbeddedCopyMenuAction) && !string.IsNullOrWhiteSpace(sourceCode) &&
                    (sourceCode != action.SourceCode || definition.SourceLanguage != action.SourceLanguage || action.Source == null))
                {
                    var source = CodeDomManager.CreatePerformer(sourceCode, definition.SourceLanguage, out string message);
                    // On a compile failure the action keeps its previous source and performer.
                    if (source == null)
                    {
                        Log.Warning(string.Format("CopyMenuManager: the action {0} was not compiled: {1}", action.Id, message));
                        return false;
                    }
                    action.Source = source;
                    action.SourceCode = sourceCode;
                    action.SourceLanguage = definition.SourceLanguage;
                }
                // A custom action whose source.txt is blank or missing never gets a performer, so
                // it is dropped at load.
                if (action.Source == null)
                    return false;

                // Titles and descriptions are merged per language: languages absent from the file
                // keep their current text, and null texts are stored as empty strings.
                foreach (var title in definition.Titles ?? new Dictionary<LanguageShortName, string>())
                    action.Titles[title.Key] = title.Value ?? string.Empty;
                foreach (var description in definition.Descriptions ?? new Dictionary<LanguageShortName, string>())
                    action.Descriptions[description.Key] = description.Value ?? string.Empty;
                // Entry types fall back to the action's own when the file has none. The remaining
                // fields are overwritten as stored, even with defaults.
                action.SupportedEntryTypes = definition.SupportedEntryTypes ?? action.SupportedEntryTypes;
                action.OutputEntryType = definition.OutputEntryType;
                action.Mission = definition.Mission;
                action.GroupId = definition.GroupId;
                action.Created = definition.Created;
                var logoPath = Path.Combine(folder, LogoFileName);
                if (File.Exists(logoPath))
                {
                    // Copied so that the logo file is not held open.
                    using (var logo = Image.FromFile(logoPath))
                        action.Logo = new Bitmap(logo);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Fields set before the error, such as a newly compiled source, stay set on the
                // action.
                Log.Error("CopyMenuManager.ApplySavedDefinition(CopyMenuAction) ==> Error: " + ex.Message, ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Stores the actions' use at exit.
        /// </summary>
        public static void Dispose()
        {
            lock (SyncRoot)
            {
                // If loading has not finished, nothing is saved, so this does not wait on a
                // running load.
                if (_loader == null || !_loader.IsCompleted)
                    return;
                // Copies each action's current usage and enabled flag into its state before the
                // single write below.
                foreach (var action in _copyMenuActions)
                    GetState(action.Id).CopyFrom(action);
            }
            SaveStates();
        }
    }
}
