/*
 * Paints a menu strip in a flat style. Selected items get a light grey highlight, and a top-level
 * item keeps it while its drop-down is open. Separators are filled with a darker grey and arrows
 * are black. Top-level text colour follows IsWindowActive, BackColor and ForeColor, which the
 * owner sets.
 */
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Manager.Managers;

namespace VelriNia.Manager.Utils
{
    public class MainMenuRenderer : ToolStripRenderer
    {
        /// <summary>
        /// Set by the owner; false turns unselected top-level text grey.
        /// </summary>
        public bool IsWindowActive { get; set; } = true;

        private readonly Color _selectedMainMenuItemBackColor;
        private readonly Color _selectedDropDownMenuItemBackColor;

        private readonly Color _whiteColor;
        private readonly Color _blackColor;

        private readonly Color _inactiveWindowTitleTextColor;

        public MainMenuRenderer()
            : base()
        {
            _selectedMainMenuItemBackColor = Color.FromArgb(230, 230, 230);
            _selectedDropDownMenuItemBackColor = Color.FromArgb(217, 217, 217);

            _whiteColor = Color.White;
            _blackColor = Color.Black;

            _inactiveWindowTitleTextColor = Color.FromArgb(153, 153, 153);
        }

        public Color BackColor { get; set; }

        public Color? ForeColor { get; set; }

        /// <summary>
        /// The top-level highlight uses X = Padding.Left - 6, Y = Padding.Top - 2, width - 2 and
        /// height + 6. For example, padding (4, 2) with a 50 by 20 content area gives a 48 by 26
        /// fill at (-2, 0). Disabled drop-down items get no highlight.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            var rectangle = e.Item.ContentRectangle;

            SolidBrush solidBrush = null;
            if (e.Item.Selected)
            {
                if (e.Item.Owner.IsDropDown)
                {
                    if (e.Item.Enabled)
                    {
                        rectangle.X = e.Item.Padding.Left + 1;
                        rectangle.Y = e.Item.Padding.Top - 1;
                        rectangle.Width += 4;
                        rectangle.Height += 1;

                        solidBrush = new SolidBrush(_selectedMainMenuItemBackColor);

                        e.Graphics.FillRectangle(solidBrush, rectangle);
                    }
                }
                else
                {
                    rectangle.X = e.Item.Padding.Left - 6;
                    rectangle.Y = e.Item.Padding.Top - 2;
                    rectangle.Width -= 2;
                    rectangle.Height += 6;

                    solidBrush = new SolidBrush(_selectedMainMenuItemBackColor);

                    e.Graphics.FillRectangle(solidBrush, rectangle);
                }
            }
            else
            {
                // Casts to ToolStripMenuItem, so every top-level item on the strip must be one.
                if (!e.Item.Owner.IsDropDown && ((ToolStripMenuItem) e.Item).DropDown.Visible)
                {
                    rectangle.X = e.Item.Padding.Left - 6;
                    rectangle.Y = e.Item.Padding.Top - 2;
                    rectangle.Width -= 2;
                    rectangle.Height += 6;

                    solidBrush = new SolidBrush(_selectedMainMenuItemBackColor);

                    e.Graphics.FillRectangle(solidBrush, rectangle);
                }
            }

            // solidBrush is still null when nothing was filled.
            solidBrush?.Dispose();
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (e.Item is ToolStripMenuItem)
            {
                e.ArrowColor = Color.Black;
            }

            base.OnRenderArrow(e);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item.Selected)
            {
                e.TextColor = _blackColor;
            }
            else
            {
                if (e.Item.Owner.IsDropDown)
                {
                    e.TextColor = _blackColor;
                }
                else
                {
                    // Unselected top-level text is black while its drop-down is open. In an active
                    // window it is black when BackColor equals the default title bar colour,
                    // otherwise ForeColor, or white when none is set. In an inactive window it is
                    // grey.
                    e.TextColor = ((ToolStripMenuItem)e.Item).DropDown.Visible ? _blackColor : 
                        IsWindowActive ? BackColor == RegistryManager.WindowTitleBarDefaultColor ? _blackColor : ForeColor ?? _whiteColor : _inactiveWindowTitleTextColor;
                }
            }

            base.OnRenderItemText(e);
        }

        /// <summary>
        /// Draws the base separator, then covers its content area, shifted 5 right and 2 down and
        /// shrunk by 5 and 1, with the darker grey.
        /// </summary>
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            base.OnRenderSeparator(e);

            var rectangle = e.Item.ContentRectangle;

            rectangle.X = e.Item.Padding.Left + 5;
            rectangle.Y = e.Item.Padding.Top + 2;
            rectangle.Width -= 5;
            rectangle.Height -= 1;

            var solidBrush = new SolidBrush(_selectedDropDownMenuItemBackColor);

            e.Graphics.FillRectangle(solidBrush, rectangle);

            solidBrush.Dispose();
        }
    }
}
