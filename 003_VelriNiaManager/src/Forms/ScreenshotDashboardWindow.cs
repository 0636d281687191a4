/*
 * Runs a full-screen, semi-transparent overlay above a ScreenshotBaseWindow so the user can pick a
 * rectangle. The selection panel is filled with the form's TransparencyKey, so that area shows the
 * screenshot underneath without the dimming. Gold crosshair lines and a magnifier window follow
 * the cursor or the active corner. On mouse up the selection is completed in one of two ways: it
 * crops the owner's image to the clipboard, or it raises Monitor with the chosen dimensions. With
 * CreateScreenshot set, holding left Ctrl on release instead opens an adjust mode with corner
 * handles, arrow keys, Tab and dragging. _screenshotSelectionType is the shared state that decides
 * which mouse, key and paint handlers act.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Properties;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Covers the owner window and tracks the selection only through panelSelectedArea's location
    /// and size; every crop or reported rectangle is read back from that panel.
    /// </summary>
    public class ScreenshotDashboardWindow : Form
    {
        /// <summary>
        /// Supplies the screenshot picture box, the virtual screen bounds and the CreateScreenshot
        /// flag, and is closed last by CloseWindow.
        /// </summary>
        private ScreenshotBaseWindow _owner;
        /// <summary>
        /// Mouse while the first rectangle is drawn, Edge while a corner handle is dragged,
        /// DragAndDrop while the selection is moved, Keyboard only for the length of one key step,
        /// None when idle.
        /// </summary>
        private ScreenshotSelectionType _screenshotSelectionType;
        private double _opacity = 0.6;
        private Rectangle _virtualScreenRectangle = Rectangle.Empty;
        /// <summary>
        /// Used as both the form's TransparencyKey and the panel's back color, so the panel's
        /// pixels are not drawn and the selection shows through.
        /// </summary>
        private Color _transparencyKey = Color.FromArgb(99, 99, 99);
        /// <summary>
        /// Together with _startY this is the fixed anchor corner; ChangeSelectedArea builds the
        /// rectangle from it and a moving end point.
        /// </summary>
        private int _startX;
        private int _startY;
        /// <summary>
        /// Gap in pixels kept between each crosshair line and the cursor, and between each line and
        /// the screen edge.
        /// </summary>
        private int _cursorLineOffset = 30;
        private ScreenshotMagnifyingGlassWindow _screenshotMagnifyingGlassWindow;
        /// <summary>
        /// Side of each square corner handle; three times this (30 px) is also the minimum width
        /// and height for adjust mode.
        /// </summary>
        private int _edgeSide = 10;
        /// <summary>
        /// True: the selection is cropped into the clipboard. False: the selection is reported
        /// through Monitor instead.
        /// </summary>
        private bool _createScreenshot;
        /// <summary>
        /// The corner currently moved by handles, arrow keys and the magnifier; only the four
        /// corner values are handled by the switches below.
        /// </summary>
        private EdgeType _edge;
        /// <summary>
        /// Distance from the cursor's screen position to the panel's location, captured when a drag
        /// on the owner's picture box starts.
        /// </summary>
        private Point _cursorPositionOffset = Point.Empty;
        private IContainer components;
        private Panel panelSelectedArea;
        private PictureBox pictureBoxRightBottomEdge;
        private PictureBox pictureBoxRightTopEdge;
        private PictureBox pictureBoxLeftBottomEdge;
        private PictureBox pictureBoxLeftTopEdge;
        /// <summary>
        /// Raised with a null sender: Cancel on Escape, Done with a ScreenshotDimension when
        /// an area is chosen without taking a screenshot.
        /// </summary>
        public event EventHandler<ActionCommandEventArgs> Monitor;

        /// <summary>
        /// InitializeComponent must run first because the other two steps use the designer
        /// controls, and InitializeMembers must set _owner and the bounds before InitializeControls
        /// builds the magnifier from _owner.
        /// </summary>
        public ScreenshotDashboardWindow(ScreenshotBaseWindow owner)
        {
            InitializeComponent();
            InitializeMembers(owner);
            InitializeControls();
        }

        /// <summary>
        /// The owner's picture box events drive the DragAndDrop move, and its KeyDown gives Escape
        /// when the owner has focus. Starting in Mouse mode makes Paint draw the crosshair at the
        /// cursor before the first click.
        /// </summary>
        private void InitializeMembers(ScreenshotBaseWindow owner)
        {
            _owner = owner;
            _owner.KeyDown += ScreenshotBaseWindow_KeyDown;
            _owner.PictureBoxScreenshot.MouseDown += PictureBoxScreenshot_MouseDown;
            _owner.PictureBoxScreenshot.MouseMove += PictureBoxScreenshot_MouseMove;
            _owner.PictureBoxScreenshot.MouseUp += PictureBoxScreenshot_MouseUp;
            _virtualScreenRectangle = owner.VirtualScreenRectangle;
            _createScreenshot = owner.CreateScreenshot;
            _screenshotSelectionType = ScreenshotSelectionType.Mouse;
        }

        /// <summary>
        /// The panel starts hidden and empty, and the handles stay hidden until adjust mode places
        /// them.
        /// </summary>
        private void InitializeControls()
        {
            TransparencyKey = _transparencyKey;
            Load += ScreenshotBackgroundWindow_Load;
            Paint += ScreenshotBackgroundWindow_Paint;
            KeyDown += ScreenshotBackgroundWindow_KeyDown;
            MouseDown += ScreenshotBackgroundWindow_MouseDown;
            MouseMove += ScreenshotBackgroundWindow_MouseMove;
            MouseUp += ScreenshotBackgroundWindow_MouseUp;
            panelSelectedArea.Size = new Size(0, 0);
            panelSelectedArea.Location = new Point(0, 0);
            panelSelectedArea.Visible = false;
            panelSelectedArea.BackColor = _transparencyKey;
            InitializeEdge(pictureBoxLeftTopEdge, false, _edgeSide, EdgeType.LeftTop);
            InitializeEdge(pictureBoxLeftBottomEdge, false, _edgeSide, EdgeType.LeftBottom);
            InitializeEdge(pictureBoxRightTopEdge, false, _edgeSide, EdgeType.RightTop);
            InitializeEdge(pictureBoxRightBottomEdge, false, _edgeSide, EdgeType.RightBottom);
            _screenshotMagnifyingGlassWindow = new ScreenshotMagnifyingGlassWindow(_owner);
            // Key presses made while the magnifier has focus go to the same handler as this
            // form's.
            _screenshotMagnifyingGlassWindow.KeyDown += ScreenshotBackgroundWindow_KeyDown;
        }

        /// <summary>
        /// The Tag stores the EdgeType, which PictureBoxEdge_MouseDown reads back to learn which
        /// corner is being dragged. The resize cursor matches the handle's diagonal.
        /// </summary>
        private void InitializeEdge(PictureBox p, bool visible, int side, EdgeType et)
        {
            p.Visible = visible;
            p.Size = new Size(side, side);
            p.Tag = et;

            switch (et)
            {
                case EdgeType.LeftTop:
                case EdgeType.RightBottom: p.Cursor = Cursors.SizeNWSE; break;
                case EdgeType.LeftBottom:
                case EdgeType.RightTop: p.Cursor = Cursors.SizeNESW; break;
                case EdgeType.LeftMiddle:
                case EdgeType.RightMiddle: p.Cursor = Cursors.SizeWE; break;
                case EdgeType.TopMiddle:
                case EdgeType.BottomMiddle: p.Cursor = Cursors.SizeNS; break;
            }

            // Each handle forwards keys, so arrows and Tab keep working after a handle is clicked.
            p.KeyDown += ScreenshotBackgroundWindow_KeyDown;
            p.MouseDown += PictureBoxEdge_MouseDown;
            p.MouseMove += PictureBoxEdge_MouseMove;
            p.MouseUp += PictureBoxEdge_MouseUp;
        }

        /// <summary>
        /// The magnifier is closed only while it is visible.
        /// </summary>
        private void ReleaseResources()
        {
            if (_screenshotMagnifyingGlassWindow != null && _screenshotMagnifyingGlassWindow.Visible)
            {
                _screenshotMagnifyingGlassWindow.Close();
            }
        }

        /// <summary>
        /// Order: magnifier, then this overlay, then the owner.
        /// </summary>
        private void CloseWindow()
        {
            ReleaseResources();
            Close();
            _owner.CloseWindow();
        }

        /// <summary>
        /// FileManager.CutImage crops the image and the result goes to the clipboard. On any
        /// exception the error is logged and the message box is shown from a new thread, so
        /// CutImage returns without waiting for the user and closing goes on.
        /// </summary>
        private static void CutImage(Image image, Rectangle area)
        {
            try
            {
                ClipboardManager.SetVelriNiaImage(FileManager.CutImage(image, area));
            }
            catch (Exception ex)
            {
                Log.Error("ScreenshotBackgroundWindow.CutImage(Image, Rectangle): " + ex.Message, ex);
                var message = Strings.ScreenshotErrorMessage;
                var title = Settings.FullProductName;

                new Thread(new ThreadStart(() =>
                {
                    InformationManager.ShowMessageBox(message, Program.MainForm, MessageBoxIcon.Error, title, MessageBoxButtons.OK);
                })).Start();
            }
        }

        /// <summary>
        /// The panel size is passed with both coordinates. The magnifier is restored here the first
        /// time, since Load shows it minimized.
        /// </summary>
        private void UpdateGlassWindow(Point location, Point screenLocation)
        {
            _screenshotMagnifyingGlassWindow.UpdateWindow(location, screenLocation, panelSelectedArea.Size);

            if (_screenshotMagnifyingGlassWindow.WindowState != FormWindowState.Normal)
            {
                _screenshotMagnifyingGlassWindow.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// The state is set to None first so no pending move resizes the panel, and the overlay is
        /// hidden before cropping. A zero width or height skips the crop but still closes; the
        /// toolbox close button relies on this. Without Monitor subscribers the windows just close.
        /// </summary>
        private void CompleteSelection()
        {
            _screenshotSelectionType = ScreenshotSelectionType.None;
            TopMost = false;
            Visible = false;

            if (_createScreenshot)
            {
                if (panelSelectedArea.Width != 0 && panelSelectedArea.Height != 0)
                {
                    CutImage(_owner.PictureBoxScreenshot.Image, new Rectangle(panelSelectedArea.Location, panelSelectedArea.Size));
                }

                CloseWindow();
            }
            else
            {
                if (Monitor != null)
                {
                    // Built while the form is still open, because PointToScreen needs it; Monitor
                    // is raised only after every window is closed.
                    var sd = new ScreenshotDimension(_virtualScreenRectangle, new Rectangle(PointToScreen(panelSelectedArea.Location), panelSelectedArea.Size));
                    CloseWindow();
                    Monitor(null, new ActionCommandEventArgs(ActionCommand.Done, Strings.Done, sd));
                }
                else
                {
                    CloseWindow();
                }
            }
        }

        /// <summary>
        /// Draws up to four gold segments, left, right, above and below the cursor, each stopping
        /// _cursorLineOffset short of the cursor and of the screen edge. A segment is skipped when
        /// that leaves no length. Example: virtual X = 0 and cursor X = 100 gives a left segment
        /// from 30 to 70; at cursor X = 50, 30 &lt; 20 fails and no left segment is drawn.
        /// </summary>
        private void DrawLines(Point cursorPosition, Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (_virtualScreenRectangle.X + _cursorLineOffset < cursorPosition.X - _cursorLineOffset)
            {
                g.DrawLine(Pens.Gold, _virtualScreenRectangle.X + _cursorLineOffset, cursorPosition.Y, cursorPosition.X - _cursorLineOffset, cursorPosition.Y);
            }

            if (cursorPosition.X + _cursorLineOffset < _virtualScreenRectangle.Width - _cursorLineOffset)
            {
                g.DrawLine(Pens.Gold, cursorPosition.X + _cursorLineOffset, cursorPosition.Y, _virtualScreenRectangle.Width - _cursorLineOffset, cursorPosition.Y);
            }

            if (_virtualScreenRectangle.Y + _cursorLineOffset < cursorPosition.Y - _cursorLineOffset)
            {
                g.DrawLine(Pens.Gold, cursorPosition.X, _virtualScreenRectangle.Y + _cursorLineOffset, cursorPosition.X, cursorPosition.Y - _cursorLineOffset);
            }

            if (cursorPosition.Y + _cursorLineOffset < _virtualScreenRectangle.Height - _cursorLineOffset)
            {
                g.DrawLine(Pens.Gold, cursorPosition.X, cursorPosition.Y + _cursorLineOffset, cursorPosition.X, _virtualScreenRectangle.Height - _cursorLineOffset);
            }
        }

        /// <summary>
        /// The min/abs form accepts an end point on any side of the anchor. Example: anchor
        /// (200,150) and end (120,180) give location (120,150) and size 80x30. The magnifier then
        /// moves to the active corner, and Refresh repaints the crosshair. Any other _edge throws.
        /// </summary>
        private void ChangeSelectedArea(int endX, int endY)
        {
            panelSelectedArea.Location = new Point(_startX > endX ? endX : _startX, _startY > endY ? endY : _startY);
            panelSelectedArea.Size = new Size(Math.Abs(endX - _startX), Math.Abs(endY - _startY));

            switch (_edge)
            {
                case EdgeType.LeftTop:
                    {
                        Point point = new Point(panelSelectedArea.Location.X, panelSelectedArea.Location.Y);
                        UpdateGlassWindow(point, PointToScreen(point));
                        break;
                    }
                case EdgeType.LeftBottom:
                    {
                        Point point = new Point(panelSelectedArea.Location.X, panelSelectedArea.Bottom);
                        UpdateGlassWindow(point, PointToScreen(point));
                        break;
                    }
                case EdgeType.RightTop:
                    {
                        Point point = new Point(panelSelectedArea.Right, panelSelectedArea.Location.Y);
                        UpdateGlassWindow(point, PointToScreen(point));
                        break;
                    }
                case EdgeType.RightBottom:
                    {
                        Point point = new Point(panelSelectedArea.Right, panelSelectedArea.Bottom);
                        UpdateGlassWindow(point, PointToScreen(point));
                        break;
                    }
                default:
                    throw new NotImplementedException("ChangeSelectedArea: _edge." + _edge + " value is not handled.");
            }

            Refresh();
        }

        /// <summary>
        /// Moves the active corner one pixel by calling the other overload with the anchor from
        /// InitializeStartPoint. Only moves toward the screen edge are bounded, and strictly.
        /// Example: Top = 1 with virtual Top = 0 gives 0 &gt; 0, false, so nothing moves. A move
        /// past the anchor flips the rectangle through the min/abs step.
        /// </summary>
        private void ChangeSelectedArea(Keys arrow)
        {
            switch (arrow)
            {
                case Keys.Up:
                {
                    switch (_edge)
                    {
                        case EdgeType.LeftTop:
                        {
                            if (panelSelectedArea.Top - 1 > _virtualScreenRectangle.Top)
                            {
                                ChangeSelectedArea(panelSelectedArea.Left, panelSelectedArea.Top - 1);
                            }

                            break;
                        }
                        case EdgeType.LeftBottom:
                        {
                            ChangeSelectedArea(panelSelectedArea.Left, panelSelectedArea.Bottom - 1);
                            break;
                        }
                        case EdgeType.RightTop:
                        {
                            if (panelSelectedArea.Top - 1 > _virtualScreenRectangle.Top)
                            {
                                ChangeSelectedArea(panelSelectedArea.Right, panelSelectedArea.Top - 1);
                            }

                            break;
                        }
                        case EdgeType.RightBottom:
                        {
                            ChangeSelectedArea(panelSelectedArea.Right, panelSelectedArea.Bottom - 1);
                            break;
                        }
                    }

                    break;
                }
                case Keys.Down:
                {
                    switch (_edge)
                    {
                        case EdgeType.LeftTop:
                        {
                            ChangeSelectedArea(panelSelectedArea.Left, panelSelectedArea.Top + 1);
                            break;
                        }
                        case EdgeType.LeftBottom:
                        {
                            if (panelSelectedArea.Bottom + 1 < _virtualScreenRectangle.Bottom)
                            {
                                ChangeSelectedArea(panelSelectedArea.Left, panelSelectedArea.Bottom + 1);
                            }

                            break;
                        }
                        case EdgeType.RightTop:
                        {
                            ChangeSelectedArea(panelSelectedArea.Right, panelSelectedArea.Top + 1);
                            break;
                        }
                        case EdgeType.RightBottom:
                        {
                            if (panelSelectedArea.Bottom + 1 < _virtualScreenRectangle.Bottom)
                            {
                                ChangeSelectedArea(panelSelectedArea.Right, panelSelectedArea.Bottom + 1);
                            }

                            break;
                        }
                    }

                    break;
                }
                case Keys.Left:
                {
                    switch (_edge)
                    {
                        case EdgeType.LeftTop:
                        {
                            if (panelSelectedArea.Left - 1 > _virtualScreenRectangle.Left)
                            {
                                ChangeSelectedArea(panelSelectedArea.Left - 1, panelSelectedArea.Top);
                            }

                            break;
                        }
                        case EdgeType.LeftBottom:
                        {
                            if (panelSelectedArea.Left - 1 > _virtualScreenRectangle.Left)
                            {
                                ChangeSelectedArea(panelSelectedArea.Left - 1, panelSelectedArea.Bottom);
                            }

                            break;
                        }
                        case EdgeType.RightTop:
                        {
                            ChangeSelectedArea(panelSelectedArea.Right - 1, panelSelectedArea.Top);
                            break;
                        }
                        case EdgeType.RightBottom:
                        {
                            ChangeSelectedArea(panelSelectedArea.Right - 1, panelSelectedArea.Bottom);
                            break;
                        }
                    }

                    break;
                }
                case Keys.Right:
                {
                    switch (_edge)
                    {
                        case EdgeType.LeftTop:
                        {
                            ChangeSelectedArea(panelSelectedArea.Left + 1, panelSelectedArea.Top);
                            break;
                        }
                        case EdgeType.LeftBottom:
                        {
                            ChangeSelectedArea(panelSelectedArea.Left + 1, panelSelectedArea.Bottom);
                            break;
                        }
                        case EdgeType.RightTop:
                        {
                            if (panelSelectedArea.Right + 1 < _virtualScreenRectangle.Right)
                            {
                                ChangeSelectedArea(panelSelectedArea.Right + 1, panelSelectedArea.Top);
                            }

                            break;
                        }
                        case EdgeType.RightBottom:
                        {
                            if (panelSelectedArea.Right + 1 < _virtualScreenRectangle.Right)
                            {
                                ChangeSelectedArea(panelSelectedArea.Right + 1, panelSelectedArea.Bottom);
                            }

                            break;
                        }
                    }

                    break;
                }
                default:
                    // Only the four arrow keys are expected; the key handler passes nothing else.
                    throw new NotImplementedException("ChangeSelectedArea: arrow value is equal to " + arrow);
            }
        }

        /// <summary>
        /// Clears every blinking marker, so callers set the new one afterwards. It then puts the
        /// anchor at the corner diagonally opposite _edge. Example: panel at (50,40) sized 100x80
        /// with LeftTop active gives anchor (150,120).
        /// </summary>
        private void InitializeStartPoint()
        {
            pictureBoxLeftTopEdge.Image = null;
            pictureBoxLeftBottomEdge.Image = null;
            pictureBoxRightTopEdge.Image = null;
            pictureBoxRightBottomEdge.Image = null;

            switch (_edge)
            {
                case EdgeType.LeftTop:
                {
                    _startX = panelSelectedArea.Right;
                    _startY = panelSelectedArea.Bottom;
                    break;
                }
                case EdgeType.LeftBottom:
                {
                    _startX = panelSelectedArea.Right;
                    _startY = panelSelectedArea.Top;
                    break;
                }
                case EdgeType.RightTop:
                {
                    _startX = panelSelectedArea.Left;
                    _startY = panelSelectedArea.Bottom;
                    break;
                }
                case EdgeType.RightBottom:
                {
                    _startX = panelSelectedArea.Left;
                    _startY = panelSelectedArea.Top;
                    break;
                }
                default:
                    throw new NotImplementedException("InitializeStartPoint: _edge." + _edge + " value is not handled.");
            }
        }

        /// <summary>
        /// Tab cycles clockwise: LeftTop, RightTop, RightBottom, LeftBottom, then back. _edge must
        /// change before InitializeStartPoint so the anchor sits opposite the new corner, and the
        /// image is set after it because that call clears all images.
        /// </summary>
        private void ActivateNextEdge()
        {
            switch (_edge)
            {
                case EdgeType.LeftTop:
                {
                    _edge = EdgeType.RightTop;
                    InitializeStartPoint();
                    pictureBoxRightTopEdge.Image = Resources.blinking_screenshot_edge;
                    break;
                }
                case EdgeType.LeftBottom:
                {
                    _edge = EdgeType.LeftTop;
                    InitializeStartPoint();
                    pictureBoxLeftTopEdge.Image = Resources.blinking_screenshot_edge;
                    break;
                }
                case EdgeType.RightTop:
                {
                    _edge = EdgeType.RightBottom;
                    InitializeStartPoint();
                    pictureBoxRightBottomEdge.Image = Resources.blinking_screenshot_edge;
                    break;
                }
                case EdgeType.RightBottom:
                {
                    _edge = EdgeType.LeftBottom;
                    InitializeStartPoint();
                    pictureBoxLeftBottomEdge.Image = Resources.blinking_screenshot_edge;
                    break;
                }
                default:
                    throw new NotImplementedException("ActivateNextEdge: _edge." + _edge + " value is not handled.");
            }
        }

        /// <summary>
        /// Sizes the form to the whole virtual screen. The magnifier is owned by this form and
        /// shown minimized until UpdateGlassWindow restores it.
        /// </summary>
        private void ScreenshotBackgroundWindow_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.Cross;
            Location = _virtualScreenRectangle.Location;
            Size = _virtualScreenRectangle.Size;
            Opacity = _opacity;
            TopMost = true;
            Activate();
            _screenshotMagnifyingGlassWindow.WindowState = FormWindowState.Minimized;
            _screenshotMagnifyingGlassWindow.Show(this);
        }

        /// <summary>
        /// In Mouse mode the crosshair follows the live cursor. In the other active modes it sits
        /// at the active corner: the -1 on left/top and the use of Right/Bottom (already one past
        /// the panel) both put the lines on the first pixel outside the selection. In None nothing
        /// is drawn.
        /// </summary>
        private void ScreenshotBackgroundWindow_Paint(object sender, PaintEventArgs e)
        {
            switch (_screenshotSelectionType)
            {
                case ScreenshotSelectionType.Mouse:
                    {
                        DrawLines(PointToClient(MousePosition), e.Graphics);
                        break;
                    }
                case ScreenshotSelectionType.Edge:
                case ScreenshotSelectionType.Keyboard:
                case ScreenshotSelectionType.DragAndDrop:
                    {
                        switch (_edge)
                        {
                            case EdgeType.LeftTop:
                            {
                                DrawLines(new Point(panelSelectedArea.Location.X - 1, panelSelectedArea.Location.Y - 1), e.Graphics);
                                break;
                            }
                            case EdgeType.LeftBottom:
                            {
                                DrawLines(new Point(panelSelectedArea.Location.X - 1, panelSelectedArea.Bottom), e.Graphics);
                                break;
                            }
                            case EdgeType.RightTop:
                            {
                                DrawLines(new Point(panelSelectedArea.Right, panelSelectedArea.Location.Y - 1), e.Graphics);
                                break;
                            }
                            case EdgeType.RightBottom:
                            {
                                DrawLines(new Point(panelSelectedArea.Right, panelSelectedArea.Bottom), e.Graphics);
                                break;
                            }
                            default:
                                throw new NotImplementedException("ScreenshotBackgroundWindow_Paint: _edge." + _edge + " value is not handled.");
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Escape pressed while the owner window has focus.
        /// </summary>
        private void ScreenshotBaseWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (Monitor != null)
                {
                    Monitor(null, new ActionCommandEventArgs(ActionCommand.Cancel, Strings.Cancel, null));
                }

                CloseWindow();
            }
        }

        /// <summary>
        /// Escape raises Cancel before closing. Arrows and Tab act only when idle.
        /// </summary>
        private void ScreenshotBackgroundWindow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                {
                    if (Monitor != null)
                    {
                        Monitor(null, new ActionCommandEventArgs(ActionCommand.Cancel, Strings.Cancel, null));
                    }

                    CloseWindow();
                    break;
                }
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                {
                    // Keyboard corrections apply only when no mouse drag is running. The state is
                    // Keyboard only during the step, so Paint, called from the inner
                    // Refresh, draws at the corner.
                    if (_screenshotSelectionType == ScreenshotSelectionType.None)
                    {
                        _screenshotSelectionType = ScreenshotSelectionType.Keyboard;
                        ChangeSelectedArea(e.KeyCode);
                        _screenshotSelectionType = ScreenshotSelectionType.None;
                    }

                    break;
                }
                // Same gating as the arrows, so Paint draws the crosshair at the newly active
                // corner during the switch.
                case Keys.Tab:
                {
                    if (_screenshotSelectionType == ScreenshotSelectionType.None)
                    {
                        _screenshotSelectionType = ScreenshotSelectionType.Keyboard;
                        ActivateNextEdge();
                        _screenshotSelectionType = ScreenshotSelectionType.None;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Starts a new rectangle at the click point with zero size and makes the panel visible.
        /// Adjust mode unhooks this handler, so it can't restart the selection later.
        /// </summary>
        private void ScreenshotBackgroundWindow_MouseDown(object sender, MouseEventArgs e)
        {
            _screenshotSelectionType = ScreenshotSelectionType.Mouse;
            _startX = e.X;
            _startY = e.Y;
            panelSelectedArea.Location = new Point(_startX, _startY);
            panelSelectedArea.Size = new Size(0, 0);
            panelSelectedArea.Visible = true;
            UpdateGlassWindow(e.Location, PointToScreen(e.Location));
        }

        /// <summary>
        /// The rectangle follows the cursor only while drawing, but the magnifier and crosshair
        /// update on every move, including before the first click.
        /// </summary>
        private void ScreenshotBackgroundWindow_MouseMove(object sender, MouseEventArgs e)
        {
            int endX = e.X;
            int endY = e.Y;

            if (_screenshotSelectionType == ScreenshotSelectionType.Mouse)
            {
                panelSelectedArea.Location = new Point(_startX > endX ? endX : _startX, _startY > endY ? endY : _startY);
                panelSelectedArea.Size = new Size(Math.Abs(endX - _startX), Math.Abs(endY - _startY));
            }

            UpdateGlassWindow(e.Location, PointToScreen(e.Location));
            Refresh();
        }

        /// <summary>
        /// Left Ctrl is read through the WPF Keyboard class at release time. Without it, or without
        /// CreateScreenshot, the selection completes at once.
        /// </summary>
        private void ScreenshotBackgroundWindow_MouseUp(object sender, MouseEventArgs e)
        {
            _screenshotSelectionType = ScreenshotSelectionType.None;

            if (_createScreenshot && System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl))
            {
                // Adjust mode needs at least 30x30 so the four 10 px handles don't overlap. The
                // handles are placed in panel coordinates and RightBottom starts active. The
                // overlay's mouse handlers are removed so clicks can't start a new rectangle. The
                // close button empties the selection so CompleteSelection skips the crop; the save
                // button keeps it.
                if (panelSelectedArea.Width >= _edgeSide * 3 && panelSelectedArea.Height >= _edgeSide * 3)
                {
                    pictureBoxLeftTopEdge.Location = new Point(0, 0);
                    pictureBoxLeftBottomEdge.Location = new Point(0, panelSelectedArea.Height - _edgeSide);
                    pictureBoxRightTopEdge.Location = new Point(panelSelectedArea.Width - _edgeSide, 0);
                    pictureBoxRightBottomEdge.Location = new Point(panelSelectedArea.Width - _edgeSide, panelSelectedArea.Height - _edgeSide);
                    pictureBoxLeftTopEdge.Visible = true;
                    pictureBoxLeftBottomEdge.Visible = true;
                    pictureBoxRightTopEdge.Visible = true;
                    pictureBoxRightBottomEdge.Visible = true;
                    pictureBoxRightBottomEdge.Image = Resources.blinking_screenshot_edge;
                    _edge = (EdgeType)pictureBoxRightBottomEdge.Tag;
                    MouseDown -= ScreenshotBackgroundWindow_MouseDown;
                    MouseMove -= ScreenshotBackgroundWindow_MouseMove;
                    MouseUp -= ScreenshotBackgroundWindow_MouseUp;
                    _owner.Cursor = Cursors.Default;
                    Cursor = Cursors.Default;
                    _screenshotMagnifyingGlassWindow.Cursor = Cursors.Default;
                    _screenshotMagnifyingGlassWindow.PictureBoxCloseControl.Click += (se, ea) =>
                    {
                        panelSelectedArea.Size = new Size(0, 0);
                        CompleteSelection();
                    };
                    _screenshotMagnifyingGlassWindow.PictureBoxSaveControl.Click += (se, ea) =>
                    {
                        CompleteSelection();
                    };
                    _screenshotMagnifyingGlassWindow.ShowToolbox();
                }
                else
                {
                    CompleteSelection();
                }

                return;
            }

            CompleteSelection();
        }

        /// <summary>
        /// The clicked handle's Tag picks the corner, and the anchor moves to the opposite one.
        /// </summary>
        private void PictureBoxEdge_MouseDown(object sender, MouseEventArgs e)
        {
            _edge = (EdgeType)((Control)sender).Tag;
            _screenshotSelectionType = ScreenshotSelectionType.Edge;
            InitializeStartPoint();
        }

        /// <summary>
        /// Cursor.Position is converted to this form's coordinates because e is relative to the
        /// handle, which moves with the panel while it is dragged.
        /// </summary>
        private void PictureBoxEdge_MouseMove(object sender, MouseEventArgs e)
        {
            if (_screenshotSelectionType == ScreenshotSelectionType.Edge)
            {
                Point point = PointToClient(Cursor.Position);
                ChangeSelectedArea(point.X, point.Y);
            }
        }

        /// <summary>
        /// Ends the resize and marks the released handle as the active, blinking one.
        /// </summary>
        private void PictureBoxEdge_MouseUp(object sender, MouseEventArgs e)
        {
            _screenshotSelectionType = ScreenshotSelectionType.None;
            ((PictureBox)sender).Image = Resources.blinking_screenshot_edge;
        }

        /// <summary>
        /// Clicks inside the transparent selection reach the owner's picture box below, which is
        /// how a drag there moves the panel. The offset keeps the grab point fixed relative to the
        /// panel.
        /// </summary>
        private void PictureBoxScreenshot_MouseDown(object sender, MouseEventArgs e)
        {
            _screenshotSelectionType = ScreenshotSelectionType.DragAndDrop;
            _cursorPositionOffset = new Point(Cursor.Position.X - panelSelectedArea.Location.X, Cursor.Position.Y - panelSelectedArea.Location.Y);
        }

        /// <summary>
        /// The panel's new location is the picture-box point minus the grab offset, passed through
        /// PointToScreen. The magnifier follows the bottom-right corner.
        /// </summary>
        private void PictureBoxScreenshot_MouseMove(object sender, MouseEventArgs e)
        {
            if (_screenshotSelectionType == ScreenshotSelectionType.DragAndDrop)
            {
                var x = e.X - _cursorPositionOffset.X;
                var y = e.Y - _cursorPositionOffset.Y;
                panelSelectedArea.Location = PointToScreen(new Point(x, y));
                Point point = new Point(panelSelectedArea.Right, panelSelectedArea.Bottom);
                UpdateGlassWindow(point, PointToScreen(point));
                Refresh();
            }
        }

        /// <summary>
        /// Ends the move.
        /// </summary>
        private void PictureBoxScreenshot_MouseUp(object sender, MouseEventArgs e)
        {
            _screenshotSelectionType = ScreenshotSelectionType.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The handles' Bottom/Right anchors keep them on the panel's corners
        /// whenever ChangeSelectedArea resizes it, while LeftTop keeps the default top-left
        /// anchoring.
        /// </summary>
        private void InitializeComponent()
        {
            panelSelectedArea = new Panel();
            pictureBoxLeftTopEdge = new PictureBox();
            pictureBoxLeftBottomEdge = new PictureBox();
            pictureBoxRightTopEdge = new PictureBox();
            pictureBoxRightBottomEdge = new PictureBox();
            panelSelectedArea.SuspendLayout();
            ((ISupportInitialize)pictureBoxLeftTopEdge).BeginInit();
            ((ISupportInitialize)pictureBoxLeftBottomEdge).BeginInit();
            ((ISupportInitialize)pictureBoxRightTopEdge).BeginInit();
            ((ISupportInitialize)pictureBoxRightBottomEdge).BeginInit();
            SuspendLayout();
            // 
            // panelSelectedArea
            // 
            panelSelectedArea.Controls.Add(pictureBoxRightBottomEdge);
            panelSelectedArea.Controls.Add(pictureBoxRightTopEdge);
            panelSelectedArea.Controls.Add(pictureBoxLeftBottomEdge);
            panelSelectedArea.Controls.Add(pictureBoxLeftTopEdge);
            panelSelectedArea.Location = new Point(0, 0);
            panelSelectedArea.Margin = new Padding(0);
            panelSelectedArea.Name = "panelSelectedArea";
            panelSelectedArea.Size = new Size(100, 100);
            panelSelectedArea.TabIndex = 2;
            // 
            // pictureBoxLeftTopEdge
            // 
            pictureBoxLeftTopEdge.BackColor = Color.Gold;
            pictureBoxLeftTopEdge.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxLeftTopEdge.Location = new Point(0, 0);
            pictureBoxLeftTopEdge.Margin = new Padding(0);
            pictureBoxLeftTopEdge.Name = "pictureBoxLeftTop";
            pictureBoxLeftTopEdge.Size = new Size(10, 10);
            pictureBoxLeftTopEdge.TabIndex = 0;
            pictureBoxLeftTopEdge.TabStop = false;
            // 
            // pictureBoxLeftBottomEdge
            // 
            pictureBoxLeftBottomEdge.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBoxLeftBottomEdge.BackColor = Color.Gold;
            pictureBoxLeftBottomEdge.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxLeftBottomEdge.Location = new Point(0, 90);
            pictureBoxLeftBottomEdge.Margin = new Padding(0);
            pictureBoxLeftBottomEdge.Name = "pictureBoxLeftBottom";
            pictureBoxLeftBottomEdge.Size = new Size(10, 10);
            pictureBoxLeftBottomEdge.TabIndex = 1;
            pictureBoxLeftBottomEdge.TabStop = false;
            // 
            // pictureBoxRightTopEdge
            // 
            pictureBoxRightTopEdge.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBoxRightTopEdge.BackColor = Color.Gold;
            pictureBoxRightTopEdge.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxRightTopEdge.Location = new Point(90, 0);
            pictureBoxRightTopEdge.Margin = new Padding(0);
            pictureBoxRightTopEdge.Name = "pictureBoxRightTop";
            pictureBoxRightTopEdge.Size = new Size(10, 10);
            pictureBoxRightTopEdge.TabIndex = 2;
            pictureBoxRightTopEdge.TabStop = false;
            // 
            // pictureBoxRightBottomEdge
            // 
            pictureBoxRightBottomEdge.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pictureBoxRightBottomEdge.BackColor = Color.Gold;
            pictureBoxRightBottomEdge.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxRightBottomEdge.Location = new Point(90, 90);
            pictureBoxRightBottomEdge.Margin = new Padding(0);
            pictureBoxRightBottomEdge.Name = "pictureBoxRightBottom";
            pictureBoxRightBottomEdge.Size = new Size(10, 10);
            pictureBoxRightBottomEdge.TabIndex = 3;
            pictureBoxRightBottomEdge.TabStop = false;
            // 
            // ScreenshotDashboardWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.WindowText;
            ClientSize = new Size(800, 600);
            Controls.Add(panelSelectedArea);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(0);
            Name = "ScreenshotDashboardWindow";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ScreenshotBackgroundWindow";
            panelSelectedArea.ResumeLayout(false);
            ((ISupportInitialize)pictureBoxLeftTopEdge).EndInit();
            ((ISupportInitialize)pictureBoxLeftBottomEdge).EndInit();
            ((ISupportInitialize)pictureBoxRightTopEdge).EndInit();
            ((ISupportInitialize)pictureBoxRightBottomEdge).EndInit();
            ResumeLayout(false);
        }
    }
}
