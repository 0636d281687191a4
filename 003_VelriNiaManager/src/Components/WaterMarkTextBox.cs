using System;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Localization;

namespace VelriNia.Manager.Components
{
    /// <summary>
    /// A text box that shows a grey hint ("Search clips") while it is empty and not focused. The
    /// hint is never the box's text: Text reads empty and IsDefaultState is true while it shows,
    /// and showing or hiding it raises no TextChanged.
    /// </summary>
    public class WaterMarkTextBox : TextBox
    {
        private bool _isDefaultState;
        private bool _isChangingState;
        private Color _textForeColor = SystemColors.WindowText;

        public WaterMarkTextBox()
        {
            WaterMarkText = Strings.SearchClips;
            WaterMarkForeColor = Color.Gray;

            // The base constructor may already have cleared the text; the hint is put in now that
            // its text is known.
            _isDefaultState = false;
            ShowWaterMark();
        }

        public string WaterMarkText { get; set; }

        public Color WaterMarkForeColor { get; set; }

        /// <summary>
        /// True while the box holds no text of its own and shows the hint.
        /// </summary>
        public bool IsDefaultState => _isDefaultState;

        public override string Text
        {
            get => _isDefaultState ? string.Empty : base.Text;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    if (!_isDefaultState)
                    {
                        base.Text = string.Empty;
                    }

                    if (!Focused)
                    {
                        ShowWaterMark();
                    }
                }
                else
                {
                    HideWaterMark();
                    base.Text = value;
                }
            }
        }

        /// <summary>
        /// The colour of typed text; the hint always shows in WaterMarkForeColor.
        /// </summary>
        public override Color ForeColor
        {
            get => _textForeColor;
            set
            {
                _textForeColor = value;
                if (!_isDefaultState)
                {
                    base.ForeColor = value;
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            HideWaterMark();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (base.Text.Length == 0)
            {
                ShowWaterMark();
            }

            base.OnLostFocus(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Swapping the hint in or out is not a change of the text.
            if (!_isChangingState)
            {
                base.OnTextChanged(e);
            }
        }

        private void ShowWaterMark()
        {
            if (_isDefaultState) return;

            _isChangingState = true;
            _isDefaultState = true;
            base.ForeColor = WaterMarkForeColor;
            base.Text = WaterMarkText ?? string.Empty;
            _isChangingState = false;
        }

        private void HideWaterMark()
        {
            if (!_isDefaultState) return;

            _isChangingState = true;
            _isDefaultState = false;
            base.Text = string.Empty;
            base.ForeColor = _textForeColor;
            _isChangingState = false;
        }
    }
}
