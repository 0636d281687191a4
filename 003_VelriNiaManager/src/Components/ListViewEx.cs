using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// The list of clips (the main window's list, the clip browser's source, the settings window's
    /// folders, the image diff table). Each row of the clip list keeps its ClipModel in Tag; the
    /// members that work with folders and clips are in ListViewEx.Clips.cs.
    /// </summary>
    public partial class ListViewEx : ListView
    {
    }
}
