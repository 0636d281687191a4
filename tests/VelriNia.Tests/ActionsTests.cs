/*
 * These tests run the copy-menu catalogue, the CodeDom performers and the emoji and translator
 * managers against real files and a local web server. The static constructor points the catalogue
 * at a folder of its own before any test reads it. ReloadCatalogue stands in for a restart so that
 * stored actions can be checked on disk. All tests share the static catalogue, so an action's
 * disabled state or use count set in one test is still there in the others. Translation goes to a
 * WebServicesServer on a free loopback port, and the manager's URL is restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Managers;
using VelriNia.WebServices;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// The copy-menu actions (catalogue, built-in performers compiled with CodeDom, the user's own
    /// scripts and their storage), emoji, translation, currency rates and Bitly.
    /// </summary>
    public class ActionsTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each run gets its own folder and
        /// actions stored by one run do not appear in another.
        /// </summary>
        private static readonly string ActionsFolder = Path.Combine(Path.GetTempPath(), "VelriNiaActionsTests" + Guid.NewGuid().ToString("N"));

        static ActionsTests()
        {
            // This is set without any check, unlike Capture2Tests, which keeps a folder that is
            // already under the temp path.
            CopyMenuManager.ActionsFolderPath = ActionsFolder;
        }

        /// <summary>
        /// The next read of the catalogue loads it again from ActionsFolderPath, as at the next start.
        /// </summary>
        private static void ReloadCatalogue()
        {
            // If the private field is renamed, GetField returns null and this line throws
            // NullReferenceException instead of reloading.
            typeof(CopyMenuManager).GetField("_loader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }

        private static WebServicesServer StartServer(IRoute route)
        {
            // Port 0 lets the OS choose a free port. It is read back from LocalEndpoint and
            // released so that WebServicesServer can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return new WebServicesServer(port, route);
        }

        [Fact]
        public void UserScriptIsCompiledAndRun()
        {
            var code = "public class Upper : VelriNia.Manager.Core.Actions.ISourceExec { public object Execute(object data) { return ((string)data).ToUpper(); } }";
            // The returned message is used as the assertion text, so compiler errors show when the
            // performer is not built.
            var message = CodeDomManager.RunSourceCode("abc", code, CodeDomManager.CodeDomProviderLanguages.CSharp, out var returned, out var source);
            Assert.True(source != null, message);
            Assert.Equal("ABC", returned);
        }

        [Fact]
        public void ScriptThatDoesNotCompileGivesItsErrorsAndNoPerformer()
        {
            var message = CodeDomManager.RunSourceCode("abc", "public class Broken : VelriNia.Manager.Core.Actions.ISourceExec { }",
                CodeDomManager.CodeDomProviderLanguages.CSharp, out var returned, out var source);
            Assert.Null(source);
            Assert.Null(returned);
            // CS0535 is the C# compiler error for an interface member that is not implemented,
            // here Execute of ISourceExec.
            Assert.Contains("CS0535", message);
        }

        [Fact]
        public void BuiltInActionsAreLoadedAndRun()
        {
            var actions = CopyMenuManager.GetCopyMenuActions();
            // The test expects GetCopyMenuActions to return only after loading has finished.
            Assert.False(CopyMenuManager.CopyMenuActionsLoaderIsBusy);

            var encode = actions.Single(a => a.Id == 1);
            Assert.True(encode.IsBasic);
            Assert.Equal("Encode HTML", encode.Titles[LanguageShortName.En]);
            // Action 1 encodes < as &lt;, > as &gt; and & as &amp;. Action 2 turns that output
            // back into the original text.
            Assert.Equal("&lt;b&gt;Tom &amp; Jerry&lt;/b&gt;", encode.Execute("<b>Tom & Jerry</b>"));
            Assert.Equal("<b>Tom & Jerry</b>", CopyMenuManager.GetCopyMenuAction(2).Execute("&lt;b&gt;Tom &amp; Jerry&lt;/b&gt;"));

            // The upload actions are found by their mission; the Imgur one gives the image's URL as text.
            var imageUpload = CopyMenuManager.GetCopyMenuAction(CopyMenuActionMission.ImageUploadService).Single();
            Assert.Equal(EntryType.Text, imageUpload.OutputEntryType);
            Assert.Contains(EntryType.Image, imageUpload.SupportedEntryTypes);
        }

        [Fact]
        public void MathematicalExpressionIsCalculatedOnlyForASimpleEquation()
        {
            var calculate = CopyMenuManager.GetCopyMenuAction(3);
            Assert.Equal("AnalyzeSelectionGroup", calculate.GroupId);
            // The spaces and the trailing "=" are accepted: 2 * (3 + 4) gives "14".
            Assert.Equal("14", calculate.Execute(" 2 * (3 + 4) = "));
            // The result is 3.5 rather than 3, so the division is not integer division.
            Assert.Equal("3.5", calculate.Execute("7 / 2"));
            // A function call is not a simple equation, so the action gives null instead of a
            // result.
            Assert.Null(calculate.Execute("len('abc')"));
        }

        [Fact]
        public void SearchActionOpensTheProvidersPageWithTheEscapedText()
        {
            var opened = new List<string>();
            var opener = CodeDomManager.WebPageOpener;
            // Opened pages are recorded in the list instead of a browser. The opener is static, so
            // the finally block puts it back for the other tests.
            CodeDomManager.WebPageOpener = opened.Add;
            try
            {
                var google = CopyMenuManager.GetCopyMenuActions().Single(a => a.Title == "Google" && a.GroupId == "SearchGroup");
                Assert.Equal(CodeDomManager.CodeDomProviderLanguages.CSharp, google.SourceLanguage);
                // The search gives no text of its own. " cats & dogs " is trimmed, then each space
                // becomes %20 and & becomes %26, giving q=cats%20%26%20dogs.
                Assert.Null(google.Execute(" cats & dogs "));
                Assert.Equal(new[] { "https://www.google.com/search?q=cats%20%26%20dogs" }, opened);
            }
            finally
            {
                CodeDomManager.WebPageOpener = opener;
            }
        }

        /// <summary>
        /// The image performers the image actions are built with (their factories' part of
        /// CopyMenuManager waits for the watermark window).
        /// </summary>
        [Fact]
        public void ImagePerformersTransformTheImage()
        {
            using (var image = new Bitmap(40, 20))
            {
                // A quarter turn swaps the sides: 40x20 becomes 20x40.
                var rotate = (ISourceExec)CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(out _, RotateFlipType.Rotate90FlipNone, "ImageRotateRight90");
                Assert.Equal(new Size(20, 40), ((Image)rotate.Execute(image)).Size);
                var resize = (ISourceExec)CodeDomManager.CreateCSharpPerformerObjectImageResize2Height(out var sourceCode, 480, "ImageResize2Height480");
                Assert.Contains("int height = 480;", sourceCode);
                // Scaling a height of 20 to 480 is a factor of 24, so the width of 40 becomes 960.
                Assert.Equal(new Size(960, 480), ((Image)resize.Execute(image)).Size);
                var margin = (ISourceExec)CodeDomManager.CreateCSharpPerformerObjectImageResize2MarginPx(out _, 10, "ImageResize2MarginPx10");
                // A 10 px margin on each side adds 20 to each side's length: 40x20 becomes 60x40.
                Assert.Equal(new Size(60, 40), ((Image)margin.Execute(image)).Size);
                // Input that is not an image gives null.
                Assert.Null(resize.Execute("text"));
            }
        }

        [Fact]
        public void UserActionIsStoredLoadedAgainAndDeleted()
        {
            var action = new CopyMenuAction();
            Assert.True(action.IsUndefined);
            // A new action already has 8 entries in Titles.
            Assert.Equal(8, action.Titles.Count);

            var code = "public class Reverse : VelriNia.Manager.Core.Actions.ISourceExec { public object Execute(object data) { var c = ((string)data).ToCharArray(); System.Array.Reverse(c); return new string(c); } }";
            // "abc" is only sample input for the compile run. Only the built performer is kept.
            CodeDomManager.RunSourceCode("abc", code, CodeDomManager.CodeDomProviderLanguages.CSharp, out _, out var source);
            action.Source = source;
            action.SourceCode = code;
            action.SupportedEntryTypes = new[] { EntryType.Text };
            action.Titles[LanguageShortName.En] = "Reverse";
            action.Logo = new Bitmap(16, 16);

            // Storing an undefined action gives it an id and marks it custom. Its code is written
            // as source.txt in its folder.
            Assert.True(CopyMenuManager.UpdateCopyMenuAction(action));
            Assert.True(action.IsCustom);
            var folder = CopyMenuManager.GetCopyMenuActionFolder(action);
            Assert.True(File.Exists(Path.Combine(folder, "source.txt")));

            ReloadCatalogue();
            var loaded = CopyMenuManager.GetCopyMenuAction(action.Id);
            // NotSame shows that the action was read back from disk rather than taken from memory.
            // The title, logo size and behaviour all come through that round trip.
            Assert.NotSame(action, loaded);
            Assert.Equal("Reverse", loaded.Title);
            Assert.Equal(new Size(16, 16), loaded.Logo.Size);
            Assert.Equal("cba", loaded.Execute("abc"));

            Assert.True(CopyMenuManager.DeleteCopyMenuAction(loaded));
            // Deleting an action removes its folder, so after a reload the id is no longer found.
            Assert.False(Directory.Exists(folder));
            ReloadCatalogue();
            Assert.Null(CopyMenuManager.GetCopyMenuAction(action.Id));
        }

        [Fact]
        public void DisabledStateAndUsesAreKeptAndTheMostUsedComesFirst()
        {
            var decode = CopyMenuManager.GetCopyMenuAction(2);
            decode.Disabled = true;
            Assert.True(CopyMenuManager.UpdateCopyMenuAction(decode));
            var calculate = CopyMenuManager.GetCopyMenuAction(3);
            calculate.UpdateUsages();
            // Two uses give Usages 2, which puts action 3 ahead of the others once the list is
            // sorted.
            calculate.UpdateUsages();
            CopyMenuManager.SortCopyMenuActions();
            Assert.Equal(3, CopyMenuManager.GetCopyMenuActions().First().Id);

            ReloadCatalogue();
            Assert.True(CopyMenuManager.GetCopyMenuAction(2).Disabled);
            Assert.Equal(2, CopyMenuManager.GetCopyMenuAction(3).Usages);
            // After the reload the order is already right without another SortCopyMenuActions
            // call.
            Assert.Equal(3, CopyMenuManager.GetCopyMenuActions().First().Id);
        }

        [Fact]
        public void FormattedTextAndFilesAreCastForTextActions()
        {
            var textOnly = new[] { EntryType.Text, EntryType.UnicodeText };
            // Html is accepted by text-only actions because it can be cast to text. Image is not,
            // and an image-only action does not accept Text either.
            Assert.True(CopyMenuManager.IsEntryTypeCompatible(textOnly, EntryType.Html));
            Assert.False(CopyMenuManager.IsEntryTypeCompatible(textOnly, EntryType.Image));
            Assert.False(CopyMenuManager.IsEntryTypeCompatible(new[] { EntryType.Image }, EntryType.Text));

            Assert.True(CopyMenuManager.CastEntryData("<p>Hello <b>world</b></p>", EntryType.Html, EntryType.Text, out var text));
            // Casting Html to Text drops the tags. Trim allows for white space around the result.
            Assert.Equal("Hello world", ((string)text).Trim());
            Assert.True(CopyMenuManager.CastEntryData(new[] { "/a.txt", "/b.txt" }, EntryType.File, EntryType.Text, out var paths));
            // The file paths are joined with Environment.NewLine.
            Assert.Equal("/a.txt" + Environment.NewLine + "/b.txt", paths);
            // A file that does not exist cannot be cast to an image, so the cast reports false.
            Assert.False(CopyMenuManager.CastEntryData(new[] { "/missing.png" }, EntryType.File, EntryType.Image, out _));
        }

        [Fact]
        public void ModifierKeysKeptWhenAnActionWasChosenAreRead()
        {
            CopyMenuManager.KeepModifierKeys(Keys.Shift | Keys.Control);
            Assert.True(CopyMenuManager.ModifierKeysContains(Keys.Shift));
            // Keys.None replaces the kept flags, so Shift is no longer reported.
            CopyMenuManager.KeepModifierKeys(Keys.None);
            Assert.False(CopyMenuManager.ModifierKeysContains(Keys.Shift));
            // An icon of 20x16 is accepted and one of 32x32 is refused.
            Assert.True(CopyMenuManager.CheckCopyMenuActionIconSize(new Size(20, 16)));
            Assert.False(CopyMenuManager.CheckCopyMenuActionIconSize(new Size(32, 32)));
        }

        [Fact]
        public void EmojiListIsLoadedAndAChosenEmojiMovesOnTop()
        {
            var emojies = EmojiManager.Emojies;
            Assert.True(emojies.Count > 1000);
            var rocket = emojies.Single(e => e.Name == "rocket");
            Assert.Equal("\U0001F680", rocket.Value);

            // The emoji moves to index 0 and is marked as used. Only one entry with its Unicode
            // value remains, so it is moved rather than copied.
            EmojiManager.MoveEmojiOnTop(rocket);
            Assert.Same(rocket, EmojiManager.Emojies[0]);
            Assert.True(rocket.IsUsed);
            Assert.Single(EmojiManager.Emojies, e => e.Unicode == rocket.Unicode);
        }

        [Fact]
        public void TextIsTranslatedAndAnUnsupportedLanguageIsReported()
        {
            using (var server = StartServer(new TranslatorRoute()))
            {
                var apiUrl = TranslatorManager.ApiUrl;
                TranslatorManager.ApiUrl = server.BaseUrl;
                try
                {
                    // "DE" in capitals still finds a language, so lookup by code ignores case.
                    var german = TranslatorManager.GetLanguage("DE");
                    var translated = TranslatorManager.Translate("one thousand", TranslatorManager.GetLanguage("en"), german, true);
                    Assert.Equal(HttpStatusCode.OK, translated.Status);
                    // The local TranslatorRoute answers with the target code in brackets in front
                    // of the text.
                    Assert.Equal("[de] one thousand", translated.Text);
                    // A language that has been used moves to the front of Languages.
                    Assert.Same(german, TranslatorManager.Languages[0]);

                    // The service does not know Vietnamese; a language not offered at all is not sent.
                    Assert.Equal(HttpStatusCode.NotImplemented, TranslatorManager.Translate("hello", null, TranslatorManager.GetLanguage("vi")).Status);
                    Assert.Null(TranslatorManager.GetLanguage("xx"));
                    Assert.Equal(HttpStatusCode.NotImplemented, TranslatorManager.Translate("hello", null, null).Status);
                }
                finally
                {
                    // ApiUrl is static, so it is put back even when an assertion fails.
                    TranslatorManager.ApiUrl = apiUrl;
                }
            }
        }
    }
}
