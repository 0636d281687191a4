/*
 * Builds one DataObject per clip and hands it to SetDataObject. A pinned clip is followed to its
 * target, and plain-text usage overrides the entry type. Otherwise each entry type gets its native
 * format plus, where a text exists, UnicodeText and Text through SetPlainText.
 */
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Managers
{
    public static partial class ClipboardManager
    {
        /// <summary>
        /// Puts a clip on the clipboard in the formats of its entry type (only its text when the
        /// clip is used as plain text; a pinned clip puts its target clip). Unless the change is
        /// to be handled, it is marked as the program's own so that it does not come back as a
        /// new clip.
        /// </summary>
        public static void SetClipboard(ClipModel clipModel, bool handleClipboardChange = false)
        {
            if (clipModel == null) return;

            // A pin whose EntryObject is not a ClipModel is not followed; it is put as an ordinary
            // clip.
            if (clipModel.IsShortcut && clipModel.EntryObject is ClipModel target)
            {
                SetClipboard(target, handleClipboardChange);
                return;
            }

            // The text is EntryObject when that is a string, else Data, else empty, so the format
            // branches never get null text.
            var text = clipModel.EntryObject as string ?? clipModel.Data ?? string.Empty;
            var data = new DataObject();

            if (clipModel.UsageFormat == UsageFormat.TextOnly || clipModel.UsageFormat == UsageFormat.PastePlainText)
            {
                // Data goes first here, whereas the rich branches below take their native format
                // from EntryObject's text.
                var plainText = clipModel.Data ?? text;
                data.SetData(DataFormats.UnicodeText, plainText);
                data.SetData(DataFormats.Text, plainText);
            }
            else
            {
                switch (clipModel.EntryType)
                {
                    case EntryType.Rtf:
                        data.SetData(DataFormats.Rtf, text);
                        SetPlainText(data, clipModel.Data);
                        break;

                    case EntryType.Html:
                    case EntryType.Gdoc:
                        data.SetData(DataFormats.Html, CreateClipboardHtml(text));
                        // When Data is null, the plain text falls back to HtmlToText of the
                        // markup.
                        SetPlainText(data, clipModel.Data ?? HtmlToText(text));
                        break;

                    case EntryType.CommaSeparatedValue:
                        data.SetData(DataFormats.CommaSeparatedValue, text);
                        SetPlainText(data, text);
                        break;

                    case EntryType.Image:
                        // A new Bitmap copy of the image is put on the clipboard, not the clip's
                        // own image object.
                        if (clipModel.EntryObject is Image image) data.SetImage(new Bitmap(image));
                        break;

                    case EntryType.File:
                        if (clipModel.EntryObject is string[] files) data.SetData(DataFormats.FileDrop, files);
                        break;

                    case EntryType.Zip:
                    case EntryType.Docx:
                    case EntryType.Pdf:
                    case EntryType.Odt:
                        // With a file path the document goes as a one-file drop; without one only
                        // Data is offered, and nothing at all when Data is empty.
                        if (!string.IsNullOrEmpty(clipModel.FilePath)) data.SetData(DataFormats.FileDrop, new[] { clipModel.FilePath });
                        else SetPlainText(data, clipModel.Data);
                        break;

                    default:
                        SetPlainText(data, text);
                        break;
                }
            }

            SetDataObject(data);

            // A pin returns before reaching this line and passes the flag to its target, so the
            // ignore step runs once, for the target.
            if (!handleClipboardChange) IgnoreCurrentClipboardChange();
        }

        private static void SetPlainText(DataObject data, string text)
        {
            // Null or empty text adds no text formats at all, rather than an empty string.
            if (string.IsNullOrEmpty(text)) return;
            data.SetData(DataFormats.UnicodeText, text);
            data.SetData(DataFormats.Text, text);
        }
    }
}
