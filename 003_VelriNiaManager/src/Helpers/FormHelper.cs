using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Helpers
{
    /// <summary>
    /// Small helpers the windows share: running work on a control's UI thread, giving a window the
    /// system's dialog font family, and finding the window that hosts a control.
    /// </summary>
    public static class FormHelper
    {
        /// <summary>
        /// The colour of the thin horizontal rule drawn between sections of a dialog.
        /// </summary>
        public static Color HorizontalLineBackColor => Color.FromArgb(223, 223, 223);

        /// <summary>
        /// Runs the action on the thread that owns the control: directly when already there,
        /// otherwise through Invoke, so the calling worker thread waits until it has run.
        /// </summary>
        public static void ExecuteOnMainThread(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Gives the control and every child the system's dialog font family. Size, style, unit
        /// and character set stay as the designer set them, so only the family changes.
        /// </summary>
        public static void InitializeFontFamily(Control control)
        {
            var fontFamily = SystemFonts.MessageBoxFont?.FontFamily ?? Control.DefaultFont.FontFamily;
            InitializeFontFamily(control, fontFamily);
        }

        private static void InitializeFontFamily(Control control, FontFamily fontFamily)
        {
            var font = control.Font;
            if (font.FontFamily.Name != fontFamily.Name)
            {
                control.Font = new Font(fontFamily, font.Size, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            }

            foreach (Control child in control.Controls)
            {
                InitializeFontFamily(child, fontFamily);
            }
        }

        /// <summary>
        /// The form that hosts the control, or null while it is not placed on one.
        /// </summary>
        public static Form GetParentForm(Control control)
        {
            return control?.FindForm();
        }
    }
}
