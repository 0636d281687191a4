/*
 * Carries a tooltip's width and height, and optionally its text, in public fields set by one of
 * two constructors.
 */
namespace VelriNia.Manager.Components
{
    public class ToolTipContentArgs
    {
        public int Width;
        public int Height;
        public string Content;

        /// <summary>
        /// Content stays null with this constructor.
        /// </summary>
        public ToolTipContentArgs(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public ToolTipContentArgs(int width, int height, string content)
        {
            this.Width = width;
            this.Height = height;
            this.Content = content;
        }
    }
}
