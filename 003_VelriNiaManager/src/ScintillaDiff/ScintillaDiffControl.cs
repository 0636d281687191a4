/*
 * Shows a comparison of two texts in two aligned read-only editors. Compare runs
 * TextDiffer.Compare and groups its lines into rows, each pairing an old-side line with a new-side
 * line. It records the row where each change begins, then Fill writes and colours each side.
 * NextDifference and PreviousDifference step a wrapping index over those starts, and ShowRow
 * scrolls both editors to the same row. Both line up because both hold the same number of rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VelriNia.Localization;
using VelriNia.ScintillaDiff.Models;
using VelriNia.ScintillaDiff.Utilities;

namespace VelriNia.ScintillaDiff
{
    /// <summary>
    /// Two read-only editors side by side showing a line comparison of two texts: deleted lines marked in
    /// the old text, inserted lines in the new one, blank filler lines keeping both aligned; Previous and
    /// Next difference move both editors to a change, and the label counts the changes.
    /// </summary>
    public class ScintillaDiffControl : UserControl
    {
        /// <summary>
        /// Light red and light green backgrounds for deleted and inserted lines; filler rows get
        /// SystemColors.Control instead.
        /// </summary>
        private static readonly Color DeletedColor = Color.FromArgb(255, 215, 215);
        private static readonly Color InsertedColor = Color.FromArgb(215, 255, 215);

        private readonly VelriNia.Scintilla.Scintilla _oldEditor;
        private readonly VelriNia.Scintilla.Scintilla _newEditor;
        private readonly Label _labelDifferences;
        /// <summary>
        /// Row indexes into the aligned editors, not indexes into Lines, where each change begins;
        /// _currentChange indexes this list and is -1 until a step.
        /// </summary>
        private List<int> _changeStarts = new List<int>();
        private int _currentChange = -1;

        public ScintillaDiffControl()
        {
            _oldEditor = new VelriNia.Scintilla.Scintilla { Dock = DockStyle.Fill, ReadOnly = true, WrapMode = VelriNia.Scintilla.WrapMode.None };
            _newEditor = new VelriNia.Scintilla.Scintilla { Dock = DockStyle.Fill, ReadOnly = true, WrapMode = VelriNia.Scintilla.WrapMode.None };

            var split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(_oldEditor);
            split.Panel2.Controls.Add(_newEditor);

            var buttonPrevious = new Button { Text = Strings.PreviousDifference, AutoSize = true };
            var buttonNext = new Button { Text = Strings.NextDifference, AutoSize = true };
            _labelDifferences = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
            buttonPrevious.Click += (s, e) => PreviousDifference();
            buttonNext.Click += (s, e) => NextDifference();

            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Control[] { buttonPrevious, buttonNext, _labelDifferences });

            // The Fill split is added before the Top bar, so the bar docks first and takes its
            // strip, and the split fills the rest.
            Controls.Add(split);
            Controls.Add(bar);
        }

        /// <summary>The lines of the last comparison.</summary>
        public List<DiffLine> Lines { get; private set; } = new List<DiffLine>();

        /// <summary>The number of changes (runs of deleted and inserted lines) of the last comparison.</summary>
        public int Differences => _changeStarts.Count;

        /// <summary>The index (into Lines) of the change shown last, -1 before any.</summary>
        public int CurrentDifferenceLine => _currentChange < 0 ? -1 : _changeStarts[_currentChange];

        public void Compare(string oldText, string newText)
        {
            Lines = TextDiffer.Compare(oldText, newText);

            // A change is a run of lines that are not unchanged; a deleted line and the inserted line
            // after it share one row, the side without a line gets a blank filler.
            var rows = new List<(DiffLine Old, DiffLine New)>();
            _changeStarts = new List<int>();
            int i = 0;
            while (i < Lines.Count)
            {
                if (Lines[i].Type == DiffLineType.Unchanged)
                {
                    rows.Add((Lines[i], Lines[i]));
                    i++;
                    continue;
                }

                // Recorded before this change's rows are added, so it is the row of the change's
                // first line.
                _changeStarts.Add(rows.Count);
                var deleted = new List<DiffLine>();
                var inserted = new List<DiffLine>();
                // Collects the whole run and keeps deleted and inserted lines apart, each in
                // order, whatever mixture TextDiffer produced.
                while (i < Lines.Count && Lines[i].Type != DiffLineType.Unchanged)
                {
                    (Lines[i].Type == DiffLineType.Deleted ? deleted : inserted).Add(Lines[i]);
                    i++;
                }
                // Example: 3 deleted and 1 inserted line give 3 rows, (d0,i0), (d1,null),
                // (d2,null), so the new editor shows two blank fillers there.
                for (int r = 0; r < Math.Max(deleted.Count, inserted.Count); r++)
                {
                    rows.Add((r < deleted.Count ? deleted[r] : null, r < inserted.Count ? inserted[r] : null));
                }
            }

            Fill(_oldEditor, rows.Select(r => r.Old).ToList(), DiffLineType.Deleted, DeletedColor);
            Fill(_newEditor, rows.Select(r => r.New).ToList(), DiffLineType.Inserted, InsertedColor);

            // A new comparison restarts stepping, so the next NextDifference goes to the first
            // change.
            _currentChange = -1;
            _labelDifferences.Text = $"{Strings.Differences}: {Differences}";
        }

        public void NextDifference()
        {
            if (_changeStarts.Count > 0)
            {
                // From -1 this goes to 0; from the last change it wraps to the first.
                _currentChange = (_currentChange + 1) % _changeStarts.Count;
                ShowRow(_changeStarts[_currentChange]);
            }
        }

        public void PreviousDifference()
        {
            if (_changeStarts.Count > 0)
            {
                // From -1 or 0 this goes to the last change, so the first PreviousDifference after
                // Compare shows the last change.
                _currentChange = _currentChange <= 0 ? _changeStarts.Count - 1 : _currentChange - 1;
                ShowRow(_changeStarts[_currentChange]);
            }
        }

        private void ShowRow(int row)
        {
            foreach (var editor in new[] { _oldEditor, _newEditor })
            {
                int position = editor.GetFirstCharIndexFromLine(Math.Min(row, Math.Max(0, editor.Lines.Count - 1)));
                if (position >= 0)
                {
                    // An empty selection at the line start, followed by ScrollToCaret, brings that
                    // line into view.
                    editor.Select(position, 0);
                    editor.ScrollToCaret();
                }
            }
        }

        private static void Fill(VelriNia.Scintilla.Scintilla editor, List<DiffLine> rows, DiffLineType markedType, Color markColor)
        {
            var text = new StringBuilder();
            for (int r = 0; r < rows.Count; r++)
            {
                if (r > 0)
                {
                    // Rows are joined by '\n' with none after the last, so editor line r is row r;
                    // a filler writes an empty line.
                    text.Append('\n');
                }
                text.Append(rows[r]?.Text ?? string.Empty);
            }

            // ReadOnly is lifted while the text and colours are written and restored at the end.
            editor.ReadOnly = false;
            editor.Text = text.ToString();
            for (int r = 0; r < rows.Count; r++)
            {
                // Only fillers and this side's marked type are coloured: deletions in the old
                // editor, insertions in the new. Unchanged rows keep the default background.
                if (rows[r] == null || rows[r].Type == markedType)
                {
                    int start = editor.GetFirstCharIndexFromLine(r);
                    int length = rows[r]?.Text.Length ?? 0;
                    editor.Select(start, Math.Max(length, 0));
                    editor.SelectionBackColor = rows[r] == null ? SystemColors.Control : markColor;
                }
            }
            // Clears the last colouring selection so the editor starts with nothing selected.
            editor.Select(0, 0);
            editor.ReadOnly = true;
        }
    }
}
