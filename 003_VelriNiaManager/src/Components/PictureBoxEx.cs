/*
 * A PictureBox that can take keyboard focus and draws a 1 pixel grey border while it has focus.
 * Hovering over it, pressing a mouse button on it or entering it moves focus to it and repaints
 * it. Leaving it repaints it so the border matches the current focus state. Form auto-scaling is
 * neutralised, so its size and position stay as set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class PictureBoxEx : PictureBox
    {
        private Pen _borderPen;
        private int _borderWidth = 1;

        public PictureBoxEx()
        {
            _borderPen = new Pen(Color.FromArgb(153, 153, 153), _borderWidth);
                        
            // Without the Selectable style, Focus() would not give the control focus and the
            // border would never appear.
            SetStyle(ControlStyles.Selectable, true);

            TabStop = true;
        }

        /// <summary>
        /// The pen is created in the constructor and is owned by this control, so it is released
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_borderPen != null)
                _borderPen.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Passes a factor of 1 in both dimensions, so DPI or font auto-scaling leaves this
        /// control's bounds unchanged.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            SizeF factorOneAllDimension = new SizeF(1f, 1f);
            base.ScaleControl(factorOneAllDimension, specified);
        }

        //https://docs.microsoft.com/en-us/dotnet/framework/winforms/how-to-aggregate-mouse-events-by-using-the-helpevent-event

        protected override void OnMouseHover(EventArgs e)
        {
            // Repainting after taking focus makes the border appear at once instead of on the next
            // paint.
            if (!Focused)
            {
                Focus();                
                Invalidate();
            }

            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Invalidate();

            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused)
            {
                Focus();                
                Invalidate();
            }

            base.OnMouseDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (!Focused)
            {
                Focus();                
                Invalidate();
            }

            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Invalidate();

            base.OnLeave(e);
        }

        //Also has to be modified this e.ClipRectangle; however it applies ClipRectangle... because of anti-aliasing and the no-antialiasing pixel not used it's used the next e.ClipRectangle -1
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base call paints the image first, so the border is drawn on top of it.
            base.OnPaint(pe);

            if (Focused)
            {
                //pe.ClipRectangle = original rectangle with x, y, width and height
                Rectangle clipRect = ClientRectangle;
                // DrawRectangle with a 1 pixel pen covers the right and bottom coordinates too.
                // For a 100x50 client area a 99x49 rectangle puts those edges at x = 99 and y =
                // 49, the last visible pixels.
                pe.Graphics.DrawRectangle(_borderPen,
                    new Rectangle(clipRect.X, clipRect.Y, clipRect.Width - _borderWidth, clipRect.Height - _borderWidth));

            }
        }
    }
}
