using System;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Localization;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// Text and RTF editor of the clip editors (TabPageEx, EditRtfWindow): a tool strip (Save [Ctrl+S],
    /// bold, italic, underline, font, word wrap) over a RichTextBox. Edits made by the user mark the
    /// document as changed until it is saved (Save button or Ctrl+S raise EditorContentChanged, as the
    /// web editor's page posts its message of that name) or loaded again.
    /// </summary>
    public class EditorRtf : UserControl
    {
        private readonly ToolStrip toolStrip;
        private readonly ToolStripButton buttonSave;
        private readonly ToolStripSeparator separatorFormat;
        private readonly ToolStripButton buttonBold;
        private readonly ToolStripButton buttonItalic;
        private readonly ToolStripButton buttonUnderline;
        private readonly ToolStripButton buttonFont;
        private readonly ToolStripButton buttonWordWrap;
        private readonly RichTextBox richTextBox;

        private bool _loading;
        private bool _modified;
        private string _defaultFontFamily = "Arial";
        private float _defaultFontSize = 10;

        /// <summary>Raised when the user saves the document (Save button or Ctrl+S).</summary>
        public event EventHandler EditorContentChanged;

        public EditorRtf()
        {
            toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            buttonSave = new ToolStripButton(Strings.Save) { ToolTipText = Strings.Save + " [Ctrl+S]" };
            separatorFormat = new ToolStripSeparator();
            buttonBold = new ToolStripButton("B") { Font = new Font(Control.DefaultFont, FontStyle.Bold) };
            buttonItalic = new ToolStripButton("I") { Font = new Font(Control.DefaultFont, FontStyle.Italic) };
            buttonUnderline = new ToolStripButton("U") { Font = new Font(Control.DefaultFont, FontStyle.Underline) };
            buttonFont = new ToolStripButton(Strings.Font);
            buttonWordWrap = new ToolStripButton(Strings.WordWrap) { CheckOnClick = true };
            toolStrip.Items.AddRange(new ToolStripItem[] { buttonSave, separatorFormat, buttonBold, buttonItalic, buttonUnderline, buttonFont, new ToolStripSeparator(), buttonWordWrap });

            richTextBox = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, DetectUrls = false, HideSelection = false };

            Controls.Add(richTextBox);
            Controls.Add(toolStrip);

            buttonSave.Click += (s, e) => SaveContent();
            buttonBold.Click += (s, e) => ToggleSelectionStyle(FontStyle.Bold);
            buttonItalic.Click += (s, e) => ToggleSelectionStyle(FontStyle.Italic);
            buttonUnderline.Click += (s, e) => ToggleSelectionStyle(FontStyle.Underline);
            buttonFont.Click += ButtonFont_Click;
            buttonWordWrap.CheckedChanged += (s, e) => richTextBox.WordWrap = buttonWordWrap.Checked;
            richTextBox.TextChanged += (s, e) =>
            {
                if (!_loading)
                {
                    _modified = true;
                }
            };
        }

        /// <summary>The document as RTF; setting it loads a new document (an empty value clears it).</summary>
        public string DocumentRtf
        {
            get => richTextBox.Rtf;
            set => LoadDocument(() =>
            {
                if (string.IsNullOrEmpty(value))
                {
                    richTextBox.Clear();
                }
                else
                {
                    richTextBox.Rtf = value;
                }
            });
        }

        /// <summary>The document as plain text; setting it loads a new document.</summary>
        public string DocumentText
        {
            get => richTextBox.Text;
            set => LoadDocument(() => richTextBox.Text = value ?? string.Empty);
        }

        public Color DefaultBackgroundColor
        {
            get => richTextBox.BackColor;
            set => richTextBox.BackColor = value;
        }

        public Color DefaultFontColor
        {
            get => richTextBox.ForeColor;
            set => richTextBox.ForeColor = value;
        }

        public string DefaultFontFamily
        {
            get => _defaultFontFamily;
            set
            {
                _defaultFontFamily = value;
                richTextBox.Font = new Font(_defaultFontFamily, _defaultFontSize);
            }
        }

        public float DefaultFontSize
        {
            get => _defaultFontSize;
            set
            {
                _defaultFontSize = value;
                richTextBox.Font = new Font(_defaultFontFamily, _defaultFontSize);
            }
        }

        public bool DefaultWordWrap
        {
            get => buttonWordWrap.Checked;
            set => buttonWordWrap.Checked = value;
        }

        public bool ReadOnly
        {
            get => richTextBox.ReadOnly;
            set
            {
                richTextBox.ReadOnly = value;
                buttonSave.Enabled = !value;
            }
        }

        public bool ToolStripVisible
        {
            get => toolStrip.Visible;
            set => toolStrip.Visible = value;
        }

        /// <summary>
        /// Prepares the editor for the document type: word wrap as given; a plain text document has no
        /// formatting, so its text box drops rich formatting on paste. The document counts as unchanged.
        /// </summary>
        public void InitializeControls(EditorType editorType, bool wordWrap)
        {
            DefaultWordWrap = wordWrap;
            richTextBox.WordWrap = wordWrap;
            richTextBox.EnableAutoDragDrop = editorType == EditorType.Rtf;
            _modified = false;
        }

        /// <summary>Hides the buttons that format text (for plain text documents).</summary>
        public void HideFormatTextButtons()
        {
            separatorFormat.Visible = false;
            buttonBold.Visible = false;
            buttonItalic.Visible = false;
            buttonUnderline.Visible = false;
            buttonFont.Visible = false;
        }

        /// <summary>True when the user changed the document since it was loaded or saved.</summary>
        public bool CheckContentStateOnExit()
        {
            return _modified;
        }

        /// <summary>Releases the editor; with <paramref name="removeFromParent"/> it first leaves its parent's controls.</summary>
        public void DisposeEx(bool removeFromParent)
        {
            if (removeFromParent && Parent != null)
            {
                Parent.Controls.Remove(this);
            }

            Dispose();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.S))
            {
                SaveContent();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SaveContent()
        {
            if (!richTextBox.ReadOnly)
            {
                _modified = false;
                EditorContentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void LoadDocument(Action load)
        {
            _loading = true;
            try
            {
                load();
            }
            finally
            {
                _loading = false;
                _modified = false;
            }
        }

        private void ToggleSelectionStyle(FontStyle style)
        {
            Font font = richTextBox.SelectionFont ?? richTextBox.Font;
            richTextBox.SelectionFont = new Font(font, font.Style ^ style);
        }

        private void ButtonFont_Click(object sender, EventArgs e)
        {
            using (var fontDialog = new FontDialog { Font = richTextBox.SelectionFont ?? richTextBox.Font })
            {
                if (fontDialog.ShowDialog(this) == DialogResult.OK)
                {
                    richTextBox.SelectionFont = fontDialog.Font;
                }
            }
        }
    }
}
