using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// The tab control of the older settings window. Its owner draws the tab headers
    /// (DrawMode.OwnerDrawFixed with its own DrawItem handler, which uses the control's Font); the
    /// designer also gives it a TitleFont, which is kept here for that owner.
    /// </summary>
    public class CustomTabControl : TabControl
    {
        public Font TitleFont { get; set; }
    }
}
