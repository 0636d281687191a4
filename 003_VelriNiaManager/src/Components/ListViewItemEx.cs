using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// A row of a ListViewEx; the settings window fills its folder list with these, keeping the
    /// folder in Tag.
    /// </summary>
    public class ListViewItemEx : ListViewItem
    {
    }
}
