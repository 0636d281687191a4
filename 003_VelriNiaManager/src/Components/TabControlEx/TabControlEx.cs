using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.TabControlEx
{
    /// <summary>
    /// The clip editor's tab strip. It draws its own tab headers (with DrawMode.OwnerDrawFixed) in
    /// the colours of DisplayStyleProvider, each with a closer when ShowTabCloser is set, and a
    /// "+" icon right of the last tab. A click on a closer raises TabClosing (action Deselected);
    /// the owner decides and removes the page. Tabs share the width: CalculateItemSize narrows them
    /// so that all tabs and the icon fit.
    /// </summary>
    public partial class TabControlEx : TabControl
    {
        private const int WmPaint = 0x000F;
        private const int WmNcHitTest = 0x0084;
        private const int HtTransparent = -1;
        private const int AddNewTabIconSize = 16;
        private const int CloserSize = 12;
        private const int MinimumTabWidth = 40;

        private readonly TabStyleProvider _displayStyleProvider = new TabStyleProvider();
        private int _maximumTabWidth = -1;
        private int _hotTabIndex = -1;
        private Point _dragStartLocation;
        private TabPage _dragTabPage;

        public TabControlEx()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Raised when a tab's closer is clicked, or CloseTabPageEx is called, before anything is
        /// removed. Setting Cancel keeps the tab; otherwise the handler removes it.
        /// </summary>
        public event EventHandler<TabControlCancelEventArgs> TabClosing;

        public TabStyle DisplayStyle { get; set; } = TabStyle.Default;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabStyleProvider DisplayStyleProvider => _displayStyleProvider;

        /// <summary>
        /// Where the "+" icon stands: just right of the last tab header, in the control's client
        /// coordinates (the same as its parent's while the control sits at 0,0).
        /// </summary>
        public Rectangle AddNewTabIconRectangle
        {
            get
            {
                var lastTab = TabCount > 0 ? GetTabRect(TabCount - 1) : new Rectangle(0, 0, 0, ItemSize.Height);
                var y = lastTab.Top + Math.Max(0, (lastTab.Height - AddNewTabIconSize) / 2);
                return new Rectangle(lastTab.Right + 6, y, AddNewTabIconSize, AddNewTabIconSize);
            }
        }

        /// <summary>
        /// Narrows the fixed tab width so that the tabs, plus additionalTabs about to be added, and
        /// the "+" icon fit in the control's width; the width never grows past the one the designer
        /// gave, nor shrinks below a small minimum.
        /// </summary>
        public void CalculateItemSize(int additionalTabs = 0)
        {
            if (_maximumTabWidth < 0)
            {
                _maximumTabWidth = ItemSize.Width;
            }

            var tabCount = TabCount + additionalTabs;
            var width = _maximumTabWidth;

            if (tabCount > 0)
            {
                var available = ClientSize.Width - AddNewTabIconSize - 16;
                width = Math.Max(MinimumTabWidth, Math.Min(_maximumTabWidth, available / tabCount));
            }

            if (ItemSize.Width != width)
            {
                ItemSize = new Size(width, ItemSize.Height);
            }
        }

        /// <summary>
        /// Adds the page at the end and selects it.
        /// </summary>
        public void AddTabPage(TabPage tabPage)
        {
            TabPages.Add(tabPage);
            SelectedTab = tabPage;
        }

        /// <summary>
        /// Asks for the page to be closed as its closer would, but without the prompt that a user's
        /// click brings (action Deselecting).
        /// </summary>
        public void CloseTabPageEx(TabPage tabPage)
        {
            var index = TabPages.IndexOf(tabPage);
            if (index >= 0)
            {
                OnTabClosing(new TabControlCancelEventArgs(tabPage, index, false, TabControlAction.Deselecting));
            }
        }

        /// <summary>
        /// True while the mouse is over the closer of any tab.
        /// </summary>
        public bool IsMouseOverCloser()
        {
            return GetCloserIndexAt(PointToClient(MousePosition)) >= 0;
        }

        protected virtual void OnTabClosing(TabControlCancelEventArgs e)
        {
            TabClosing?.Invoke(this, e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabCount) return;

            var graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            var tabPage = TabPages[e.Index];
            var bounds = GetTabRect(e.Index);
            var selected = e.Index == SelectedIndex;
            var hot = _displayStyleProvider.HotTrack && e.Index == _hotTabIndex;
            var alpha = (int)(Math.Max(0F, Math.Min(1F, _displayStyleProvider.Opacity)) * 255);

            var fillColor = selected ? SystemColors.Window : SystemColors.Control;
            using (var brush = new SolidBrush(Color.FromArgb(alpha, fillColor)))
            {
                graphics.FillRectangle(brush, bounds);
            }

            var borderColor = selected ? _displayStyleProvider.BorderColorSelected : hot ? _displayStyleProvider.BorderColorHot : _displayStyleProvider.BorderColor;
            using (var pen = new Pen(borderColor))
            {
                graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }

            if (selected && Focused && _displayStyleProvider.FocusTrack)
            {
                using (var pen = new Pen(SystemColors.Highlight, 2))
                {
                    graphics.DrawLine(pen, bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Top + 1);
                }
            }

            var contentBounds = Rectangle.Inflate(bounds, -_displayStyleProvider.Padding.X, 0);

            var image = GetTabImage(tabPage);
            if (image != null)
            {
                var imageTop = bounds.Top + (bounds.Height - image.Height) / 2;
                var imageLeft = _displayStyleProvider.ImageAlign == ContentAlignment.MiddleRight ||
                                _displayStyleProvider.ImageAlign == ContentAlignment.TopRight ||
                                _displayStyleProvider.ImageAlign == ContentAlignment.BottomRight
                    ? contentBounds.Right - image.Width - (_displayStyleProvider.ShowTabCloser ? CloserSize + 4 : 0)
                    : contentBounds.Left;
                graphics.DrawImage(image, imageLeft, imageTop, image.Width, image.Height);

                if (imageLeft == contentBounds.Left)
                {
                    contentBounds = new Rectangle(contentBounds.Left + image.Width + 4, contentBounds.Top, contentBounds.Width - image.Width - 4, contentBounds.Height);
                }
            }

            if (_displayStyleProvider.ShowTabCloser)
            {
                contentBounds.Width -= CloserSize + 4;
                DrawCloser(graphics, GetCloserRectangle(bounds), GetCloserIndexAt(PointToClient(MousePosition)) == e.Index);
            }

            var textColor = !Enabled || !tabPage.Enabled ? _displayStyleProvider.TextColorDisabled : selected ? _displayStyleProvider.TextColorSelected : _displayStyleProvider.TextColor;
            TextRenderer.DrawText(graphics, tabPage.Text, Font, contentBounds, textColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);

            base.OnDrawItem(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The strip right of the tabs lets the mouse through to the window behind, which
            // handles the "+" icon.
            if (m.Msg == WmNcHitTest && !DesignMode)
            {
                base.WndProc(ref m);
                var location = PointToClient(new Point(unchecked((short)(long)m.LParam), unchecked((short)((long)m.LParam >> 16))));
                if (AddNewTabIconRectangle.Contains(location))
                {
                    m.Result = (IntPtr)HtTransparent;
                }
                return;
            }

            base.WndProc(ref m);

            if (m.Msg == WmPaint && IsHandleCreated)
            {
                using (var graphics = CreateGraphics())
                {
                    DrawAddNewTabIcon(graphics);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var hotTabIndex = GetTabIndexAt(e.Location);
            if (hotTabIndex != _hotTabIndex)
            {
                _hotTabIndex = hotTabIndex;
                Invalidate();
            }
            else if (_displayStyleProvider.ShowTabCloser && hotTabIndex >= 0)
            {
                Invalidate(GetTabRect(hotTabIndex));
            }

            // A tab dragged further than the system's drag distance is handed out as a drag of
            // its page, which an editor window can take.
            if (_dragTabPage != null && e.Button == MouseButtons.Left)
            {
                var dragSize = SystemInformation.DragSize;
                var dragRectangle = new Rectangle(_dragStartLocation.X - dragSize.Width / 2, _dragStartLocation.Y - dragSize.Height / 2, dragSize.Width, dragSize.Height);
                if (!dragRectangle.Contains(e.Location))
                {
                    var tabPage = _dragTabPage;
                    _dragTabPage = null;
                    DoDragDrop(tabPage, DragDropEffects.Move);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hotTabIndex = -1;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            var tabIndex = GetTabIndexAt(e.Location);
            _dragTabPage = e.Button == MouseButtons.Left && tabIndex >= 0 && GetCloserIndexAt(e.Location) < 0 ? TabPages[tabIndex] : null;
            _dragStartLocation = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragTabPage = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            var closerIndex = e.Button == MouseButtons.Left ? GetCloserIndexAt(e.Location) : -1;
            if (closerIndex >= 0)
            {
                OnTabClosing(new TabControlCancelEventArgs(TabPages[closerIndex], closerIndex, false, TabControlAction.Deselected));
                return;
            }

            base.OnMouseClick(e);
        }

        private Image GetTabImage(TabPage tabPage)
        {
            if (ImageList == null) return null;

            if (tabPage.ImageIndex >= 0 && tabPage.ImageIndex < ImageList.Images.Count)
            {
                return ImageList.Images[tabPage.ImageIndex];
            }

            return !string.IsNullOrEmpty(tabPage.ImageKey) && ImageList.Images.ContainsKey(tabPage.ImageKey)
                ? ImageList.Images[tabPage.ImageKey]
                : null;
        }

        private int GetTabIndexAt(Point location)
        {
            for (var i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(location)) return i;
            }

            return -1;
        }

        private int GetCloserIndexAt(Point location)
        {
            if (!_displayStyleProvider.ShowTabCloser) return -1;

            var tabIndex = GetTabIndexAt(location);
            return tabIndex >= 0 && GetCloserRectangle(GetTabRect(tabIndex)).Contains(location) ? tabIndex : -1;
        }

        private Rectangle GetCloserRectangle(Rectangle tabBounds)
        {
            return new Rectangle(tabBounds.Right - _displayStyleProvider.Padding.X - CloserSize,
                tabBounds.Top + (tabBounds.Height - CloserSize) / 2, CloserSize, CloserSize);
        }

        private void DrawCloser(Graphics graphics, Rectangle closer, bool active)
        {
            if (active)
            {
                using (var brush = new SolidBrush(Color.FromArgb(232, 17, 35)))
                {
                    graphics.FillEllipse(brush, Rectangle.Inflate(closer, 2, 2));
                }
            }

            using (var pen = new Pen(active ? _displayStyleProvider.CloserColorActive : _displayStyleProvider.CloserColor, 1.6F))
            {
                graphics.DrawLine(pen, closer.Left + 3, closer.Top + 3, closer.Right - 3, closer.Bottom - 3);
                graphics.DrawLine(pen, closer.Right - 3, closer.Top + 3, closer.Left + 3, closer.Bottom - 3);
            }
        }

        private void DrawAddNewTabIcon(Graphics graphics)
        {
            var icon = AddNewTabIconRectangle;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (var pen = new Pen(_displayStyleProvider.BorderColor, 2F))
            {
                graphics.DrawLine(pen, icon.Left + icon.Width / 2, icon.Top + 3, icon.Left + icon.Width / 2, icon.Bottom - 3);
                graphics.DrawLine(pen, icon.Left + 3, icon.Top + icon.Height / 2, icon.Right - 3, icon.Top + icon.Height / 2);
            }
        }
    }
}
