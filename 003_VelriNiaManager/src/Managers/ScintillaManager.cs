/*
 * Builds and configures one shared Scintilla editor control and offers static helpers around it.
 * Initialize must run first. It creates the control, stores it in a static field and sets colors,
 * styles with the default Cpp lexer, the line-number, bookmark and folding margins, file
 * drag-and-drop and cleared hotkeys, then returns the control for the caller to place in a form.
 * The text helpers read and write that same field, lifting ReadOnly around each write unless told
 * not to. IsSupportedFile maps a file extension to a lexer, keeps it in a second static field and
 * reports whether that lexer is anything but Null.
 */
namespace VelriNia.Manager.Managers
{
    using System;
    using VelriNia.Common;
    using VelriNia.Common.Managers;
    using VelriNia.Common.Types;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// All state is static, so every caller shares the single editor that Initialize last created.
    /// Calling Initialize again replaces the reference that every helper uses.
    /// </summary>
    public class ScintillaManager
    {
        /// <summary>
        /// The bac k_ colo r
        /// </summary>
        private const int BACK_COLOR = 0x1C1C1C;
        /// <summary>
        /// The fo r e_ colo r
        /// </summary>
        private const int FORE_COLOR = 0xB7B7B7;
        /// <summary>
        /// The numbe r_ margin
        /// </summary>
        private const int NUMBER_MARGIN = 1;
        /// <summary>
        /// The bookmar k_ margin
        /// </summary>
        private const int BOOKMARK_MARGIN = 2;
        /// <summary>
        /// The bookmar k_ marker
        /// </summary>
        private const int BOOKMARK_MARKER = 2;
        /// <summary>
        /// The fo l d i n g_ margin
        /// </summary>
        private const int FOLDING_MARGIN = 3;
        private const bool CODEFOLDING_CIRCULAR = true;

        /// <summary>
        /// The _scintilla text area
        /// </summary>
        private static Scintilla.Scintilla _scintillaTextArea;
        
        /// <summary>
        /// The _lexer
        /// </summary>
        private static Scintilla.Lexer _lexer;

        /// <summary>
        /// Sets the read only property.
        /// </summary>
        /// <param name="flag">if set to <c>true</c> [flag].</param>
        public static void SetReadOnlyProperty(bool flag)
        {
            // Before Initialize the field is null, so this guard turns the call into a no-op
            // instead of throwing.
            if (_scintillaTextArea != null)
            {
                _scintillaTextArea.ReadOnly = flag;
            }
        }

        /// <summary>
        /// Determines whether [is supported file] [the specified file path].
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public static bool IsSupportedFile(string filePath)
        {
            // Resetting first means a null, empty or whitespace path skips the switch and returns
            // false with _lexer at Null, instead of keeping the lexer from the previous call.
            _lexer = Scintilla.Lexer.Null;

            if (!string.IsNullOrWhiteSpace(filePath))
            {
                // Cases match the exact strings below, so the extension must include its leading
                // dot to hit one. Anything unmatched falls to default and yields Null.
                switch (FileManager.GetExtension(filePath))
                {
                    // Plain-text, image and document extensions are listed but map to Null, so
                    // they report as unsupported just like unknown extensions.
                    case ".txt":
                    case ".csv":
                    case ".rtf":
                    case ".html":
                    case ".png":
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                    // C-family and Java-like extensions share the Cpp lexer. For example, ".js"
                    // sets Cpp and the method returns true.
                    case ".js":
                        {
                            _lexer = Scintilla.Lexer.Cpp;
                            break;
                        }
                    case ".cs":
                        {
                            _lexer = Scintilla.Lexer.Cpp;
                            break;
                        }
                    case ".vb":
                        {
                            _lexer = Scintilla.Lexer.Vb;
                            break;
                        }
                    case ".xml":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    case ".php":
                        {
                            _lexer = Scintilla.Lexer.PhpScript;
                            break;
                        }
                    case ".json":
                        {
                            _lexer = Scintilla.Lexer.Json;
                            break;
                        }
                    case ".bmp":
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                    case ".gif":
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                    case ".jpg":
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                    case ".jpeg":
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                    case ".log":
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                    case ".css":
                        {
                            _lexer = Scintilla.Lexer.CSS;
                            break;
                        }
                    // Web page and markup extensions here are colored with the Xml lexer.
                    case ".asp":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    case ".aspx":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    case ".xhtml":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    case ".xhtm":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    case ".c":
                        {
                            _lexer = Scintilla.Lexer.Cpp;
                            break;
                        }
                    case ".cpp":
                        {
                            _lexer = Scintilla.Lexer.Cpp;
                            break;
                        }
                    case ".h":
                        {
                            _lexer = Scintilla.Lexer.Cpp;
                            break;
                        }
                    case ".jsp":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    case ".class":
                        {
                            _lexer = Scintilla.Lexer.Cpp;
                            break;
                        }
                    case ".java":
                        {
                            _lexer = Scintilla.Lexer.Cpp;
                            break;
                        }
                    case ".pl":
                        {
                            _lexer = Scintilla.Lexer.Perl;
                            break;
                        }
                    case ".py":
                        {
                            _lexer = Scintilla.Lexer.Python;
                            break;
                        }
                    case ".reg":
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                    // Shortcut and office-document extensions also map to Null and return false.
                    case ".lnk":
                    case ".odt":
                    case ".pdf":
                    case ".gdoc":
                    case ".docx":
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                    // Configuration files, both ".config" and ".cfg", are colored as XML, so each
                    // returns true.
                    case ".config":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    case ".cfg":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    case ".md":
                        {
                            _lexer = Scintilla.Lexer.Markdown;
                            break;
                        }
                    case ".gpx":
                        {
                            _lexer = Scintilla.Lexer.Xml;
                            break;
                        }
                    default:
                        {
                            _lexer = Scintilla.Lexer.Null;
                            break;
                        }
                }
            }
            // The result only says whether a lexer was found: ".py" gives Python and true, while
            // ".log" gives Null and false. The chosen lexer stays in the static _lexer field.
            return _lexer != Scintilla.Lexer.Null;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <returns></returns>
        public static Scintilla.Scintilla Initialize()
        {
            // Each call builds a new control and overwrites the shared field, so earlier controls
            // can no longer be reached through this class.
            _scintillaTextArea = new Scintilla.Scintilla();
            _scintillaTextArea.Dock = DockStyle.Fill;
            _scintillaTextArea.WrapMode = Scintilla.WrapMode.None;
            _scintillaTextArea.IndentationGuides = Scintilla.IndentView.LookBoth;

            // Order matters here. InitSyntaxColoring calls StyleClearAll, which copies the default
            // style into every style. The margin setups after it change the line-number and
            // indent-guide styles, which StyleClearAll would otherwise overwrite.
            InitColors();

            // It is called with no argument, so the Cpp default lexer is applied whatever an
            // earlier IsSupportedFile call chose.
            InitSyntaxColoring();
            InitNumberMargin();
            InitBookmarkMargin();
            InitCodeFolding();
            InitDragDropFile();
            InitHotkeys();
            // The caller gets the same instance held in the static field and must add it to a
            // parent control. The drag-and-drop handler only retitles a window once the control
            // sits in a form.
            return _scintillaTextArea;
        }

        
        /// <summary>
        /// Needs Initialize to have run, because the field is used with no null check. With the
        /// default false, the text is cleared and the editor is left read-only afterwards, even if
        /// it was editable before.
        /// </summary>
        public static void ClearText(bool ignoreReadOnlyProperty = false)
        {
            // With true, ReadOnly is left as it is. Zoom 0 returns the view to the normal font
            // size, and a null Text empties the document.
            if (ignoreReadOnlyProperty)
            {
                _scintillaTextArea.Zoom = 0;
                _scintillaTextArea.Text = null;
                return;
            }

            // Scintilla refuses edits while ReadOnly is set, so it is lifted before the change and
            // set again afterwards.
            _scintillaTextArea.ReadOnly = false;
            _scintillaTextArea.Zoom = 0;
            _scintillaTextArea.Text = null;
            _scintillaTextArea.ReadOnly = true;
        }

        /// <summary>
        /// Uses the same read-only handling as ClearText but keeps the zoom. The default path
        /// always ends with the editor read-only, and the drag-and-drop handler uses that default.
        /// </summary>
        public static void SetText(string text, bool ignoreReadOnlyProperty = false)
        {
            if (ignoreReadOnlyProperty)
            {
                _scintillaTextArea.Text = text;
                return;
            }

            _scintillaTextArea.ReadOnly = false;
            _scintillaTextArea.Text = text;
            _scintillaTextArea.ReadOnly = true;
        }

        /// <summary>
        /// Returns the live document text of the shared editor.
        /// </summary>
        public static string GetText()
        {
            string result = _scintillaTextArea.Text;
            return result;
        }

        /// <summary>
        /// Counts the editor's lines through its Lines collection.
        /// </summary>
        public static int GetLines()
        {
            int result = _scintillaTextArea.Lines.Count;
            return result;
        }

        /// <summary>
        /// Selection background and caret color are editor settings, not styles, so the later
        /// StyleClearAll in InitSyntaxColoring leaves them in place.
        /// </summary>
        private static void InitColors()
        {
            // The true argument turns the custom selection background on. IntToColor unpacks the
            // packed value into its red, green and blue bytes.
            _scintillaTextArea.SetSelectionBackColor(true, IntToColor(1133980));
            _scintillaTextArea.CaretForeColor = Color.White;
        }

        /// <summary>
        /// Inits the syntax coloring.
        /// </summary>
        private static void InitSyntaxColoring(Scintilla.Lexer lexer = Scintilla.Lexer.Cpp)
        {
            // StyleResetDefault returns the default style to Scintilla's built-in values, and the
            // next lines set font, size and colors on it. StyleClearAll then copies that default
            // into every style, so the per-index colors below must come after it or they would be
            // overwritten.
            _scintillaTextArea.StyleResetDefault();
            _scintillaTextArea.Styles[Scintilla.Constants.STYLE_DEFAULT].Font = "Consolas";
            _scintillaTextArea.Styles[Scintilla.Constants.STYLE_DEFAULT].Size = 10;
            _scintillaTextArea.Styles[Scintilla.Constants.STYLE_DEFAULT].BackColor = IntToColor(0x212121);
            _scintillaTextArea.Styles[Scintilla.Constants.STYLE_DEFAULT].ForeColor = IntToColor(0xFFFFFF);
            _scintillaTextArea.StyleClearAll();
            // Each numbered style is a slot the active lexer gives to one kind of token. Only the
            // foreground changes, so background, font and size stay as copied from the default.
            _scintillaTextArea.Styles[11].ForeColor = IntToColor(0xD0DAE2);
            _scintillaTextArea.Styles[1].ForeColor = IntToColor(0xBD758B);
            _scintillaTextArea.Styles[2].ForeColor = IntToColor(0x40BF57);
            _scintillaTextArea.Styles[3].ForeColor = IntToColor(0x2FAE35);
            _scintillaTextArea.Styles[4].ForeColor = IntToColor(0xFFFF00);
            _scintillaTextArea.Styles[6].ForeColor = IntToColor(0xFFFF00);
            _scintillaTextArea.Styles[7].ForeColor = IntToColor(0xE95454);
            _scintillaTextArea.Styles[9].ForeColor = IntToColor(0x8AAFEE);
            _scintillaTextArea.Styles[10].ForeColor = IntToColor(0xE0E0E0);
            _scintillaTextArea.Styles[14].ForeColor = IntToColor(0xFF00FF);
            _scintillaTextArea.Styles[15].ForeColor = IntToColor(0x77A7DB);
            _scintillaTextArea.Styles[5].ForeColor = IntToColor(0x48A8EE);
            _scintillaTextArea.Styles[16].ForeColor = IntToColor(0xF98906);
            _scintillaTextArea.Styles[17].ForeColor = IntToColor(0xB3D991);
            _scintillaTextArea.Styles[18].ForeColor = IntToColor(0xFF0000);
            _scintillaTextArea.Styles[19].ForeColor = IntToColor(0x48A8EE);
            // The lexer is set after the styles. The two keyword lists below are handed to it as
            // sets 0 and 1, and it colors matching words with its own keyword styles.
            _scintillaTextArea.Lexer = lexer;
            _scintillaTextArea.SetKeywords(0, "class extends implements import interface new case do while else if for in switch throw get set function var try catch finally while with default break continue delete return each const namespace package include use is as instanceof typeof author copy default deprecated eventType example exampleText exception haxe inheritDoc internal link mtasc mxmlc param private return see serial serialData serialField since throws usage version langversion playerversion productversion dynamic private public partial static intrinsic internal native override protected AS3 final super this arguments null Infinity NaN undefined true false abstract as base bool break by byte case catch char checked class const continue decimal default delegate do double descending explicit event extern else enum false finally fixed float for foreach from goto group if implicit in int interface internal into is lock long new null namespace object operator out override orderby params private protected public readonly ref return switch struct sbyte sealed short sizeof stackalloc static string select this throw true try typeof uint ulong unchecked unsafe ushort using var virtual volatile void while where yield");
            _scintillaTextArea.SetKeywords(1, "void Null ArgumentError arguments Array Boolean Class Date DefinitionError Error EvalError Function int Math Namespace Number Object RangeError ReferenceError RegExp SecurityError String SyntaxError TypeError uint XML XMLList Boolean Byte Char DateTime Decimal Double Int16 Int32 Int64 IntPtr SByte Single UInt16 UInt32 UInt64 UIntPtr Void Path File System Windows Forms ScintillaNET");
        }

        /// <summary>
        /// Inits the number margin.
        /// </summary>
        private static void InitNumberMargin()
        {
            // These run after StyleClearAll, so the line-number and indent-guide styles keep the
            // darker margin colors instead of the default ones.
            _scintillaTextArea.Styles[Scintilla.Constants.STYLE_LINENUMBER].BackColor = IntToColor(BACK_COLOR);
            _scintillaTextArea.Styles[Scintilla.Constants.STYLE_LINENUMBER].ForeColor = IntToColor(FORE_COLOR);
            _scintillaTextArea.Styles[Scintilla.Constants.STYLE_INDENTGUIDE].ForeColor = IntToColor(FORE_COLOR);
            _scintillaTextArea.Styles[Scintilla.Constants.STYLE_INDENTGUIDE].BackColor = IntToColor(BACK_COLOR);

            // Margin index 1 becomes a 30-pixel line-number margin. Sensitive makes clicks on it
            // raise MarginClick, and Mask 0 keeps every marker out of it, so bookmarks and fold
            // symbols appear only in their own margins.
            Scintilla.Margin nums = _scintillaTextArea.Margins[NUMBER_MARGIN];
            nums.Width = 30;
            nums.Type = Scintilla.MarginType.Number;
            nums.Sensitive = true;
            nums.Mask = 0;
        }

        /// <summary>
        /// Inits the bookmark margin.
        /// </summary>
        private static void InitBookmarkMargin()
        {
            // The fold margin color is set here and again in InitCodeFolding with the same value.
            _scintillaTextArea.SetFoldMarginColor(true, IntToColor(BACK_COLOR));

            Scintilla.Margin margin = _scintillaTextArea.Margins[BOOKMARK_MARGIN];
            margin.Width = 20;
            margin.Sensitive = true;
            margin.Type = Scintilla.MarginType.Symbol;
            // Mask 1 << 2 = 4 lets only marker 2, the bookmark marker, draw in this margin.
            margin.Mask = (1 << BOOKMARK_MARKER);

            // Marker 2 draws as a circle on each line where MarkerAdd(2) has been called, which is
            // what TextArea_MarginClick does.
            Scintilla.Marker marker = _scintillaTextArea.Markers[BOOKMARK_MARKER];
            marker.Symbol = Scintilla.MarkerSymbol.Circle;
            marker.SetBackColor(IntToColor(0xFF003B));
            marker.SetForeColor(IntToColor(0x000000));
            marker.SetAlpha(100);
        }

        /// <summary>
        /// Inits the code folding.
        /// </summary>
        private static void InitCodeFolding()
        {
            // The true arguments replace the default fold margin color and its highlight with
            // BACK_COLOR, so the margin shows as one flat dark strip.
            _scintillaTextArea.SetFoldMarginColor(true, IntToColor(BACK_COLOR));
            _scintillaTextArea.SetFoldMarginHighlightColor(true, IntToColor(BACK_COLOR));

            // The lexer reads these properties. "fold" turns folding on, and "fold.compact" also
            // folds trailing blank lines into the block above them.
            _scintillaTextArea.SetProperty("fold", "1");
            _scintillaTextArea.SetProperty("fold.compact", "1");

            // Configure a margin to display folding symbols

            _scintillaTextArea.Margins[FOLDING_MARGIN].Type = Scintilla.MarginType.Symbol;
            // MaskFolders selects only the folder marker slots, so bookmarks never draw in this
            // margin.
            _scintillaTextArea.Margins[FOLDING_MARGIN].Mask = (Scintilla.Marker.MaskFolders);
            _scintillaTextArea.Margins[FOLDING_MARGIN].Sensitive = true;
            _scintillaTextArea.Margins[FOLDING_MARGIN].Width = 20;

            // Set colors for all folding markers
            for (int i = 25; i <= 31; i++)
            {
                // Slots 25 through 31 are the seven folder markers. Each symbol gets a light fill
                // (FORE_COLOR) with dark outline detail (BACK_COLOR) against the dark margin.
                _scintillaTextArea.Markers[i].SetForeColor(IntToColor(BACK_COLOR));
                _scintillaTextArea.Markers[i].SetBackColor(IntToColor(FORE_COLOR));
            }

            // Configure folding markers with respective symbols
            _scintillaTextArea.Markers[Scintilla.Marker.Folder].Symbol = Scintilla.MarkerSymbol.CirclePlus;
            _scintillaTextArea.Markers[Scintilla.Marker.FolderOpen].Symbol = Scintilla.MarkerSymbol.CircleMinus;
            // FolderEnd marks a folded header nested inside an open block, which is why it uses
            // the connected variant.
            _scintillaTextArea.Markers[Scintilla.Marker.FolderEnd].Symbol = Scintilla.MarkerSymbol.CirclePlusConnected;
            _scintillaTextArea.Markers[Scintilla.Marker.FolderMidTail].Symbol = Scintilla.MarkerSymbol.TCorner;
            _scintillaTextArea.Markers[Scintilla.Marker.FolderOpenMid].Symbol = Scintilla.MarkerSymbol.CircleMinusConnected;
            _scintillaTextArea.Markers[Scintilla.Marker.FolderSub].Symbol = Scintilla.MarkerSymbol.VLine;
            _scintillaTextArea.Markers[Scintilla.Marker.FolderTail].Symbol = Scintilla.MarkerSymbol.LCorner;

            // Enable automatic folding
            _scintillaTextArea.AutomaticFold = (Scintilla.AutomaticFold.Show | Scintilla.AutomaticFold.Click | Scintilla.AutomaticFold.Change);
        }

        /// <summary>
        /// Inits the drag drop file.
        /// </summary>
        private static void InitDragDropFile()
        {
            // AllowDrop must be true or the DragEnter and DragDrop handlers below never fire.
            _scintillaTextArea.AllowDrop = true;

            // Only drags that carry a file list get the Copy effect. Anything else shows the
            // no-drop cursor.
            _scintillaTextArea.DragEnter += (sender, e) =>
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            };

            _scintillaTextArea.DragDrop += (sender, e) =>
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // When several files are dropped, only the first is used.
                    var files = (Array)e.Data.GetData(DataFormats.FileDrop);

                    if (files != null)
                    {
                        string filePath = files.GetValue(0).ToString();

                        if (FileManager.FileExists(filePath))
                        {
                            // The entry type comes from the path and is passed to ReadAllText. If
                            // the file is missing or its text is blank, the editor and window
                            // title stay unchanged.
                            var entryType = FileManager.GetEntryTypeByFilePath(filePath, false);
                            string text = FileManager.ReadAllText(filePath, entryType);

                            if (!string.IsNullOrWhiteSpace(text))
                            {
                                // This is the default SetText, so the editor ends read-only after
                                // a drop.
                                SetText(text);

                                // The window title shows the full path only when the control sits
                                // inside a form.
                                var par = _scintillaTextArea.Parent;
                                if (par != null)
                                {
                                    var form = par.FindForm();

                                    if (form != null)
                                    {
                                        form.Text = filePath;
                                    }
                                }
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Inits the hotkeys.
        /// </summary>
        private static void InitHotkeys()
        {
            // ClearCmdKey removes the editor's built-in command for each combination, so Ctrl+F,
            // R, H, L and U no longer trigger Scintilla's own actions.
            _scintillaTextArea.ClearCmdKey(Keys.Control | Keys.F);
            _scintillaTextArea.ClearCmdKey(Keys.Control | Keys.R);
            _scintillaTextArea.ClearCmdKey(Keys.Control | Keys.H);
            _scintillaTextArea.ClearCmdKey(Keys.Control | Keys.L);
            _scintillaTextArea.ClearCmdKey(Keys.Control | Keys.U);
        }

        /// <summary>
        /// Integers to color.
        /// </summary>
        /// <param name="rgb">The rgb.</param>
        /// <returns></returns>
        private static Color IntToColor(int rgb)
        {
            // The int is read as 0xRRGGBB. Shifting by 16 and 8 and casting to byte keeps one
            // 8-bit channel each, and alpha is fixed at 255. For example, BACK_COLOR 0x1C1C1C
            // gives red, green and blue of 28 each, and any bits above the low 24 are dropped by
            // the casts.
            return Color.FromArgb(255, (byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
        }

        /// <summary>
        /// Texts the area_ margin click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Scintilla.MarginClickEventArgs"/> instance containing the event data.</param>
        private static void TextArea_MarginClick(object sender, Scintilla.MarginClickEventArgs e)
        {
            // Clicks on other margins are ignored. e.Position is a document position, which
            // LineFromPosition turns into the clicked line.
            if (e.Margin == BOOKMARK_MARGIN)
            {
                Scintilla.Line line = _scintillaTextArea.Lines[_scintillaTextArea.LineFromPosition(e.Position)];

                // MarkerGet returns a bitmask of the markers on the line, and bit 1 << 2 = 4 tests
                // for the bookmark. A click toggles it: a mask of 4 deletes it, and a mask of 0
                // adds it.
                if ((line.MarkerGet() & (1 << BOOKMARK_MARKER)) > 0)
                {
                    line.MarkerDelete(BOOKMARK_MARKER);
                }
                else
                {
                    line.MarkerAdd(BOOKMARK_MARKER);
                }
            }
        }
    }
}
