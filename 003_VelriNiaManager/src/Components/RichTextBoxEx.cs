using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// The rich text box the viewers and the RTF converter use. Its callers read and write Rtf,
    /// Text and Lines, zoom and wrap it as a plain RichTextBox; nothing beyond that is added.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
    }
}
