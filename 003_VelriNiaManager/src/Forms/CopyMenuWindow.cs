using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Components;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The invisible owner of the copy (actions) menu opened by the global hotkey: it shows the
    /// menu (CopyMenu) for the copied data at CopyMenuPopupScreenLocation, or at the mouse pointer,
    /// and closes itself when the menu closes.
    /// </summary>
    public class CopyMenuWindow : Form
    {
        public CopyMenuWindow(List<ClipboardDataModel> clipboardDataModels)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(1, 1);
            Location = CopyMenuPopupScreenLocation = Cursor.Position;
            Opacity = 0;
            TopMost = true;

            CopyMenu = new CopyMenuPopup(ContextMenuType.GlobalCopyMenu, clipboardDataModels);
            CopyMenu.Closed += (s, e) => Close();
        }

        public CopyMenuPopup CopyMenu { get; }

        public Point CopyMenuPopupScreenLocation { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Activate();
            CopyMenu.Show(CopyMenuPopupScreenLocation);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CopyMenu.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
