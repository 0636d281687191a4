/*
 * A clip menu item that turns key presses into events and limits mouse scrolling to Text and
 * Trimmed clips. The clip comes from Tag as a ClipModel. A, F, M and T raise
 * PutSelectedClipModelToTop with that key, only when the item is selected. Enter raises it with
 * Keys.None even when not selected. Once one of these runs, _isProcessed makes every later key
 * report as handled. P opens the tooltip popup and does not set the flag.
 */
using VelriNia.Common.Types;
using VelriNia.Manager.Models;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class ToolStripMenuItemEx : ToolStripMenuItem
    {
        public event SelectedClipModelEventHandler PutSelectedClipModelToTop;
        public event ClipToolTipPopupShowEventHandler ClipToolTipPopupShow;
        public bool IsMoreClipsMenuItem { get; set; }
        public ClipType ClipModelType { get; set; }
        /// <summary>
        /// FilterItems in the emoji search sets this false for items that fail the search text.
        /// </summary>
        public bool IsFoundMenuItem { get; set; } = true;
        private bool _isProcessed;

        public bool IsMouseScrollingAllowed(Point mouseLocation)
        {
            switch (ClipModelType)
            {
                case ClipType.Text:
                case ClipType.Trimmed:
                    return BoundsContains(mouseLocation);
                default:
                    return false;
            }
        }

        private bool BoundsContains(Point p)
        {
            if (p.X > Bounds.X + 30)
            {
                // The point must lie past Bounds.X + 30 and before Bounds.Width - 10. For example,
                // with X 0 and width 200, only x values 31 to 189 return true.
                return p.X < Bounds.Width - 10;
            }

            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.A:
                case Keys.F:
                case Keys.M:
                case Keys.T:
                    // _isProcessed is set before the event is raised, so each item fires
                    // PutSelectedClipModelToTop at most once.
                    if (Selected && !_isProcessed && !IsMoreClipsMenuItem && Tag is ClipModel clipModel)
                    {
                        _isProcessed = true;
                        PutSelectedClipModelToTop(clipModel, keyData);
                    }
                    break;
                case Keys.Enter:
                    if (!_isProcessed && !IsMoreClipsMenuItem && Tag is ClipModel clipModel2)
                    {
                        _isProcessed = true;
                        PutSelectedClipModelToTop(clipModel2, Keys.None);
                    }
                    break;
                case Keys.P:
                    if (Selected && !IsMoreClipsMenuItem && Tag is ClipModel)
                    {
                        ClipToolTipPopupShow(this, true);
                    }
                    break;
            }

            // Once a clip has been moved, true is returned without calling base, which consumes
            // the key.
            return _isProcessed || base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
