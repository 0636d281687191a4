// Stand-in for VelriNia.Scintilla.Scintilla (the ScintillaNET editor control, which needs the native
// SciLexer library and a Windows window): a RichTextBox that keeps the members VelriNia calls. Text,
// ReadOnly, zoom, line count and the default style (font, size, colours) act on the text box; lexers,
// keywords, margins, markers and folding are kept as values only, as a plain text box has no such parts.
namespace VelriNia.Scintilla
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class Scintilla : RichTextBox
    {
        private int _zoom;
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();
        private readonly List<Keys> _clearedCmdKeys = new List<Keys>();

        public Scintilla()
        {
            Styles = new StyleCollection();
            Margins = new MarginCollection();
            Markers = new MarkerCollection();
            Lines = new LineCollection(this);
            DetectUrls = false;
        }

        public StyleCollection Styles { get; }

        public MarginCollection Margins { get; }

        public MarkerCollection Markers { get; }

        public LineCollection Lines { get; }

        public Lexer Lexer { get; set; }

        public WrapMode WrapMode
        {
            get => WordWrap ? WrapMode.Word : WrapMode.None;
            set => WordWrap = value != WrapMode.None;
        }

        public IndentView IndentationGuides { get; set; }

        public AutomaticFold AutomaticFold { get; set; }

        public Color CaretForeColor { get; set; }

        private Color SelectionBackColor;

        /// <summary>Points added to the font size of every style, as in Scintilla (0 = no zoom).</summary>
        public int Zoom
        {
            get => _zoom;
            set
            {
                _zoom = value;
                float size = Font.Size;
                ZoomFactor = Math.Max(1f, size + value) / size;
            }
        }

        public event EventHandler<MarginClickEventArgs> MarginClick;

        public void SetSelectionBackColor(bool use, Color color)
        {
            SelectionBackColor = use ? color : Color.Empty;
        }

        public void StyleResetDefault()
        {
            Styles[Constants.STYLE_DEFAULT].Reset();
        }

        /// <summary>Copies the default style to every style and to the text box.</summary>
        public void StyleClearAll()
        {
            Style style = Styles[Constants.STYLE_DEFAULT];
            Styles.CopyToAll(style);
            if (!string.IsNullOrEmpty(style.Font) && style.Size > 0)
            {
                Font = new Font(style.Font, style.Size);
            }
            if (!style.BackColor.IsEmpty)
            {
                BackColor = style.BackColor;
            }
            if (!style.ForeColor.IsEmpty)
            {
                ForeColor = style.ForeColor;
            }
        }

        public void SetKeywords(int set, string keywords)
        {
            Keywords[set] = keywords;
        }

        private readonly Dictionary<int, string> Keywords = new Dictionary<int, string>();

        public void SetFoldMarginColor(bool use, Color color)
        {
        }

        public void SetFoldMarginHighlightColor(bool use, Color color)
        {
        }

        public void SetProperty(string name, string value)
        {
            _properties[name] = value;
        }

        /// <summary>Frees a key combination from the editor, so it reaches handlers outside the control.</summary>
        public void ClearCmdKey(Keys keyDefinition)
        {
            _clearedCmdKeys.Add(keyDefinition);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (_clearedCmdKeys.Contains(keyData))
            {
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public int LineFromPosition(int position)
        {
            return GetLineFromCharIndex(position);
        }
    }
}
