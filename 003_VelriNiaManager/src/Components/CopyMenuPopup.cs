/*
 * Builds a context menu of copy-menu actions that accept the first clipboard model's entry type.
 * Each entry's click raises CopyMenuActionClick with its action, and the handler reads MenuType
 * and ClipboardDataModels from the menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// The copy (actions) menu: one entry per copy-menu action that accepts the copied data's
    /// type. A click raises CopyMenuActionClick with the action; the data is in ClipboardDataModels.
    /// </summary>
    public class CopyMenuPopup : ContextMenuStrip
    {
        public CopyMenuPopup(ContextMenuType menuType, List<ClipboardDataModel> clipboardDataModels)
        {
            MenuType = menuType;
            ClipboardDataModels = clipboardDataModels;
            ShowImageMargin = true;

            // Only the first model's type decides which actions appear, so a list starting with an
            // Image lists image-compatible actions; an empty list falls back to Text.
            EntryType entryType = clipboardDataModels.Count > 0 ? clipboardDataModels[0].EntryType : EntryType.Text;
            foreach (CopyMenuAction copyMenuAction in CopyMenuManager.GetCopyMenuActions()
                         .Where(action => CopyMenuManager.IsEntryTypeCompatible(action.SupportedEntryTypes, entryType)))
            {
                var item = new CopyMenuToolStripMenuItem { Text = copyMenuAction.Title, Image = copyMenuAction.Logo, Tag = copyMenuAction };
                // The foreach variable is fresh on each pass, so each entry's lambda raises its
                // own action rather than the last one.
                item.Click += (s, e) => CopyMenuActionClick?.Invoke(this, new CustomEventArgs<CopyMenuAction> { EventData = copyMenuAction });
                Items.Add(item);
            }
        }

        public event EventHandler<CustomEventArgs<CopyMenuAction>> CopyMenuActionClick;

        public ContextMenuType MenuType { get; }

        public List<ClipboardDataModel> ClipboardDataModels { get; }
    }
}
