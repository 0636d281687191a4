/*
 * Paints a tool strip separator by filling its whole area with BackColor and drawing a horizontal
 * ForeColor line through its middle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class ExtendedToolStripSeparator : ToolStripSeparator
    {
        public ExtendedToolStripSeparator()
        {
            Paint += ExtendedToolStripSeparator_Paint;
        }

        private void ExtendedToolStripSeparator_Paint(object sender, PaintEventArgs e)
        {
            var separator = (ToolStripSeparator)sender;
            var width = separator.Width;
            var height = separator.Height;

            e.Graphics.FillRectangle(new SolidBrush(BackColor), 0, 0, width, height);
            // The line is inset four pixels from each side, so a separator 100 wide and 6 high
            // gets a line from (4,3) to (96,3).
            e.Graphics.DrawLine(new Pen(ForeColor), 4, height / 2, width - 4, height / 2);
        }
    }
}
