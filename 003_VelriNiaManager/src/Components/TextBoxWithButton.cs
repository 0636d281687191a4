/*
 * A TextBox with a small "x" label docked at its right edge that clears the text. The label is a
 * square as tall as the box. It is rebuilt in place on every Resize, and shown or hidden on every
 * TextChanged. An optional alternative text acts as the default value. When the text equals it,
 * the button is hidden and the font turns italic. The close click restores that default, or empty
 * text if none is set, and then raises CloseButtonClick.
 */
using VelriNia.Manager.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class TextBoxWithButton : TextBox
    {
        private Label labelCloseButton;
        private string _alternativeText;

        public event EventHandler CloseButtonClick;

        public TextBoxWithButton()
        {
            InitializeControls();
        }

        /// <summary>
        /// Compares the text with the alternative text; while no alternative text is set, this is
        /// false for any text.
        /// </summary>
        public bool IsDefaultStatus => Text.Equals(_alternativeText);

        private void InitializeControls()
        {
            // A null sender marks the first call, which creates the label; later calls come from
            // Resize with the control as sender.
            InitializeLabelCloseButton(null, null);

            Controls.Add(labelCloseButton);
            Resize += InitializeLabelCloseButton;
            TextChanged += ShowLabelCloseButton;
        }

        private void PlaceLabelCloseButton(bool visible)
        {
            labelCloseButton.Visible = visible;
            var height = Height;
            labelCloseButton.Size = new Size(height, height);
            // The label is a Height-by-Height square at the top right. For example, a box 120 wide
            // and 20 high puts it at (100, 0) with size 20x20.
            labelCloseButton.Location = new Point(Width - height, 0);
        }

        public void SetAlternativeText(string alternativeText)
        {
            _alternativeText = alternativeText;
        }

        private void InitializeLabelCloseButton(object sender, EventArgs e)
        {
            if (sender == null)
            {
                labelCloseButton = new Label
                {
                    Text = "x",
                    Font = new Font("Tahoma", 8f),
                    ForeColor = Color.White,
                    BackColor = Color.DarkGray,
                    Cursor = Cursors.Hand,
                };
                labelCloseButton.TextAlign = ContentAlignment.TopCenter;

                labelCloseButton.Click += LabelCloseButton_Click;

                PlaceLabelCloseButton(false);

                labelCloseButton.BringToFront();
            }
            else
            {
                PlaceLabelCloseButton(false);
                // After a resize, visibility is recomputed from the current text instead of
                // leaving the label hidden.
                ShowLabelCloseButton(null, null);
            }
        }

        private void LabelCloseButton_Click(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged, which hides the button again because the text is
            // now empty or equal to the default.
            Text = string.IsNullOrEmpty(_alternativeText) ? string.Empty : _alternativeText;

            CloseButtonClick?.Invoke(this, e);
        }

        private void ShowLabelCloseButton(object sender, EventArgs e)
        {
            bool show;

            // Decision table: empty text hides the button; any text with no alternative set shows
            // it; text equal to the alternative hides it and uses italic; any other text shows it
            // and uses regular.
            if (string.IsNullOrEmpty(Text))
            {
                show = false;
            }
            else
            {
                if (string.IsNullOrEmpty(_alternativeText))
                {
                    show = true;
                }
                else
                {
                    if (IsDefaultStatus)
                    {
                        show = false;

                        // FontStyle.Regular is zero, and HasFlag with a zero flag returns true for
                        // any style, so this branch runs every time the text equals the default.
                        if (Font.Style.HasFlag(FontStyle.Regular))
                        {
                            Font = new Font(Font.FontFamily, Font.Size, FontStyle.Italic);
                        }
                    }
                    else
                    {
                        show = true;

                        if (Font.Style.HasFlag(FontStyle.Italic))
                        {
                            Font = new Font(Font.FontFamily, Font.Size, FontStyle.Regular);
                        }
                    }
                }
            }

            // Placement is also refreshed here, so the label follows the current size.
            PlaceLabelCloseButton(show);
        }
    }
}
