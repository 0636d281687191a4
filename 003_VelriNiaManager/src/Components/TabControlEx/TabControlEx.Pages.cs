using System;
using System.Drawing;
using VelriNia.Manager.Forms;

namespace VelriNia.Manager.Components.TabControlEx
{
    /// <summary>
    /// Asks the window to show (a page and the bounds of its header, in the window's client
    /// coordinates) or to hide (null and an empty rectangle) the box that renames a tab.
    /// </summary>
    public delegate void TextBoxRenameTabPageEventHandler(TabPageEx tabPage, Rectangle bounds);

    /// <summary>
    /// The editor pages' part of the tab control. It needs TabPageEx and ManagerWindow, and
    /// compiles once they do.
    /// </summary>
    public partial class TabControlEx
    {
        public event TextBoxRenameTabPageEventHandler TextBoxRenameTabPage;

        /// <summary>
        /// The main window the editor window belongs to.
        /// </summary>
        public ManagerWindow ManagerWindow { get; set; }

        /// <summary>
        /// Asks the window to put the rename box over the page's header.
        /// </summary>
        public void ShowTextBoxRenameTabPage(TabPageEx tabPage)
        {
            var index = TabPages.IndexOf(tabPage);
            if (index < 0) return;

            var bounds = GetTabRect(index);
            if (Parent != null)
            {
                bounds.Location = Parent.PointToClient(PointToScreen(bounds.Location));
            }

            TextBoxRenameTabPage?.Invoke(tabPage, bounds);
        }

        /// <summary>
        /// Puts the new page where the old one stands, selected if the old one was, and releases
        /// the old one's editors.
        /// </summary>
        public void ReplaceTabPage(TabPageEx oldTabPage, TabPageEx newTabPage)
        {
            var index = TabPages.IndexOf(oldTabPage);
            if (index < 0) return;

            var wasSelected = SelectedTab == oldTabPage;

            SuspendLayout();
            TabPages.Insert(index, newTabPage);
            TabPages.Remove(oldTabPage);
            if (wasSelected)
            {
                SelectedTab = newTabPage;
            }
            ResumeLayout();

            oldTabPage.DisposeEx();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // A rename box left over another tab's header is taken away.
            TextBoxRenameTabPage?.Invoke(null, Rectangle.Empty);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnResize(EventArgs e)
        {
            TextBoxRenameTabPage?.Invoke(null, Rectangle.Empty);
            base.OnResize(e);
        }
    }
}
