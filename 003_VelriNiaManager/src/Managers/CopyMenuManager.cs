/*
 * Builds the copy-menu actions that work on text or, in one case, images: HTML encode and decode,
 * expression calculation, web search, WHOIS lookup, translation, a tweet link and an image upload.
 * Each factory fills two dictionaries keyed by LanguageShortName for eight interface languages,
 * one holding the menu label and one holding a second text per language. It then asks a
 * CodeDomManager generator, imported statically, for a performer object, and the generator returns
 * that object's source code through an out parameter. If the performer is null the factory returns
 * null instead of an action, so callers must expect null. Otherwise the pieces go to the
 * CopyMenuAction constructor together with the caller's id and disabled flag, a source-language
 * tag matching the generator, the accepted entry types, the creation time and the performer name,
 * and some actions are then given a GroupId.
 */
using VelriNia.Common.Types;
using VelriNia.Manager.Core.Actions;
using System.Collections.Generic;
using System.Drawing;
using static VelriNia.Manager.Managers.CodeDomManager;

namespace VelriNia.Manager.Managers
{
    public static partial class CopyMenuManager
    {
        /// <summary>
        /// Builds the HTML-encode action. Its performer comes from a generator it shares with the
        /// decode action; it passes true where the decode factory passes false, so that flag is
        /// what tells the shared generator which direction to build.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextHtmlEncode(int id, bool disabled)
        {
            // A collection initializer calls Add for each entry, so a repeated language key would
            // throw ArgumentException while the action is being built; each of the eight languages
            // appears exactly once here.
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Encode HTML" },
                { LanguageShortName.Es, "Encode HTML" },
                { LanguageShortName.Fr, "Encode HTML" },
                { LanguageShortName.De, "Encode HTML" },
                { LanguageShortName.Nl, "Encode HTML" },
                { LanguageShortName.Pt, "Encode HTML" },
                { LanguageShortName.Ru, "Кодировать HTML" },
                { LanguageShortName.Uk, "Кодувати HTML" }
            };
            // This dictionary holds the same strings as the labels, but it is a separate instance,
            // so editing one leaves the other unchanged.
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Encode HTML" },
                { LanguageShortName.Es, "Encode HTML" },
                { LanguageShortName.Fr, "Encode HTML" },
                { LanguageShortName.De, "Encode HTML" },
                { LanguageShortName.Nl, "Encode HTML" },
                { LanguageShortName.Pt, "Encode HTML" },
                { LanguageShortName.Ru, "Кодировать HTML" },
                { LanguageShortName.Uk, "Кодувати HTML" }
            };
            // The performer name is both passed to the generator and stored on the action. Both
            // uses read this one variable, so they cannot drift apart.
            string performerName = "TextHtmlEncode";
            // sourceCode is declared inline as the out argument. It is only read after the null
            // check, where it is stored on the action next to the performer.
            object performer = CreateCSharpPerformerObjectTextHtmlEncodeDecode(out string sourceCode, true, performerName);
            // When the generator yields null, no action is created and the caller receives null.
            // The icon Bitmap is created inside the constructor call below, so none is allocated
            // on this path.
            if (performer == null)
                return null;
            // new Bitmap(Image) copies the resource image, so each action owns a separate bitmap.
            // The action is tagged C# to match the generator, accepts Text and UnicodeText
            // entries, is of type Basic, and is stamped with DateTime.Now, the local time at which
            // the factory ran.
            return new CopyMenuAction(new Bitmap(Properties.Resources.encode_icon_20x20), id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.CSharp, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, false, CopyMenuActionMission.Undefined);
        }
        /// <summary>
        /// Mirrors the encode factory. It uses the same dictionary shape, the same generator and
        /// the same constructor arguments, apart from the decode strings, the decode icon and the
        /// performer name.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextHtmlDecode(int id, bool disabled)
        {
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Decode HTML" },
                { LanguageShortName.Es, "Decode HTML" },
                { LanguageShortName.Fr, "Decode HTML" },
                { LanguageShortName.De, "Decode HTML" },
                { LanguageShortName.Nl, "Decode HTML" },
                { LanguageShortName.Pt, "Decode HTML" },
                { LanguageShortName.Ru, "Декодировать HTML" },
                { LanguageShortName.Uk, "Декодувати HTML" }
            };
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Decode HTML" },
                { LanguageShortName.Es, "Decode HTML" },
                { LanguageShortName.Fr, "Decode HTML" },
                { LanguageShortName.De, "Decode HTML" },
                { LanguageShortName.Nl, "Decode HTML" },
                { LanguageShortName.Pt, "Decode HTML" },
                { LanguageShortName.Ru, "Декодировать HTML" },
                { LanguageShortName.Uk, "Декодувати HTML" }
            };
            string performerName = "TextHtmlDecode";
            // Apart from the performer name, passing false here instead of true is the only
            // difference from the encode factory's generator call.
            object performer = CreateCSharpPerformerObjectTextHtmlEncodeDecode(out string sourceCode, false, performerName);
            if (performer == null)
                return null;
            return new CopyMenuAction(new Bitmap(Properties.Resources.decode_icon_20x20), id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.CSharp, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, false, CopyMenuActionMission.Undefined);
        }
        /// <summary>
        /// Builds the expression-calculation action. Unlike the HTML actions, its second dictionary
        /// holds a descriptive sentence rather than repeating the label, and the finished action is
        /// placed in a group.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextCalculateMathematicalExpression(int id, bool disabled)
        {
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Calculate mathematical expression" },
                { LanguageShortName.Es, "Calculate mathematical expression" },
                { LanguageShortName.Fr, "Calculate mathematical expression" },
                { LanguageShortName.De, "Calculate mathematical expression" },
                { LanguageShortName.Nl, "Calculate mathematical expression" },
                { LanguageShortName.Pt, "Calculate mathematical expression" },
                { LanguageShortName.Ru, "Рассчитать математическое выражение" },
                { LanguageShortName.Uk, "Розрахувати математичний вираз" }
            };
            // Six of the eight entries hold the same English sentence; only Ru and Uk are
            // translated.
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Calculates result if the selected text is a simple equation" },
                { LanguageShortName.Es, "Calculates result if the selected text is a simple equation" },
                { LanguageShortName.Fr, "Calculates result if the selected text is a simple equation" },
                { LanguageShortName.De, "Calculates result if the selected text is a simple equation" },
                { LanguageShortName.Nl, "Calculates result if the selected text is a simple equation" },
                { LanguageShortName.Pt, "Calculates result if the selected text is a simple equation" },
                { LanguageShortName.Ru, "Вычисляет результат, если выделенный текст является простым уравнением" },
                { LanguageShortName.Uk, "Обчислює результат, якщо вибраний текст є простим рівнянням" }
            };
            string performerName = "CalculateMathematicalExpression";
            // This generator takes no flag and no URL, only the out parameter and the performer
            // name.
            object performer = CreateCSharpPerformerObjectTextCalculateMathematicalExpression(out string sourceCode, performerName);
            if (performer == null)
                return null;
            // The object initializer sets GroupId after the constructor has run.
            // "AnalyzeSelectionGroup" is a plain string, so the compiler cannot catch a
            // misspelling of it.
            return new CopyMenuAction(new Bitmap(Properties.Resources.calculator_icon_20x20), id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.CSharp, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, false, CopyMenuActionMission.Undefined) { GroupId = "AnalyzeSelectionGroup" };
        }
        /// <summary>
        /// Convenience overload for callers that only have a SearchProvider. It supplies the
        /// default search generator as the SearchPerformerProvider and passes everything to the
        /// four-argument overload, which does all of the building.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextSearch(int id, bool disabled, SearchProvider searchProvider)
        {
            // The lambda captures searchProvider and forwards the out parameter, so the code
            // generator's source text reaches the shared overload unchanged. The shared overload
            // tags the action C#, so the generator is the C# one.
            return CreateCopyMenuActionTextSearch(id, disabled, searchProvider, (out string p) => CodeDomManager.CreateCSharpPerformerObjectTextSearch(out p, searchProvider.Url, "TextSearch" + searchProvider.Name));
        }
        /// <summary>
        /// Shared builder for search actions whose performer comes from a caller-supplied
        /// SearchPerformerProvider delegate. The delegate is called like a function with an out
        /// string for the source code, and it runs once per call, after both dictionaries are
        /// filled.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextSearch(int id, bool disabled, SearchProvider searchProvider, SearchPerformerProvider performerProvider)
        {
            // The label is the provider's name in every language, so the menu shows the same text
            // whatever the interface language is.
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, searchProvider.Name },
                { LanguageShortName.Es, searchProvider.Name },
                { LanguageShortName.Fr, searchProvider.Name },
                { LanguageShortName.De, searchProvider.Name },
                { LanguageShortName.Nl, searchProvider.Name },
                { LanguageShortName.Pt, searchProvider.Name },
                { LanguageShortName.Ru, searchProvider.Name },
                { LanguageShortName.Uk, searchProvider.Name }
            };
            // The search text puts a per-language word in front of the provider's name; for a
            // provider named X, the En entry is "Search - X" and the Nl entry is "Zoeken - X".
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Search - " + searchProvider.Name },
                { LanguageShortName.Es, "Search - " + searchProvider.Name },
                { LanguageShortName.Fr, "Buscar - " + searchProvider.Name },
                { LanguageShortName.De, "Chercher - " + searchProvider.Name },
                { LanguageShortName.Nl, "Zoeken - " + searchProvider.Name },
                { LanguageShortName.Pt, "Procurar - " + searchProvider.Name },
                { LanguageShortName.Ru, "Поиск - " + searchProvider.Name },
                { LanguageShortName.Uk, "Пошук - " + searchProvider.Name }
            };
            // This name is built separately from the string that the three-argument overload's
            // lambda passes to the generator. Both give "TextSearch" plus the provider name, but
            // changing one does not change the other.
            string performerName = "TextSearch" + searchProvider.Name;
            // Invoke runs the delegate synchronously, and whatever it writes to sourceCode is
            // stored unchanged on the action. If performerProvider is null, this call throws
            // NullReferenceException before any action exists.
            object performer = performerProvider.Invoke(out string sourceCode);
            if (performer == null)
                return null;
            // Unlike the fixed text actions, this one passes the provider's own Icon object as is
            // rather than a new Bitmap. Its mission is TextUploadService, and GroupId places it in
            // "SearchGroup".
            return new CopyMenuAction(searchProvider.Icon, id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.CSharp, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, false, CopyMenuActionMission.TextUploadService) { GroupId = "SearchGroup" };
        }
        /// <summary>
        /// Same as the four-argument search builder, except that the stored source is tagged
        /// JScript. The caller always supplies the performerProvider, because no default generator
        /// is chosen here.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextSearchJS(int id, bool disabled, SearchProvider searchProvider, SearchPerformerProvider performerProvider)
        {
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, searchProvider.Name },
                { LanguageShortName.Es, searchProvider.Name },
                { LanguageShortName.Fr, searchProvider.Name },
                { LanguageShortName.De, searchProvider.Name },
                { LanguageShortName.Nl, searchProvider.Name },
                { LanguageShortName.Pt, searchProvider.Name },
                { LanguageShortName.Ru, searchProvider.Name },
                { LanguageShortName.Uk, searchProvider.Name }
            };
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Search - " + searchProvider.Name },
                { LanguageShortName.Es, "Search - " + searchProvider.Name },
                { LanguageShortName.Fr, "Buscar - " + searchProvider.Name },
                { LanguageShortName.De, "Chercher - " + searchProvider.Name },
                { LanguageShortName.Nl, "Zoeken - " + searchProvider.Name },
                { LanguageShortName.Pt, "Procurar - " + searchProvider.Name },
                { LanguageShortName.Ru, "Поиск - " + searchProvider.Name },
                { LanguageShortName.Uk, "Пошук - " + searchProvider.Name }
            };
            string performerName = "TextSearch" + searchProvider.Name;
            // As in the C# builder, a null result from the delegate makes this method return null.
            object performer = performerProvider.Invoke(out string sourceCode);
            if (performer == null)
                return null;
            // CodeDomProviderLanguages.JScript is the only constructor argument that differs from
            // the C# search builder; the icon, mission and group handling are the same.
            return new CopyMenuAction(searchProvider.Icon, id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.JScript, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, false, CopyMenuActionMission.TextUploadService) { GroupId = "SearchGroup" };
        }
        /// <summary>
        /// Builds a WHOIS lookup action for the given provider. Its label and search text are fixed
        /// English strings in all eight languages and do not use the provider's name, although that
        /// name still goes into the performer name.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionWhoisSearchDomaintools(int id, bool disabled, SearchProvider searchProvider)
        {
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "WHOIS search: DomainTools" },
                { LanguageShortName.Es, "WHOIS search: DomainTools" },
                { LanguageShortName.Fr, "WHOIS search: DomainTools" },
                { LanguageShortName.De, "WHOIS search: DomainTools" },
                { LanguageShortName.Nl, "WHOIS search: DomainTools" },
                { LanguageShortName.Pt, "WHOIS search: DomainTools" },
                { LanguageShortName.Ru, "WHOIS search: DomainTools" },
                { LanguageShortName.Uk, "WHOIS search: DomainTools" }
            };
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Look up the WHOIS information with DomainTools" },
                { LanguageShortName.Es, "Look up the WHOIS information with DomainTools" },
                { LanguageShortName.Fr, "Look up the WHOIS information with DomainTools" },
                { LanguageShortName.De, "Look up the WHOIS information with DomainTools" },
                { LanguageShortName.Nl, "Look up the WHOIS information with DomainTools" },
                { LanguageShortName.Pt, "Look up the WHOIS information with DomainTools" },
                { LanguageShortName.Ru, "Look up the WHOIS information with DomainTools" },
                { LanguageShortName.Uk, "Look up the WHOIS information with DomainTools" }
            };
            // For a provider named X, the performer name is "WhoisSearchDomaintoolsX".
            string performerName = "WhoisSearchDomaintools" + searchProvider.Name;
            // A dedicated JScript generator receives the provider's Url and the performer name,
            // and the source it returns is stored with a JScript tag to match.
            object performer = CreateJScriptPerformerObjectWhoisSearchDomaintools(out string sourceCode, searchProvider.Url, performerName);
            if (performer == null)
                return null;
            // Unlike the search, translate and tweet actions, the two WHOIS actions pass true for
            // the flag just before the mission, and neither sets a GroupId.
            return new CopyMenuAction(searchProvider.Icon, id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.JScript, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, true, CopyMenuActionMission.TextUploadService);
        }
        /// <summary>
        /// Has the same shape as the DomainTools factory, with Epik strings, an Epik performer-name
        /// prefix and the Epik JScript generator.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionWhoisSearchEpik(int id, bool disabled, SearchProvider searchProvider)
        {
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "WHOIS search: Epik" },
                { LanguageShortName.Es, "WHOIS search: Epik" },
                { LanguageShortName.Fr, "WHOIS search: Epik" },
                { LanguageShortName.De, "WHOIS search: Epik" },
                { LanguageShortName.Nl, "WHOIS search: Epik" },
                { LanguageShortName.Pt, "WHOIS search: Epik" },
                { LanguageShortName.Ru, "WHOIS search: Epik" },
                { LanguageShortName.Uk, "WHOIS search: Epik" }
            };
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Look up the WHOIS information with Epik" },
                { LanguageShortName.Es, "Look up the WHOIS information with Epik" },
                { LanguageShortName.Fr, "Look up the WHOIS information with Epik" },
                { LanguageShortName.De, "Look up the WHOIS information with Epik" },
                { LanguageShortName.Nl, "Look up the WHOIS information with Epik" },
                { LanguageShortName.Pt, "Look up the WHOIS information with Epik" },
                { LanguageShortName.Ru, "Look up the WHOIS information with Epik" },
                { LanguageShortName.Uk, "Look up the WHOIS information with Epik" }
            };
            // For a provider named X, the performer name is "WhoisSearchEpikX".
            string performerName = "WhoisSearchEpik" + searchProvider.Name;
            object performer = CreateJScriptPerformerObjectWhoisSearchEpik(out string sourceCode, searchProvider.Url, performerName);
            if (performer == null)
                return null;
            return new CopyMenuAction(searchProvider.Icon, id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.JScript, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, true, CopyMenuActionMission.TextUploadService);
        }
        /// <summary>
        /// Builds a translate action. Its performer comes from the same C# generator as the plain
        /// search action and is fed this provider's Url, so only the URL, the names and the labels
        /// set it apart from a search action.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextTranslate(int id, bool disabled, SearchProvider searchProvider)
        {
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, searchProvider.Name },
                { LanguageShortName.Es, searchProvider.Name },
                { LanguageShortName.Fr, searchProvider.Name },
                { LanguageShortName.De, searchProvider.Name },
                { LanguageShortName.Nl, searchProvider.Name },
                { LanguageShortName.Pt, searchProvider.Name },
                { LanguageShortName.Ru, searchProvider.Name },
                { LanguageShortName.Uk, searchProvider.Name }
            };
            // Only Ru and Uk translate the leading word; the other six entries use "Translate - "
            // followed by the provider name.
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Translate - " + searchProvider.Name },
                { LanguageShortName.Es, "Translate - " + searchProvider.Name },
                { LanguageShortName.Fr, "Translate - " + searchProvider.Name },
                { LanguageShortName.De, "Translate - " + searchProvider.Name },
                { LanguageShortName.Nl, "Translate - " + searchProvider.Name },
                { LanguageShortName.Pt, "Translate - " + searchProvider.Name },
                { LanguageShortName.Ru, "Перевести - " + searchProvider.Name },
                { LanguageShortName.Uk, "Перекласти - " + searchProvider.Name }
            };
            // The performer name is "CreateCopyMenuActionTextTranslate" followed by the provider
            // name, for example "CreateCopyMenuActionTextTranslateX" for a provider named X.
            string performerName = "CreateCopyMenuActionTextTranslate" + searchProvider.Name;
            object performer = CreateCSharpPerformerObjectTextSearch(out string sourceCode, searchProvider.Url, performerName);
            if (performer == null)
                return null;
            // GroupId "TranslateGroup" keeps translate actions apart from the search group, even
            // though both use the same generator and the TextUploadService mission.
            return new CopyMenuAction(searchProvider.Icon, id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.CSharp, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, false, CopyMenuActionMission.TextUploadService) { GroupId = "TranslateGroup" };
        }
        /// <summary>
        /// Builds a tweet action with the C# search generator and the provider's Url. The label and
        /// search text are the same "Tweet it - " string plus the provider name in all languages.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextTwitter(int id, bool disabled, SearchProvider searchProvider)
        {
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Es, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Fr, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.De, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Nl, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Pt, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Ru, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Uk, "Tweet it - " + searchProvider.Name }
            };
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Es, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Fr, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.De, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Nl, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Pt, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Ru, "Tweet it - " + searchProvider.Name },
                { LanguageShortName.Uk, "Tweet it - " + searchProvider.Name }
            };
            // The parentheses around the literal have no effect; the name is "TextTwitter"
            // followed by the provider name.
            string performerName = ("TextTwitter") + searchProvider.Name;
            object performer = CreateCSharpPerformerObjectTextSearch(out string sourceCode, searchProvider.Url, performerName);
            if (performer == null)
                return null;
            // Unlike the search and translate actions built from the same generator, this action
            // gets no GroupId.
            return new CopyMenuAction(searchProvider.Icon, id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.CSharp, new EntryType[] { EntryType.Text, EntryType.UnicodeText }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, false, CopyMenuActionMission.TextUploadService);
        }
        /// <summary>
        /// Builds the anonymous image-upload action. It takes no SearchProvider, so its icon is a
        /// copy of an embedded resource and its generator needs only the performer name.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextSendToImgurAnonymous(int id, bool disabled)
        {
            Dictionary<LanguageShortName, string> displayTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Send to Imgur" },
                { LanguageShortName.Es, "Send to Imgur" },
                { LanguageShortName.Fr, "Send to Imgur" },
                { LanguageShortName.De, "Send to Imgur" },
                { LanguageShortName.Nl, "Send to Imgur" },
                { LanguageShortName.Pt, "Send to Imgur" },
                { LanguageShortName.Ru, "Отправить в Imgur" },
                { LanguageShortName.Uk, "Надіслати в Imgur" }
            };
            Dictionary<LanguageShortName, string> searchTextPairs = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Upload to Imgur and copy URL" },
                { LanguageShortName.Es, "Upload to Imgur and copy URL" },
                { LanguageShortName.Fr, "Upload to Imgur and copy URL" },
                { LanguageShortName.De, "Upload to Imgur and copy URL" },
                { LanguageShortName.Nl, "Upload to Imgur and copy URL" },
                { LanguageShortName.Pt, "Upload to Imgur and copy URL" },
                { LanguageShortName.Ru, "Отправить в Imgur и скопировать URL" },
                { LanguageShortName.Uk, "Upload to Imgur and copy URL" }
            };
            string performerName = "TextSendToImgurAnonymous";
            // This generator receives only the out parameter and the performer name; no URL or
            // flag is passed.
            object performer = CreateCSharpPerformerObjectTextSendToImgurAnonymous(out string sourceCode, performerName);
            if (performer == null)
                return null;
            // Input is restricted to Image entries, and OutputEntryType is Text: the result is
            // the URL of the uploaded image. Every other action here leaves OutputEntryType at its
            // default. The mission is ImageUploadService rather than TextUploadService.
            return new CopyMenuAction(new Bitmap(Properties.Resources.imgur_icon_20x20), id, displayTextPairs, searchTextPairs, performer, sourceCode, CodeDomProviderLanguages.CSharp, new EntryType[] { EntryType.Image }, disabled, CopyMenuActionTypes.Basic, false, 0, System.DateTime.Now, performerName, false, CopyMenuActionMission.ImageUploadService) { OutputEntryType = EntryType.Text };
        }
    }
}
