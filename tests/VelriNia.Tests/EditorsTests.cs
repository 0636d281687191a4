/*
 * Covers ScintillaManager's static code viewer, TextDiffer and DiffFolding on plain line lists,
 * ScintillaDiffControl's navigation between changes, and EditorRtf's save and changed state. The
 * diff test checks properties rather than fixed output. It runs 300 random pairs from a fixed
 * seed, and each result must rebuild both inputs and keep as many unchanged lines as a separate
 * LCS table computes. Its line numbers must also index back into the inputs. ScintillaManager is
 * used only through static calls, so each viewer test starts with Initialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Components;
using VelriNia.Manager.Managers;
using VelriNia.ScintillaDiff;
using VelriNia.ScintillaDiff.Foldings;
using VelriNia.ScintillaDiff.Models;
using VelriNia.ScintillaDiff.Utilities;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// The editors tests build WinForms controls, which under Mono must not run beside another test's
    /// dialog, so they run alone.
    /// </summary>
    [CollectionDefinition(nameof(EditorsTests), DisableParallelization = true)]
    public class EditorsTestsCollection
    {
    }

    /// <summary>
    /// Editors area: the code viewer kept by ScintillaManager, the text comparison (Myers middle-snake
    /// diff, folding of unchanged runs, the side-by-side diff control) and the text/RTF editor of the
    /// clip editors.
    /// </summary>
    [Collection(nameof(EditorsTests))]
    public class EditorsTests
    {
        [Fact]
        public void CodeViewer_ShowsTextReadOnlyAndCountsLines()
        {
            // Initialize returns the Scintilla control that the later static calls act on.
            VelriNia.Scintilla.Scintilla viewer = ScintillaManager.Initialize();

            // Three lines with no trailing newline give a line count of 3.
            ScintillaManager.SetText("int a;\nint b;\nreturn a + b;");

            Assert.True(viewer.ReadOnly);
            Assert.Equal("int a;\nint b;\nreturn a + b;", ScintillaManager.GetText());
            Assert.Equal(3, ScintillaManager.GetLines());

            // Clearing leaves an empty, read-only document, which still has one line.
            ScintillaManager.ClearText();
            Assert.True(viewer.ReadOnly);
            Assert.Equal(string.Empty, ScintillaManager.GetText());
            Assert.Equal(1, ScintillaManager.GetLines());
        }

        [Fact]
        public void CodeViewer_IgnoringReadOnlyKeepsTheEditorEditable()
        {
            VelriNia.Scintilla.Scintilla editor = ScintillaManager.Initialize();
            // After SetReadOnlyProperty(false) and SetText with true, ReadOnly stays false. The
            // plain SetText in the viewer test leaves it true.
            ScintillaManager.SetReadOnlyProperty(false);

            ScintillaManager.SetText("x = 1", true);

            Assert.False(editor.ReadOnly);
            Assert.Equal("x = 1", ScintillaManager.GetText());
        }

        [Fact]
        public void CodeViewer_SupportsOnlyFilesWithALexer()
        {
            // .py and .json are both accepted here.
            Assert.True(ScintillaManager.IsSupportedFile("/tmp/script.py"));
            Assert.True(ScintillaManager.IsSupportedFile("/tmp/settings.json"));
            // Known types without a lexer, unknown types and no path are not shown as code.
            Assert.False(ScintillaManager.IsSupportedFile("/tmp/notes.txt"));
            Assert.False(ScintillaManager.IsSupportedFile("/tmp/archive.xyz"));
            Assert.False(ScintillaManager.IsSupportedFile(null));
        }

        [Fact]
        public void TextDiff_GivesAShortestEditScriptThatRebuildsBothTexts()
        {
            // The fixed seed makes all 300 rounds repeat identically, so a failing round can be
            // reproduced.
            var random = new Random(7);
            for (int round = 0; round < 300; round++)
            {
                // Each side has 0 to 11 lines drawn from only the letters a to d, so matches and
                // repeated lines are frequent.
                string[] a = RandomLines(random);
                string[] b = RandomLines(random);

                // The lines are joined with "\n"; an empty array joins to "".
                List<DiffLine> diff = TextDiffer.Compare(string.Join("\n", a), string.Join("\n", b));

                // Dropping Inserted lines must give back a in order, and dropping Deleted lines
                // must give back b.
                Assert.Equal(a.Length == 0 ? new string[0] : a, diff.Where(l => l.Type != DiffLineType.Inserted).Select(l => l.Text).ToArray());
                Assert.Equal(b.Length == 0 ? new string[0] : b, diff.Where(l => l.Type != DiffLineType.Deleted).Select(l => l.Text).ToArray());
                // If u lines are Unchanged, the script has (a.Length − u) + (b.Length − u) edits,
                // which is smallest exactly when u equals the LCS length. For example, a = [a, b]
                // and b = [b, a] have LCS 1: one unchanged, one deleted, one inserted.
                Assert.Equal(LongestCommonSubsequence(a, b), diff.Count(l => l.Type == DiffLineType.Unchanged));
                // Line numbers point back into the texts.
                Assert.All(diff.Where(l => l.Type != DiffLineType.Inserted), l => Assert.Equal(a[l.OldLineNumber], l.Text));
                // OldLineNumber and NewLineNumber are zero-based indexes into a and b
                // respectively.
                Assert.All(diff.Where(l => l.Type != DiffLineType.Deleted), l => Assert.Equal(b[l.NewLineNumber], l.Text));
            }
        }

        [Fact]
        public void TextDiff_SplitsEveryLineEndAndCanIgnoreCase()
        {
            // "\r\n", a lone "\r" and "\n" each end a line, and ignoreCase makes "One" equal
            // "one", giving three Unchanged lines.
            List<DiffLine> diff = TextDiffer.Compare("One\r\nTwo\rThree", "one\ntwo\nthree", ignoreCase: true);

            Assert.Equal(3, diff.Count);
            Assert.All(diff, l => Assert.Equal(DiffLineType.Unchanged, l.Type));

            // Against an empty text every line is inserted.
            Assert.All(TextDiffer.Compare(null, "a\nb"), l => Assert.Equal(DiffLineType.Inserted, l.Type));
        }

        [Fact]
        public void DiffFolding_FoldsUnchangedRunsButKeepsContextAroundChanges()
        {
            // 5 unchanged, 1 deleted, 6 unchanged, 1 inserted, 4 unchanged.
            var lines = new List<DiffLine>();
            lines.AddRange(Unchanged(5));
            // A deleted line has -1 as its new line number, and an inserted line has -1 as its old
            // line number.
            lines.Add(new DiffLine(DiffLineType.Deleted, "x", 5, -1));
            lines.AddRange(Unchanged(6));
            lines.Add(new DiffLine(DiffLineType.Inserted, "y", -1, 11));
            lines.AddRange(Unchanged(4));

            // With context 2 over list indexes 0–4 unchanged, 5 deleted, 6–11 unchanged, 12
            // inserted and 13–16 unchanged, the foldings are 0–2, 8–9 and 15–16. Ranges 0–2 and
            // 8–9 keep 3–4, 6–7 and 10–11 visible, and 15–16 keeps 13–14. Start and End are
            // inclusive list indexes.
            List<DiffFolding> foldings = DiffFolding.Find(lines, 2);

            // Leading run: up to 2 lines before the change; middle run: 2 lines kept on each side;
            // trailing run: from 2 lines after the change to the end.
            Assert.Equal(new[] { (0, 2), (8, 9), (15, 16) }, foldings.Select(f => (f.Start, f.End)).ToArray());
        }

        [Fact]
        public void DiffControl_CountsChangesAndMovesBetweenThemAroundTheEnds()
        {
            using (var control = new ScintillaDiffControl())
            {
                // b→B is one change, and e→E next to the added f forms a second block, so
                // Differences is 2.
                control.Compare("a\nb\nc\nd\ne", "a\nB\nc\nd\nE\nf");

                Assert.Equal(2, control.Differences);
                // Before any navigation there is no current difference, shown as -1.
                Assert.Equal(-1, control.CurrentDifferenceLine);

                control.NextDifference();
                int first = control.CurrentDifferenceLine;
                control.NextDifference();
                int second = control.CurrentDifferenceLine;
                // A third NextDifference past the last change wraps back to the first.
                control.NextDifference();

                // 1 is the diff-view line of the b/B change, after the unchanged "a".
                Assert.Equal(1, first);
                Assert.True(second > first);
                Assert.Equal(first, control.CurrentDifferenceLine);

                // PreviousDifference from the first change wraps around to the last.
                control.PreviousDifference();
                Assert.Equal(second, control.CurrentDifferenceLine);
            }
        }

        [Fact]
        public void RtfEditor_SaveRaisesContentChangedAndClearsTheChangedState()
        {
            using (var editor = new EditorRtf())
            {
                // The text is set before InitializeControls, and the check below shows that
                // loading it does not count as a change.
                editor.DocumentText = "first";
                editor.InitializeControls(EditorType.Text, false);
                Assert.False(editor.CheckContentStateOnExit());

                // The handler is attached after loading, so only the save below is counted.
                int saves = 0;
                editor.EditorContentChanged += (s, e) => saves++;
                // Appending to the editor's single RichTextBox marks the content as changed.
                editor.Controls.OfType<RichTextBox>().Single().AppendText(" edit");
                Assert.True(editor.CheckContentStateOnExit());

                SaveButton(editor).PerformClick();

                Assert.Equal(1, saves);
                Assert.False(editor.CheckContentStateOnExit());
                // After saving, DocumentText holds the box's current text.
                Assert.Equal("first edit", editor.DocumentText);
            }
        }

        [Fact]
        public void RtfEditor_LoadingADocumentIsNoChangeAndReadOnlyDoesNotSave()
        {
            using (var editor = new EditorRtf())
            {
                // The RTF's bold markup is dropped from DocumentText. TrimEnd removes any trailing
                // newline the \par produces.
                editor.DocumentRtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 \b bold\b0  text\par}";
                Assert.Equal("bold text", editor.DocumentText.TrimEnd('\n'));
                Assert.False(editor.CheckContentStateOnExit());

                int saves = 0;
                editor.EditorContentChanged += (s, e) => saves++;
                // With ReadOnly set, clicking save raises no EditorContentChanged.
                editor.ReadOnly = true;
                SaveButton(editor).PerformClick();

                Assert.Equal(0, saves);
            }
        }

        /// <summary>
        /// The save button is taken to be the first item of the editor's only ToolStrip.
        /// </summary>
        private static ToolStripItem SaveButton(EditorRtf editor)
        {
            return editor.Controls.OfType<ToolStrip>().Single().Items[0];
        }

        /// <summary>
        /// Every line has text "=" and the same number on both sides, restarting at 0 for each
        /// call.
        /// </summary>
        private static IEnumerable<DiffLine> Unchanged(int count)
        {
            return Enumerable.Range(0, count).Select(i => new DiffLine(DiffLineType.Unchanged, "=", i, i));
        }

        private static string[] RandomLines(Random random)
        {
            // The upper bound of Next is exclusive, so the count is 0 to 11.
            int count = random.Next(0, 12);
            return Enumerable.Range(0, count).Select(i => ((char)('a' + random.Next(0, 4))).ToString()).ToArray();
        }

        /// <summary>
        /// Builds a table where table[i, j] is the LCS length of the first i lines of a and the
        /// first j lines of b. Row 0 and column 0 stay 0, so empty input gives 0.
        /// </summary>
        private static int LongestCommonSubsequence(string[] a, string[] b)
        {
            var table = new int[a.Length + 1, b.Length + 1];
            for (int i = 1; i <= a.Length; i++)
            {
                for (int j = 1; j <= b.Length; j++)
                {
                    // Equal last lines extend the diagonal result by one; otherwise the better of
                    // dropping one line from either side is taken.
                    table[i, j] = a[i - 1] == b[j - 1] ? table[i - 1, j - 1] + 1 : Math.Max(table[i - 1, j], table[i, j - 1]);
                }
            }
            return table[a.Length, b.Length];
        }
    }
}
