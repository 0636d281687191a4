/*
 * Builds localized texts and save/open dialog filter strings from the Strings resources and the
 * extension lists that FileManager returns. Every filter is a '|'-separated run of
 * description|pattern pairs. GetSaveFileDialogFilter puts a fixed set of formats first, then
 * appends the supported editor or image extensions through the private Init helpers, and after
 * that adds the PDF entry. Last, it finds which pair matches the entry type's own extension, so
 * the dialog opens on that format.
 */
using System;
using System.Linq;
using VelriNia.Common.Extensions;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;

namespace VelriNia.Localization
{
    public class LocalizationManager
    {
        /// <summary>
        /// Matching is on the lowercased extension, but the caller's original text is passed into
        /// the resource format, so ".TXT" keeps its casing in the result.
        /// </summary>
        public static string GetMenuItemTextByFileExtension(string fileExtension)
            {
            // An empty or whitespace-only extension is treated like null and raises
            // ArgumentNullException, not ArgumentException.
            if (string.IsNullOrWhiteSpace(fileExtension))
            {
                throw new ArgumentNullException(nameof(fileExtension));
            }

            switch (fileExtension.ToLower())
            {
                case ".txt":
                    return string.Format(Strings.PlainTextDocumentName, fileExtension);
                case ".js":
                    return string.Format(Strings.JavaScriptFile, fileExtension);
                case ".cs":
                    return string.Format(Strings.CCodeFile, fileExtension);
                case ".vb":
                    return string.Format(Strings.VBCodeFile, fileExtension);
                case ".xml":
                    return string.Format(Strings.XmlFile, fileExtension);
                case ".php":
                    return string.Format(Strings.PhpFile, fileExtension);
                case ".json":
                    return string.Format(Strings.JsonFile, fileExtension);
                case ".log":
                    return string.Format(Strings.LogFile, fileExtension);
                case ".css":
                    return string.Format(Strings.CssFile, fileExtension);
                case ".asp":
                    return string.Format(Strings.AspFile, fileExtension);
                case ".aspx":
                    return string.Format(Strings.AspxFile, fileExtension);
                case ".htm":
                    return string.Format(Strings.HtmFile, fileExtension);
                case ".xhtml":
                    return string.Format(Strings.XhtmlFile, fileExtension);
                case ".xhtm":
                    return string.Format(Strings.XhtmFile, fileExtension);
                case ".c":
                    return string.Format(Strings.CFile, fileExtension);
                case ".cpp":
                    return string.Format(Strings.CppFile, fileExtension);
                case ".h":
                    return string.Format(Strings.HFile, fileExtension);
                case ".jsp":
                    return string.Format(Strings.JspFile, fileExtension);
                case ".class":
                    return string.Format(Strings.ClassFile, fileExtension);
                case ".java":
                    return string.Format(Strings.JavaFile, fileExtension);
                case ".pl":
                    return string.Format(Strings.PlFile, fileExtension);
                case ".py":
                    return string.Format(Strings.PyFile, fileExtension);
                case ".reg":
                    return string.Format(Strings.RegFile, fileExtension);
                case ".config":
                    return string.Format(Strings.ConfigFile, fileExtension);
                case ".cfg":
                    return string.Format(Strings.CfgFile, fileExtension);
                case ".md":
                    return string.Format(Strings.MdFile, fileExtension);
                case ".gpx":
                    return string.Format(Strings.GpxFile, fileExtension);
                // Any extension not listed above raises ArgumentException, with the extension as
                // its message.
                default:
                    throw new ArgumentException(fileExtension);
            }
        }

        /// <summary>
        /// The entry type must be one of the five handled cases, or the filter stays null before
        /// the split below. filterIndex is 1-based, as dialog filter indexes are, and points to the
        /// pair whose pattern equals the entry type's extension.
        /// </summary>
        public static string GetSaveFileDialogFilter(EntryType entryType, ref int filterIndex)
        {
            string saveFileDialogFilter = null;
            switch (entryType)
            {
                case EntryType.Html:
                case EntryType.Rtf:
                    saveFileDialogFilter = string.Format("{0}|*{1}", Strings.TextDocumentText, ".txt");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.WebPageText, ".html");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.RichTextDocumentText, ".rtf");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.MicrosoftOfficeWordDocxDocument, ".docx");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.OpenDocumentText, ".odt");
                    saveFileDialogFilter += string.Format("|CSV {0}|*{1}", Strings.FileText, ".csv");
                    // The helper writes its pairs with a leading '|', so it only works after at
                    // least one pair is already in the string.
                    InitSaveFileDialogTextFilter(ref saveFileDialogFilter);
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.PdfDocument, ".pdf");

                    break;
                case EntryType.Text:
                    saveFileDialogFilter = string.Format("{0}|*{1}", Strings.RichTextDocumentText, ".rtf");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.WebPageText, ".html");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.MicrosoftOfficeWordDocxDocument, ".docx");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.OpenDocumentText, ".odt");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.TextDocumentText, ".txt");
                    saveFileDialogFilter += string.Format("|CSV {0}|*{1}", Strings.FileText, ".csv");
                    InitSaveFileDialogTextFilter(ref saveFileDialogFilter);
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.PdfDocument, ".pdf");

                    break;
                case EntryType.UnicodeText:
                    saveFileDialogFilter = string.Format("{0}|*{1}", Strings.WebPageText, ".html");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.RichTextDocumentText, ".rtf");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.MicrosoftOfficeWordDocxDocument, ".docx");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.OpenDocumentText, ".odt");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.TextDocumentText, ".txt");
                    saveFileDialogFilter += string.Format("|CSV {0}|*{1}", Strings.FileText, ".csv");
                    InitSaveFileDialogTextFilter(ref saveFileDialogFilter);
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.PdfDocument, ".pdf");

                    break;
                case EntryType.CommaSeparatedValue:
                    saveFileDialogFilter = string.Format("CSV {0}|*{1}", Strings.FileText, ".csv");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.WebPageText, ".html");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.RichTextDocumentText, ".rtf");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.MicrosoftOfficeWordDocxDocument, ".docx");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.OpenDocumentText, ".odt");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.TextDocumentText, ".txt");
                    InitSaveFileDialogTextFilter(ref saveFileDialogFilter);
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.PdfDocument, ".pdf");

                    break;
                case EntryType.Image:
                    saveFileDialogFilter = string.Format("PNG {0}|*{1}", Strings.ImageText, ".png");
                    InitSaveFileDialogImageFilter(ref saveFileDialogFilter);
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.MicrosoftOfficeWordDocxDocument, ".docx");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.OpenDocumentText, ".odt");
                    saveFileDialogFilter += string.Format("|{0}|*{1}", Strings.PdfDocument, ".pdf");
                    break;
            }

            var saveExtension = "*." + FileManager.GetFileExtensionByEntryType(entryType).ToLower();
            var extensionIndex = -1;

            // The filter is split into alternating parts, with descriptions at even indexes and
            // patterns at odd ones. The Where predicate only records the match and keeps every
            // item; ToList is what forces it to run. For Text, "*.txt" is the fifth pair, at split
            // index 9, so 9 / 2 + 1 = 5. If more than one pattern matches, the last one wins.
            saveFileDialogFilter.Split('|').Where((item, index) =>
                {
                    // Equals is an ordinal, case-sensitive test, which is why saveExtension was
                    // lowercased above.
                    if (index % 2 != 0 && item.Equals(saveExtension))
                    {
                        extensionIndex = (index / 2) + 1;
                    }

                    return true;
                }).ToList();

            // If no pattern matches, the first filter entry is selected.
            filterIndex = extensionIndex == -1 ? 1 : extensionIndex;

            return saveFileDialogFilter;
        }

        /// <summary>
        /// Builds a single filter entry covering every known extension. For [".txt", ".md"] this
        /// gives "*.txt;*.md", and the result is "&lt;Files&gt; (*.txt;*.md)|*.txt;*.md".
        /// </summary>
        public static string GetFilterForAllFileExtensions()
        {
            var fileExtensions = FileManager.GetAllFileExtensions();
            // Starts as null; appending to null in C# acts like appending to an empty string. An
            // empty extension list therefore gives "<Files> ()|".
            var fileExtensionFilter = (string)null;
            
            for (var i = 0; i < fileExtensions.Count; i++)
            {
                fileExtensionFilter += "*" + fileExtensions[i].ToLower();

                // A ';' goes between patterns only, never after the last one.
                if (i + 1 < fileExtensions.Count)
                {
                    fileExtensionFilter += ";";
                }
            }

            var typeFilter = Strings.Files + " (" + fileExtensionFilter + ")|" + fileExtensionFilter;

            return typeFilter;
        }

        /// <summary>
        /// Looks up a resource by key in the culture set on Strings.Culture; ResourceManager
        /// returns null for a key it doesn't know.
        /// </summary>
        public static string GetString(string resId) => Strings.ResourceManager.GetString(resId, Strings.Culture);

        /// <summary>
        /// Appends one pair per extension supported by the text editor. Substring(1) drops the
        /// leading dot, so ".ini" becomes "INI &lt;FileText&gt;|*.ini". Each extension is assumed
        /// to start with a dot.
        /// </summary>
        private static void InitSaveFileDialogTextFilter(ref string fileFilter)
        {
            var fileExtensions = FileManager.GetSupportedFileExtensions(SupportedFileExtensions.TextEditor);

            for (var i = 0; i < fileExtensions.Count; i++)
            {
                fileFilter += "|" + fileExtensions[i].Substring(1).ToUpper() + " " + Strings.FileText + "|*" + fileExtensions[i];
            }
        }

        /// <summary>
        /// Works like the text helper, but uses the image viewer's extensions and the image label.
        /// For example, ".jpg" adds "|JPG &lt;ImageText&gt;|*.jpg".
        /// </summary>
        private static void InitSaveFileDialogImageFilter(ref string fileFilter)
        {
            var fileExtensions = FileManager.GetSupportedFileExtensions(SupportedFileExtensions.ImageViewer);

            for (var i = 0; i < fileExtensions.Count; i++)
            {
                fileFilter += "|" + fileExtensions[i].Substring(1).ToUpper() + " " + Strings.ImageText + "|*" + fileExtensions[i];
            }
        }
    }
}
