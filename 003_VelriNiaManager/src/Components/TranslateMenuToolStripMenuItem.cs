using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// An entry of the translate menu; Tag holds its TranslatorManager.Language. The language
    /// search box hides entries whose IsFoundMenuItem is false.
    /// </summary>
    public class TranslateMenuToolStripMenuItem : ToolStripMenuItem
    {
        /// <summary>False while the search filter hides the entry.</summary>
        public bool IsFoundMenuItem { get; set; } = true;
    }
}
