/*
 * A TextBox that holds a registration flag plus three colour fields, and calls ChangeForeColor
 * whenever the flag or the Enabled state changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class TextBoxHotkeys : TextBox
    {
        private bool _isNotHotkeysRegistered;

        public bool IsNotHotkeysRegistered
        {
            get
            {
                return _isNotHotkeysRegistered;
            }
            set
            {
                // The value is stored before ChangeForeColor runs, so that method sees the new
                // state.
                _isNotHotkeysRegistered = value;
                ChangeForeColor();
            }
        }

        private void ChangeForeColor()
        {
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            ChangeForeColor();
        }

        Color _foreColorWarning = Color.Red;
        Color _foreColorDefault = System.Drawing.SystemColors.WindowText;
        /// <summary>
        /// A light grey, one of the three colours kept for the warning, default and disabled
        /// states.
        /// </summary>
        Color _foreColorDisabled = Color.FromArgb(204, 204, 204);
    }
}
