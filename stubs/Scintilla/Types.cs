// Stand-in for the ScintillaNET value types VelriNia.Scintilla carries (styles, margins, markers, lines,
// enums and constants), with the members VelriNia calls; see Scintilla.cs.
namespace VelriNia.Scintilla
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public static class Constants
    {
        public const int STYLE_DEFAULT = 32;
        public const int STYLE_LINENUMBER = 33;
        public const int STYLE_INDENTGUIDE = 37;
    }

    public enum Lexer
    {
        Container = 0,
        Null = 1,
        Python = 2,
        Cpp = 3,
        Xml = 5,
        Perl = 6,
        Vb = 8,
        PhpScript = 69,
        CSS = 38,
        Json = 120,
        Markdown = 98,
    }

    public enum WrapMode
    {
        None = 0,
        Word = 1,
        Char = 2,
        Whitespace = 3,
    }

    public enum IndentView
    {
        None = 0,
        Real = 1,
        LookForward = 2,
        LookBoth = 3,
    }

    public enum MarginType
    {
        Symbol = 0,
        Number = 1,
        BackColor = 2,
        ForeColor = 3,
        Text = 4,
        RightText = 5,
    }

    public enum MarkerSymbol
    {
        Circle = 0,
        VLine = 9,
        LCorner = 10,
        TCorner = 11,
        CirclePlus = 18,
        CirclePlusConnected = 19,
        CircleMinus = 20,
        CircleMinusConnected = 21,
    }

    [Flags]
    public enum AutomaticFold
    {
        None = 0,
        Show = 1,
        Click = 2,
        Change = 4,
    }

    public class Style
    {
        public string Font { get; set; }

        public int Size { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        internal void Reset()
        {
            Font = null;
            Size = 0;
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
        }

        internal void CopyFrom(Style style)
        {
            Font = style.Font;
            Size = style.Size;
            BackColor = style.BackColor;
            ForeColor = style.ForeColor;
        }
    }

    public class StyleCollection
    {
        private readonly Dictionary<int, Style> _styles = new Dictionary<int, Style>();

        public Style this[int index]
        {
            get
            {
                if (!_styles.TryGetValue(index, out Style style))
                {
                    style = new Style();
                    _styles[index] = style;
                }
                return style;
            }
        }

        /// <summary>
        /// Only styles already fetched through the indexer receive the copy. A style first read
        /// after StyleClearAll starts empty, whereas Scintilla's StyleClearAll gives every style
        /// the default's attributes.
        /// </summary>
        internal void CopyToAll(Style source)
        {
            foreach (Style style in _styles.Values)
            {
                if (!ReferenceEquals(style, source))
                {
                    style.CopyFrom(source);
                }
            }
        }
    }

    public class Margin
    {
        public int Width { get; set; }

        public MarginType Type { get; set; }

        public bool Sensitive { get; set; }

        public uint Mask { get; set; }
    }

    public class MarginCollection
    {
        private readonly Dictionary<int, Margin> _margins = new Dictionary<int, Margin>();

        public Margin this[int index]
        {
            get
            {
                if (!_margins.TryGetValue(index, out Margin margin))
                {
                    margin = new Margin();
                    _margins[index] = margin;
                }
                return margin;
            }
        }
    }

    public class Marker
    {
        public const uint MaskFolders = 0xFE000000;
        public const int FolderEnd = 25;
        public const int FolderOpenMid = 26;
        public const int FolderMidTail = 27;
        public const int FolderTail = 28;
        public const int FolderSub = 29;
        public const int Folder = 30;
        public const int FolderOpen = 31;

        public MarkerSymbol Symbol { get; set; }

        private Color BackColor;

        private Color ForeColor;

        private int Alpha = 255;

        public void SetBackColor(Color color)
        {
            BackColor = color;
        }

        public void SetForeColor(Color color)
        {
            ForeColor = color;
        }

        public void SetAlpha(int alpha)
        {
            Alpha = alpha;
        }
    }

    public class MarkerCollection
    {
        private readonly Dictionary<int, Marker> _markers = new Dictionary<int, Marker>();

        public Marker this[int index]
        {
            get
            {
                if (!_markers.TryGetValue(index, out Marker marker))
                {
                    marker = new Marker();
                    _markers[index] = marker;
                }
                return marker;
            }
        }
    }

    /// <summary>One line of the document; the markers set on it are kept as a bit set.</summary>
    public class Line
    {
        private readonly LineCollection _owner;

        internal Line(LineCollection owner, int index)
        {
            _owner = owner;
            Index = index;
        }

        private int Index { get; }

        public uint MarkerGet()
        {
            return _owner.GetMarkers(Index);
        }

        public void MarkerAdd(int marker)
        {
            _owner.SetMarkers(Index, _owner.GetMarkers(Index) | (1u << marker));
        }

        public void MarkerDelete(int marker)
        {
            _owner.SetMarkers(Index, _owner.GetMarkers(Index) & ~(1u << marker));
        }
    }

    public class LineCollection
    {
        private readonly Scintilla _scintilla;
        /// <summary>
        /// Markers are stored by line number and never shift when text is inserted or deleted,
        /// unlike Scintilla, whose markers move with their lines.
        /// </summary>
        private readonly Dictionary<int, uint> _markers = new Dictionary<int, uint>();

        internal LineCollection(Scintilla scintilla)
        {
            _scintilla = scintilla;
        }

        /// <summary>The number of lines; as in Scintilla an empty document has one line.</summary>
        public int Count
        {
            get
            {
                string text = _scintilla.Text ?? string.Empty;
                int count = 1;
                foreach (char c in text)
                {
                    // Only '\n' ends a line here, while Scintilla also counts a lone '\r' as a
                    // line end.
                    if (c == '\n')
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        public Line this[int index] => new Line(this, index);

        internal uint GetMarkers(int index)
        {
            return _markers.TryGetValue(index, out uint value) ? value : 0u;
        }

        internal void SetMarkers(int index, uint value)
        {
            _markers[index] = value;
        }
    }

    public class MarginClickEventArgs : EventArgs
    {
        public MarginClickEventArgs(int margin, int position)
        {
            Margin = margin;
            Position = position;
        }

        public int Margin { get; }

        public int Position { get; }
    }
}
