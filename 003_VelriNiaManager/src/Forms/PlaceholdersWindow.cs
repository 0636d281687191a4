using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Lets the user fill the "[[label]]" placeholders of a clip: a header row, then one PlaceholderEditor
    /// per label (a label found several times is edited once; its editor shows the count and its type and
    /// data are copied to every occurrence). OK closes the window only when every placeholder is filled or
    /// ignored; the caller then replaces the placeholders in the text.
    /// </summary>
    public class PlaceholdersWindow : Form
    {
        private readonly List<Placeholder> _placeholders;
        private readonly Dictionary<Placeholder, List<Placeholder>> _duplicates = new Dictionary<Placeholder, List<Placeholder>>();
        private readonly FlowLayoutPanel panelEditors;
        private readonly Label lblError;
        private readonly Button btnOk;
        private readonly Button btnCancel;

        public PlaceholdersWindow(List<Placeholder> placeholders)
        {
            _placeholders = placeholders ?? throw new ArgumentNullException(nameof(placeholders));

            Text = Strings.Placeholders;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 360);
            MinimumSize = new Size(480, 240);

            panelEditors = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            lblError = new Label { Dock = DockStyle.Fill, ForeColor = Color.Firebrick, TextAlign = ContentAlignment.MiddleLeft };
            btnOk = new Button { Text = Strings.Ok, DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            btnCancel = new Button { Text = Strings.Cancel, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right };
            var panelButtons = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 36, ColumnCount = 3 };
            panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panelButtons.Controls.Add(lblError, 0, 0);
            panelButtons.Controls.Add(btnOk, 1, 0);
            panelButtons.Controls.Add(btnCancel, 2, 0);

            Controls.Add(panelEditors);
            Controls.Add(panelButtons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            btnOk.Click += BtnOk_Click;

            InitializeEditors();
        }

        private void InitializeEditors()
        {
            panelEditors.Controls.Add(CreateEditor(null));

            // Placeholders with the same label are one entry: the first occurrence is edited and the
            // others follow it.
            foreach (var group in _placeholders.GroupBy(p => p.Label))
            {
                Placeholder first = group.First();
                first.NumberOfDuplicates = group.Count();
                _duplicates[first] = group.Skip(1).ToList();

                PlaceholderEditor editor = CreateEditor(first);
                editor.Tag = first;
                editor.PlaceholderTypeChanged += Editor_PlaceholderTypeChanged;
                panelEditors.Controls.Add(editor);
            }
        }

        private PlaceholderEditor CreateEditor(Placeholder placeholder)
        {
            var editor = new PlaceholderEditor(placeholder);
            editor.Width = panelEditors.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 6;
            editor.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            return editor;
        }

        private void Editor_PlaceholderTypeChanged(object sender, EventArgs e)
        {
            var first = (Placeholder)((Control)sender).Tag;
            foreach (Placeholder duplicate in _duplicates[first])
            {
                duplicate.Type = first.Type;
                duplicate.Data = first.Data;
            }
            lblError.Text = null;
        }

        /// <summary>
        /// True when every placeholder is ignored or has a type and data (an empty text counts as data).
        /// </summary>
        private static bool AreAllPlaceholdersInitialized(IEnumerable<Placeholder> placeholders)
        {
            return placeholders.All(p => p.Type == PlaceholderType.Ignored || (p.Type != PlaceholderType.Undefined && p.Data != null));
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (!AreAllPlaceholdersInitialized(_placeholders))
            {
                lblError.Text = Strings.ErrorMessageWhenPlaceholdersAreNotInitialized;
                DialogResult = DialogResult.None;
            }
        }
    }
}
