/*
 * Holds the behavior shared by both recording toolboxes: a progress counter, click handling for
 * the close, stop and pause/play boxes, and drawing of the progress box. It also has a static test
 * that picks where a toolbox fits beside a selected screen area. Derived toolboxes pass their
 * orientation to the constructor, set ProgressMaximumValue, then feed increments through
 * SetProgressValue, repainting after each accepted one. Button clicks become the Monitor event,
 * which carries the clicked command and a null sender.
 */
using VelriNia.Common.Types;
using VelriNia.Localization;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.ScreenRecordingToolbox
{
    public class ScreenRecordingToolboxUserControl : UserControl
    {


        /// <summary>
        /// Raised for every click on a tagged button; subscribers get a null sender, so they must
        /// read the command from the event args.
        /// </summary>
        public event EventHandler<ActionCommandEventArgs> Monitor;

        /// <summary>
        /// These sizes equal the designer sizes of the two toolboxes (252 by 44 and 44 by 252). The
        /// placement test uses only the horizontal pair, with the 44 height also serving as the
        /// vertical toolbox's width.
        /// </summary>
        private const int _fixedHorizontalWidth = 252;
        private const int _fixedHorizontalHeight = 44;
        private const int _fixedVerticalWidth = 44;
        private const int _fixedVerticalHeight = 252;

        protected Color _pictureBoxProgressBackColor = Color.Goldenrod;

        /// <summary>
        /// The minimum is only ever zero here, and the drawn fraction is (value - minimum) /
        /// (maximum - minimum).
        /// </summary>
        private int _progressMinimumValue;
        private int _progressMaximumValue;
        private int _progressValue;
        private string _text = string.Empty;
        private Orientation _orientation;
        private Brush _progressValueColor = Brushes.Gold;

        /// <summary>
        /// Leaves the orientation at its enum default and the text empty, so painting takes the
        /// horizontal branch with an empty label.
        /// </summary>
        public ScreenRecordingToolboxUserControl()
        { }

        public ScreenRecordingToolboxUserControl(Orientation orientation)
        {
            InitializeMembers(orientation);
        }

        /// <summary>
        /// Setting the maximum restarts progress: value and minimum drop to 0, so setting 60
        /// mid-recording shows an empty bar until increments arrive.
        /// </summary>
        public int ProgressMaximumValue
        {
            set
            {
                _progressMinimumValue = _progressValue = 0;
                _progressMaximumValue = value;
            }
        }

        /// <summary>
        /// Tries below the area, then above; on each side it first extends rightward from the left
        /// edge, else leftward from the right edge. Example: Bottom 500, border 2, screen bottom
        /// 600 gives 546 &lt;= 600, so below fits; Left 100 gives 350 &lt;= right edge 1920, so
        /// BottomHorizontalRight. default(AnchorStyle) is returned when nothing fits.
        /// </summary>
        public static AnchorStyle CalculateUserControlAnchorStyle(ScreenshotDimension screenshotDimension, int border)
        {
            // default(AnchorStyle) marks that nothing has been chosen yet; the early returns below
            // test against it.
            var anchorStyle = default(AnchorStyle);

            #region Horizontal
            {
                if (screenshotDimension.SelectedArea.Bottom + border + _fixedHorizontalHeight <= screenshotDimension.Size.Bottom)
                {
                    if (screenshotDimension.SelectedArea.Left - border + _fixedHorizontalWidth <= screenshotDimension.Size.Right)
                    {
                        anchorStyle = AnchorStyle.BottomHorizontalRight;
                    }

                    // Try to anchor in the left
                    else if (screenshotDimension.SelectedArea.Right + border - _fixedHorizontalWidth >= screenshotDimension.Size.Left)
                    {
                        anchorStyle = AnchorStyle.BottomHorizontalLeft;
                    }
                }

                if (anchorStyle != default(AnchorStyle)) return anchorStyle;

                if (screenshotDimension.SelectedArea.Top - border - _fixedHorizontalHeight >= screenshotDimension.Size.Top)
                {
                    if (screenshotDimension.SelectedArea.Left - border + _fixedHorizontalWidth <= screenshotDimension.Size.Right)
                    {
                        anchorStyle = AnchorStyle.TopHorizontalRight;
                    }

                    // Try to anchor in the left
                    else if (screenshotDimension.SelectedArea.Right + border - _fixedHorizontalWidth >= screenshotDimension.Size.Left)
                    {
                        anchorStyle = AnchorStyle.TopHorizontalLeft;
                    }
                }

                if (anchorStyle != default(AnchorStyle)) return anchorStyle;
            }
            #endregion Horizontal

            #region Vertical
            {
                // Reached only when no horizontal placement was chosen, and a vertical one is
                // tried only if the toolbox fits neither above nor below. Example: Right 1800 with
                // border 2 gives 1846 <= screen right 1920, so TopVerticalRight. Otherwise the
                // area's left minus 46 must stay at or right of the screen's left.
                if (screenshotDimension.SelectedArea.Top - border - _fixedHorizontalHeight < screenshotDimension.Size.Top)
                {
                    if (screenshotDimension.SelectedArea.Bottom + border + _fixedHorizontalHeight > screenshotDimension.Size.Bottom)
                    {
                        if (screenshotDimension.SelectedArea.Right + border + _fixedHorizontalHeight <= screenshotDimension.Size.Right)
                        {
                            anchorStyle = AnchorStyle.TopVerticalRight;
                        }

                        // Try to anchor in the left
                        else if (screenshotDimension.SelectedArea.Left - border - _fixedHorizontalHeight >= screenshotDimension.Size.Left)
                        {
                            anchorStyle = AnchorStyle.TopVerticalLeft;
                        }
                    }
                }
            }
            #endregion Vertical

            return anchorStyle;
        }

        private void InitializeMembers(Orientation orientation)
        {
            // The derived toolboxes call InitializeComponent after this base constructor body, and
            // their designer code assigns AutoScaleMode again.
            AutoScaleMode = AutoScaleMode.None;

            _orientation = orientation;
            _text = Strings.ProgressInSeconds;
        }

        public virtual bool SetProgressValue(int value)
        {
            // Adds only while the value is still below the maximum, and the last step may pass it.
            // With maximum 10 and value 9, adding 5 gives 14 and returns true; the next call
            // returns false and adds nothing. With no maximum set (0), it always returns false.
            var isBiggerThanMinValue = _progressValue < _progressMaximumValue;
            if (isBiggerThanMinValue)
            {
                _progressValue += value;
            }
            return isBiggerThanMinValue;
        }

        /// <summary>
        /// Swaps tag and image so the next click sends the opposite command: after Pause the button
        /// shows the record image and sends Run.
        /// </summary>
        private void InitPictureBoxPausePlay(PictureBox sender, ActionCommand actionCommand)
        {
            switch (actionCommand)
            {
                case ActionCommand.Pause:
                    {
                        sender.Tag = ActionCommand.Run;
                        sender.Image = Properties.Resources.record_button;
                        break;
                    }
                case ActionCommand.Run:
                    {
                        sender.Tag = ActionCommand.Pause;
                        sender.Image = Properties.Resources.pause_button;
                        break;
                    }
            }
        }

        protected void PictureBoxButton_Click(object sender, EventArgs e)
        {
            var pictureBox = (PictureBox)sender;
            // Unboxing requires the Tag to hold an ActionCommand; the progress box has no Tag and
            // is not wired to this handler.
            var actionCommand = (ActionCommand)pictureBox.Tag;

            switch (actionCommand)
            {
                case ActionCommand.Cancel:
                case ActionCommand.Stop:
                    {
                        if (Monitor != null)
                        {
                            Monitor(null, new ActionCommandEventArgs(actionCommand));
                        }
                        break;
                    }
                case ActionCommand.Pause:
                case ActionCommand.Run:
                    {
                        // The command was read before the swap, so the event reports the command
                        // just clicked (Pause when pausing) while the button now shows and holds
                        // the opposite one.
                        InitPictureBoxPausePlay(pictureBox, actionCommand);

                        if (Monitor != null)
                        {
                            Monitor(null, new ActionCommandEventArgs(actionCommand));
                        }
                        break;
                    }
            }
        }

        protected void PictureBoxProgress_Paint(object sender, PaintEventArgs e)
        {
            var pictureBox = (PictureBox)sender;
            e.Graphics.Clear(pictureBox.BackColor);

            // Example: value 30 with maximum 60 gives 0.5, so a 130-pixel bar fills 65 pixels.
            float val = (float)(_progressValue - _progressMinimumValue) /
                             (float)(_progressMaximumValue - _progressMinimumValue);

            if (_orientation == Orientation.Horizontal)
            {
                int stepWidth = (int)(val * pictureBox.ClientSize.Width);

                e.Graphics.FillRectangle(_progressValueColor, 0, 0, stepWidth, pictureBox.ClientSize.Height);

                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

                using (var stringFormat = new StringFormat())
                {
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    e.Graphics.DrawString(string.Format(_text, _progressValue), this.Font, Brushes.Black, pictureBox.ClientRectangle, stringFormat);
                }
            }
            else if (_orientation == Orientation.Vertical)
            {
                int stepWidth = (int)(val * pictureBox.ClientSize.Height);

                // The vertical bar grows upward from the bottom: height 130 and a fill of 65 give
                // a rectangle from y 65 to 130.
                e.Graphics.FillRectangle(_progressValueColor, 0, pictureBox.ClientSize.Height - stepWidth, pictureBox.ClientSize.Width, stepWidth);

                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

                using (var stringFormat = new StringFormat(StringFormatFlags.DirectionVertical))
                {
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    // DirectionVertical text runs top to bottom. Translating by the box size and
                    // rotating 180 degrees maps (x, y) to (width - x, height - y), so the same
                    // client rectangle is used but the text reads bottom to top.
                    e.Graphics.TranslateTransform(pictureBox.ClientRectangle.Width, pictureBox.ClientRectangle.Height);
                    e.Graphics.RotateTransform(180);

                    e.Graphics.DrawString(string.Format(_text, _progressValue), this.Font, Brushes.Black, pictureBox.ClientRectangle, stringFormat);

                    e.Graphics.ResetTransform();
                }
            }
        }
    }
}
