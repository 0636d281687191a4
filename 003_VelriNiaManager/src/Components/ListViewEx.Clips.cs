using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// The clip list's folder and clips. This part needs the clip models (Models/ClipModel.cs,
    /// Models/FolderClipModel.cs) and compiles once they do.
    /// </summary>
    public partial class ListViewEx
    {
        /// <summary>
        /// The folder whose clips the list shows, or null. It is kept in Tag, where the column
        /// click and the thumbnail viewer read it.
        /// </summary>
        public FolderClipModel CurrentFolderClipModel
        {
            get => Tag as FolderClipModel;
            set => Tag = value;
        }

        /// <summary>
        /// The clips of all rows, in row order.
        /// </summary>
        public List<ClipModel> ClipModels => Items.Cast<ListViewItem>().Select(item => item.Tag).OfType<ClipModel>().ToList();

        /// <summary>
        /// The clips of the selected rows, in row order.
        /// </summary>
        public List<ClipModel> SelectedClipModels => SelectedItems.Cast<ListViewItem>().Select(item => item.Tag).OfType<ClipModel>().ToList();

        /// <summary>
        /// Switches between the details and the tiles view and gives every clip row its title
        /// again, with or without the file extension. Returns the view now shown.
        /// </summary>
        public View SwitchListViewClipboardDataStoreView(bool displayFileExtensions)
        {
            BeginUpdate();

            View = View == View.Details ? View.Tile : View.Details;

            foreach (ListViewItem item in Items)
            {
                if (item.Tag is ClipModel clipModel)
                {
                    item.Text = clipModel.GetTitle(displayFileExtensions);
                }
            }

            EndUpdate();

            return View;
        }
    }
}
