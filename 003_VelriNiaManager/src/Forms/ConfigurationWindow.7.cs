/*
 * Lets the configuration dialog draw a one-pixel black border around every cell of a table layout
 * panel. Disposal releases the designer components and detaches the copy-menu loading handler
 * before the base form is disposed.
 */
using System.Drawing;
using System.Windows.Forms;
using TableLayoutPanel = System.Windows.Forms.TableLayoutPanel;
using Rectangle = System.Drawing.Rectangle;
using Pen = System.Drawing.Pen;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using System.Drawing.Drawing2D;

namespace VelriNia.Manager.Forms
{
    public partial class ConfigurationWindow : Form
    {
        private void DrawTableLayoutPanelCells(TableLayoutPanel tableLayoutPanel)
        {
            // Each call attaches another handler, so calling this twice on one panel paints every
            // border twice.
            tableLayoutPanel.CellPaint += (s, e) =>
            {
                var panel = s as TableLayoutPanel;

                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                var rect = e.CellBounds;

                using (Pen p = new Pen(Color.Black, 1))
                {
                    p.Alignment = PenAlignment.Center;
                    p.DashStyle = DashStyle.Solid;

                    // DrawRectangle with a one-pixel pen covers Width+1 pixels, so a 100-wide last
                    // cell would reach x=100 and lose its right edge; shrinking keeps the outer
                    // edges visible.
                    if (e.Row == panel.RowCount - 1)
                        rect.Height -= 1;
                    if (e.Column == panel.ColumnCount - 1)
                        rect.Width -= 1;

                    e.Graphics.DrawRectangle(p, rect);
                }
            };
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A handler still waiting for the copy-menu actions to load would otherwise be run on
            // this closed dialog when loading completes.
            Managers.CopyMenuManager.ExtensionLoadingCompleted -= CopyMenuManager_ExtensionLoadingCompleted;
            base.Dispose(disposing);
        }
    }
}
