/*
 * A disabled, unselectable menu item that draws its own content: an up or down arrow picked by
 * Direction. With no text, the arrow is centred and flanked by light grey lines like a separator.
 * With text, the arrow sits at x = 100 and the text follows in blue. base.OnPaint is not called,
 * so only these drawings appear on the item.
 */
using VelriNia.Common.Types;
using VelriNia.Manager.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class ToolStripImageMenuItem : ToolStripMenuItem
    {
        public ToolStripImageMenuItem(string text, TypeDirection direction)
        {
            // Disabled from creation, and CanSelect below returns false, so the item only displays
            // and never reacts as a command.
            Enabled = false;

            // Blank or whitespace text is not assigned, which makes OnPaint take the
            // separator-style branch.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Text = text;
            }

            Direction = direction;
        }

        public TypeDirection Direction
        {
            get;
            private set;
        }

        public override bool CanSelect
        {
            get
            {
                return false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var hWidth = this.Width / 2;
            var hHeight = this.Height / 2;
            
            int arrowXPos;
            int arrowYPos;
            
            if (string.IsNullOrWhiteSpace(Text))
            {
                switch (Direction)
                {
                    case TypeDirection.MoveUp:
                        // The arrow is centred in the item. For example, a width of 300 with a
                        // 16-pixel arrow gives hWidth 150 and arrowXPos 142.
                        arrowXPos = hWidth - Resources.arrowUp.Width / 2;
                        arrowYPos = hHeight - Resources.arrowUp.Height / 2;
                        e.Graphics.DrawImage(Resources.arrowUp, arrowXPos, arrowYPos);

                        // The lines leave a gap around the arrow. Continuing the example, the left
                        // line runs from x = 35 to 132 and the right line from 170 to 289.
                        e.Graphics.DrawLine(Pens.LightGray, 35, hHeight, arrowXPos - 10, hHeight);
                        e.Graphics.DrawLine(Pens.LightGray, arrowXPos + Resources.arrowUp.Width + 12, hHeight, this.Width - 11, hHeight);
                        break;
                    case TypeDirection.MoveDown:
                        arrowXPos = hWidth - Resources.arrowDown.Width / 2;
                        arrowYPos = hHeight - Resources.arrowDown.Height / 2;
                        e.Graphics.DrawImage(Resources.arrowDown, arrowXPos, arrowYPos - 3);

                        e.Graphics.DrawLine(Pens.LightGray, 35, hHeight - 1, arrowXPos - 10, hHeight - 1);
                        e.Graphics.DrawLine(Pens.LightGray, arrowXPos + Resources.arrowDown.Width + 12, hHeight - 1, this.Width - 11, hHeight - 1);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (Direction)
                {
                    case TypeDirection.MoveUp:
                        // With text, the arrow has a fixed left position instead of being centred.
                        arrowXPos = 100;
                        arrowYPos = hHeight - Resources.arrowUp.Height / 2;
                        e.Graphics.DrawImage(Resources.arrowUp, arrowXPos, arrowYPos);
                        // The text starts 6 pixels right of the arrow and 4 pixels above the
                        // arrow's top edge.
                        e.Graphics.DrawString(Text, Font, Brushes.Blue, arrowXPos + Resources.arrowUp.Width + 6, arrowYPos - 4);
                        break;
                    case TypeDirection.MoveDown:
                        arrowXPos = 100;
                        arrowYPos = hHeight - Resources.arrowDown.Height / 2;
                        e.Graphics.DrawImage(Resources.arrowDown, arrowXPos, arrowYPos);
                        e.Graphics.DrawString(Text, Font, Brushes.Blue, arrowXPos + Resources.arrowDown.Width + 6, arrowYPos - 4);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
