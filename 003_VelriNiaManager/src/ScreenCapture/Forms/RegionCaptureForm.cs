using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Localization;
using VelriNia.ScreenCapture.Common;
using VelriNia.ScreenCapture.ScreenOverlayEditor;
using VelriNia.ScreenCapture.Shapes;

namespace VelriNia.ScreenCapture.Forms
{
    /// <summary>
    /// The region overlay: a window over the whole virtual screen showing a frozen image of it,
    /// on which the user draws the area with the mouse. Escape cancels; Enter, or releasing the
    /// mouse, ends the capture (with Advanced selection on, only Enter or an action key does, and
    /// the arrow keys move the area, with Shift they resize it). A letter key chooses the action
    /// for after the capture or flips a switch. A click without dragging takes the contour under
    /// the cursor when contour detection is on.
    /// </summary>
    public class RegionCaptureForm : Form
    {
        public const Keys HideCursorKey = Keys.C;
        public const Keys MetadataKey = Keys.M;
        public const Keys ContourDetectionKey = Keys.O;
        public const Keys MarginsKey = Keys.B;
        public const Keys CoordinatesKey = Keys.X;
        public const Keys AdvancedSelectionKey = Keys.S;

        /// <summary>
        /// The margin added around a detected contour when margins are on.
        /// </summary>
        public const int ContourMargin = 10;

        private const int MinDragSize = 3;

        private readonly Bitmap _frozenImage;
        private readonly ScreenshotOptions.ScreenshotOptions _options;
        private readonly bool _showOptions;
        private readonly int _contourDetectionVersion;
        private readonly string _contourDebugImagesFolderPath;
        private readonly bool _applyMargins;
        private Point _dragStart;
        private bool _dragging;
        private Rectangle _selection = Rectangle.Empty;
        private Point _cursorPosition;

        public RegionCaptureForm(Bitmap frozenImage, Rectangle virtualScreen, ScreenshotOptions.ScreenshotOptions options, bool showOptions, int contourDetectionVersion, string contourDebugImagesFolderPath, bool applyMargins)
        {
            _frozenImage = frozenImage;
            _options = options;
            _showOptions = showOptions;
            _contourDetectionVersion = contourDetectionVersion;
            _contourDebugImagesFolderPath = contourDebugImagesFolderPath;
            _applyMargins = applyMargins;
            VirtualScreen = virtualScreen;

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = virtualScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            Cursor = Cursors.Cross;
            Text = Strings.TakeScreenshot;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Opaque, true);
        }

        public Rectangle VirtualScreen { get; }

        /// <summary>
        /// The area chosen, in virtual screen coordinates; empty when none was.
        /// </summary>
        public Rectangle SelectedRectangle => _selection.IsEmpty ? Rectangle.Empty : new Rectangle(_selection.X + VirtualScreen.X, _selection.Y + VirtualScreen.Y, _selection.Width, _selection.Height);

        /// <summary>
        /// The action chosen; Keys.None for none.
        /// </summary>
        public Keys SelectedKey { get; private set; } = Keys.None;

        private bool IsAdvancedSelection => _options.IsOn(AdvancedSelectionKey);

        private bool IsContourDetection => _contourDetectionVersion > 0 && _options.IsOn(ContourDetectionKey);

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The caller hides the cursor for the frozen image; the overlay needs it.
            Cursor.Show();
            Activate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Cursor.Hide();
            base.OnFormClosed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            List<string> lines = null;
            if (_showOptions)
            {
                lines = _options.Options.Select(option => option.Key == SelectedKey ? "> " + option : option.ToString()).ToList();
            }

            OverlayPainter.Paint(e.Graphics, _frozenImage, _selection, _options.IsOn(CoordinatesKey) || !_showOptions, _showOptions ? Strings.PressKeyToAfterCapturing : null, lines, _cursorPosition);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                _dragStart = e.Location;
                _dragging = true;
                _selection = Rectangle.Empty;
                Invalidate();
            }
            else if (e.Button == MouseButtons.Right)
            {
                Cancel();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _cursorPosition = e.Location;
            if (_dragging)
            {
                _selection = Rectangle.Intersect(RegionShape.FromPoints(_dragStart, e.Location), ClientRectangle);
            }

            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_dragging || e.Button != MouseButtons.Left)
            {
                return;
            }

            _dragging = false;
            _selection = Rectangle.Intersect(RegionShape.FromPoints(_dragStart, e.Location), ClientRectangle);
            if (_selection.Width < MinDragSize || _selection.Height < MinDragSize)
            {
                _selection = IsContourDetection
                    ? ContourDetector.Detect(_frozenImage, e.Location, _contourDetectionVersion, _applyMargins && _options.IsOn(MarginsKey) ? ContourMargin : 0, _contourDebugImagesFolderPath)
                    : Rectangle.Empty;
            }

            Invalidate();
            if (!_selection.IsEmpty && !IsAdvancedSelection)
            {
                Complete();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            bool shift = (keyData & Keys.Shift) == Keys.Shift;
            switch (key)
            {
                case Keys.Escape:
                    Cancel();
                    return true;
                case Keys.Enter:
                    if (!_selection.IsEmpty)
                    {
                        Complete();
                    }

                    return true;
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    if (!_selection.IsEmpty)
                    {
                        int dx = key == Keys.Left ? -1 : key == Keys.Right ? 1 : 0;
                        int dy = key == Keys.Up ? -1 : key == Keys.Down ? 1 : 0;
                        Rectangle moved = shift
                            ? new Rectangle(_selection.X, _selection.Y, Math.Max(1, _selection.Width + dx), Math.Max(1, _selection.Height + dy))
                            : new Rectangle(_selection.X + dx, _selection.Y + dy, _selection.Width, _selection.Height);
                        if (ClientRectangle.Contains(moved))
                        {
                            _selection = moved;
                            Invalidate();
                        }
                    }

                    return true;
            }

            if (_showOptions && ChooseOption(key))
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A switch flips; an action is chosen (a second press of a chosen action with several
        /// copy-menu actions takes the next one) and ends the capture when the area is drawn.
        /// </summary>
        private bool ChooseOption(Keys key)
        {
            var option = _options.Options.FirstOrDefault(o => o.Key == key);
            if (option == null)
            {
                return false;
            }

            if (option.IsSelected != null)
            {
                option.IsSelected = !option.IsSelected.Value;
            }
            else
            {
                if (SelectedKey == key)
                {
                    option.SelectNextCopyMenuAction();
                }

                SelectedKey = key;
                if (!_selection.IsEmpty && !_dragging)
                {
                    Complete();
                    return true;
                }
            }

            Invalidate();
            return true;
        }

        private void Complete()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancel()
        {
            _selection = Rectangle.Empty;
            SelectedKey = Keys.None;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
