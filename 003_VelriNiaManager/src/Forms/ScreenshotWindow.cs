/*
 * Covers the whole virtual screen with a borderless, topmost form on which the user drags out a
 * rectangle. With createScreenshot set, the desktop is captured into a docked picture box that
 * receives the mouse events, and on release the selected part is cut and passed to
 * SetVelriNiaImage. Otherwise the picture box is removed, the form itself at 30% opacity receives
 * the events, and on release Monitor is raised with Finish and the chosen area. The mouse handlers
 * share _start, the drag origin and _rect, while a GlassWindow tracks the drag. Escape raises
 * Cancel, and both paths end in CloseWindow.
 */
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Managers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using static VelriNia.Manager.Managers.ClipboardManager;
using static VelriNia.Manager.Managers.InformationManager;

namespace VelriNia.Manager.Forms
{
    public class ScreenshotWindow : Form
    {
        #region Components
        private IContainer components;
        private PictureBox pictureBoxScreenshot;
        #endregion
        #region Events
        /// <summary>
        /// Raised on release in recording mode and on Escape in either mode; the sender argument is
        /// null.
        /// </summary>
        public event EventHandler<ActionCommandEventArgs> Monitor;
        #endregion

        #region Variables
        private bool _start;
        private int _startX,
                    _startY;
        private readonly Pen _textPen = new Pen(Color.Gray, 2),
                             _textPen2 = new Pen(Color.LightGray, 2);
        private readonly int _textSize = 60,
                             _textFontStyle = (int)FontStyle.Bold;
        private const int _offsetCursorLocation = 2;
        /// <summary>
        /// Two copies of the same caption, the second shifted 2 pixels right and up;
        /// Screenshot_Paint strokes both to give an outline with an offset shadow.
        /// </summary>
        private GraphicsPath _graphicsPath = new GraphicsPath(),
                             _graphicsPath2 = new GraphicsPath();
        /// <summary>
        /// _rect holds the current selection in form client coordinates; before the first drag only
        /// its location is set, to the virtual screen origin, which the Load handler uses to place
        /// the form.
        /// </summary>
        private Rectangle _rect,
                          _virtualScreenRectangle;
        private GlassWindow _glassWindow;
        private bool _createScreenshot;
        #endregion
        #region Constructor
        public ScreenshotWindow(bool createScreenshot)
        {
            InitializeComponent();
            InitializeMembers(createScreenshot);
        }

        private void InitializeMembers(bool createScreenshot)
        {
            _createScreenshot = createScreenshot;

            // In screenshot mode the handlers go on the picture box, which fills the form; in the
            // other mode the box is disposed and the form listens itself.
            if (_createScreenshot)
            {
                pictureBoxScreenshot.Paint += Screenshot_Paint;
                pictureBoxScreenshot.MouseDown += Screenshot_MouseDown;
                pictureBoxScreenshot.MouseMove += Screenshot_MouseMove;
                pictureBoxScreenshot.MouseUp += Screenshot_MouseUp;
            }
            else
            {
                Controls.Remove(pictureBoxScreenshot);
                pictureBoxScreenshot.Dispose();
                Paint += Screenshot_Paint;
                MouseDown += Screenshot_MouseDown;
                MouseMove += Screenshot_MouseMove;
                MouseUp += Screenshot_MouseUp;
            }

            _virtualScreenRectangle = SystemInformation.VirtualScreen;
            _rect.Location = _virtualScreenRectangle.Location;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Turns a drag in any direction into a rectangle with non-negative size: start (200,150)
        /// and end (50,300) give X=50, Y=150, Width=150, Height=150.
        /// </summary>
        private static Rectangle MakeRectangle(int stX, int stY, int endX, int endY)
        {
            return new Rectangle
            {
                X = stX > endX ? endX : stX,
                Y = stY > endY ? endY : stY,
                Width = Math.Abs(endX - stX),
                Height = Math.Abs(endY - stY)
            };
        }

        /// <summary>
        /// Failures are logged and reported in a message box on a new thread, so this handler
        /// returns without waiting for the user; the strings are read before that thread starts.
        /// </summary>
        private static void CutImage(Image image, Rectangle area)
        {
            try
            {
                SetVelriNiaImage(FileManager.CutImage(image, area));
            }
            catch (Exception ex)
            {
                Log.Error($"ScreenshotWindow.CreateScreenshot(Image, {nameof(Rectangle)}): " + ex.Message);

                var errorMessage = Strings.ScreenshotErrorMessage;
                var appName = Core.Settings.FullProductName;
                new Thread(() => ShowMessageBox(errorMessage, Program.MainForm, MessageBoxIcon.Error, appName)).Start();
            }
        }

        /// <summary>
        /// Closes the glass window if it is showing, then disposes the drawing objects and the
        /// captured image; CloseWindow calls this before Close.
        /// </summary>
        private void ReleaseResources()
        {
            if (_glassWindow != null && _glassWindow.Visible)
                _glassWindow.Close();

            if (_textPen != null)
                _textPen.Dispose();

            if (_textPen2 != null)
                _textPen2.Dispose();

            if (_graphicsPath != null)
                _graphicsPath.Dispose();

            if (_graphicsPath2 != null)
                _graphicsPath2.Dispose();

            if (pictureBoxScreenshot.Image != null)
                pictureBoxScreenshot.Image.Dispose();
        }

        private void CloseWindow()
        {
            ReleaseResources();
            Close();
        }

        private void InitGlassWindow()
        {
            // Converts the client-space selection to screen space by adding the form's location;
            // with the form at (-1920,0), a selection at X 2000 lands at screen X 80. The form has
            // no border, so its client and form origins coincide.
            _glassWindow.Location = new Point(Location.X + _rect.X, Location.Y + _rect.Y);
            _glassWindow.Size = new Size(_rect.Width, _rect.Height);
        }

        private void InitializeGraphicsPaths()
        {
            // The caption starts 40 pixels right of the left edge of the screen under the cursor,
            // near the top; the shadow copy sits at (+42,28).
            var screen = ScreenManager.GetCurrentScreenBoundsByCursorPosition();
            var x = screen.Location.X;
            var text = $"{Core.Settings.FullProductName}, {(_createScreenshot ? Strings.Screenshot : string.Format(Strings.StartScreenRecording, 7))}";
            _graphicsPath.AddString(text, Font.FontFamily, _textFontStyle, _textSize, new Point(x + 40, 30), new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near });
            _graphicsPath2.AddString(text, Font.FontFamily, _textFontStyle, _textSize, new Point(x + 42, 28), new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near });
        }
        #endregion

        #region Handlers
        private void ScreenshotWindow_Load(object sender, EventArgs e)
        {
            // The capture covers the whole virtual screen and is taken before the form is made
            // visible.
            if (_createScreenshot)
                pictureBoxScreenshot.Image = FileManager.CreateScreenshot(_virtualScreenRectangle);

            Location = _rect.Location;
            Size = _virtualScreenRectangle.Size;
            // Full opacity in screenshot mode so the frozen capture fills the screen; 0.3
            // otherwise so the live desktop shows through.
            Opacity = _createScreenshot ? 1d : 0.3;
            Visible = true;
            TopMost = true;
            WindowState = FormWindowState.Normal;

            InitializeGraphicsPaths();
            Activate();
        }

        private void Screenshot_MouseDown(object sender, MouseEventArgs e)
        {
            _start = true;
            _startX = e.X;
            _startY = e.Y;
            // Each press creates and shows a new GlassWindow owned by this form, and wires its
            // KeyDown so Escape still works while it has focus.
            _glassWindow = new GlassWindow();
            _glassWindow.KeyDown += ScreenshotWindow_KeyDown;
            _glassWindow.Show(this);
        }

        private void Screenshot_MouseMove(object sender, MouseEventArgs e)
        {
            if (_start)
            {
                // Runs only while the button is held; every move resizes and repositions the glass
                // window to the new selection.
                _rect = MakeRectangle(_startX, _startY, e.X, e.Y);
                InitGlassWindow();
                
            }
        }

        private void Screenshot_MouseUp(object sender, MouseEventArgs e)
        {
            _start = false;
            TopMost = false;
            Visible = false;

            // In recording mode the reported area pairs the glass window's screen location with
            // the selection size.
            if (_createScreenshot)
            {
                // A click without a drag, or a drag along one axis only, leaves a zero side, and
                // then nothing is cut.
                if (_rect.Width != 0 && _rect.Height != 0)
                    CutImage(((PictureBox)sender).Image, new Rectangle(_rect.X, _rect.Y, _rect.Width, _rect.Height));
            }
            else
                Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Finish, Strings.Done, new ScreenshotDimension(_virtualScreenRectangle, new Rectangle(_glassWindow.Location, _rect.Size))));

            CloseWindow();
        }

        private void Screenshot_Paint(object sender, PaintEventArgs e)
        {
            // Draws the shadow path first so the main outline lies on top.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawPath(_textPen2, _graphicsPath2);
            e.Graphics.DrawPath(_textPen, _graphicsPath);
        }

        private void ScreenshotWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Reached from both this form's and the glass window's KeyDown; it cancels with no
            // dimension and closes without cutting.
            if (e.KeyCode == Keys.Escape)
            {
                Monitor?.Invoke(null, new ActionCommandEventArgs(ActionCommand.Cancel, Strings.Cancel, null));
                CloseWindow();
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the form starts minimized at a small size, and the Load handler sets
        /// its real location, size and window state.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxScreenshot = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenshot)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxScreenshot
            // 
            this.pictureBoxScreenshot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxScreenshot.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxScreenshot.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBoxScreenshot.Name = "pictureBoxScreenshot";
            this.pictureBoxScreenshot.Size = new System.Drawing.Size(467, 369);
            this.pictureBoxScreenshot.TabIndex = 0;
            this.pictureBoxScreenshot.TabStop = false;
            // 
            // ScreenshotWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 369);
            this.Controls.Add(this.pictureBoxScreenshot);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ScreenshotWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ScreenshotWindow";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.ScreenshotWindow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScreenshotWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenshot)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
