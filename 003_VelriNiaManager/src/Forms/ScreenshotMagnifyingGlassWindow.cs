/*
 * Shows a small borderless, topmost window that follows the cursor while an area is being
 * selected. It labels the selection size and, when the owner is capturing a screenshot, magnifies
 * the pixels around the cursor. The Load handler fixes the layout, and each UpdateWindow call
 * moves the window beside the cursor, rewrites the label and shifts the source rectangle that
 * PictureBoxZoomer_Paint enlarges. ShowToolbox later grows the window to reveal the close and save
 * boxes. The owner's CreateScreenshot flag decides whether the magnifier and buttons are used at
 * all.
 */
using VelriNia.Common.Types;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Managers;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace VelriNia.Manager.Forms
{
    public class ScreenshotMagnifyingGlassWindow : Form
    {
        #region Components

        private IContainer components;
        private Label lblSize;
        private PictureBox pictureBoxZoomer;
        private PictureBox pictureBoxClose;
        private PictureBox pictureBoxSave;

        #endregion
        #region Variables

        /// <summary>
        /// Client sizes before and after ShowToolbox: 92 = 15 label + 74 magnifier + 3 border, and
        /// 111 adds the 16-pixel buttons plus a 3-pixel margin below them.
        /// </summary>
        private Size _shortClientSize = new Size(80, 92),
                     _largeClientSize = new Size(80, 111);
        private const int _border = 3,
                          _lblSizeHeight = 15,
                          _pictureBoxButtonSide = 16,
                          _zoom = 4,
                          _glassWindowLocationOffset = 20;
        /// <summary>
        /// Window class style bit that CreateParams ORs in; it is named here as the drop-shadow
        /// style.
        /// </summary>
        private const int _classDropShadow = 0x00020000;
        private ScreenshotBaseWindow _owner;
        /// <summary>
        /// Crosshair endpoints in magnifier coordinates, built only in screenshot mode; with the
        /// 74x74 box and offset 8, the horizontal line runs from (8,37) to (66,37).
        /// </summary>
        private Point[] _cursorHorizontalLine, _cursorVerticalLine;
        private const int _cursorOffset = 8;
        /// <summary>
        /// Region of the owner's screenshot that gets enlarged; the Load handler sets its size and
        /// UpdateWindow recentres it on the cursor.
        /// </summary>
        private Rectangle _cursorPositionImageRectangle;
        /// <summary>
        /// Drawn black first and then white over the same lines, so the crosshair shows as a white
        /// line with a black edge on any background.
        /// </summary>
        private Pen _pen1 = new Pen(Color.Black, 4),
                    _pen2 = new Pen(Color.White, 2);
        private HatchBrush _hatchBrushGrid = new HatchBrush(HatchStyle.DottedGrid, Color.LightSkyBlue, Color.Transparent);

        #endregion
        #region Properties

        public PictureBox PictureBoxCloseControl
        {
            get { return pictureBoxClose; }
        }

        public PictureBox PictureBoxSaveControl
        {
            get { return pictureBoxSave; }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Order matters: the designer controls must exist before InitializeMembers reads the
        /// magnifier size and before InitializeControls hides or removes them.
        /// </summary>
        public ScreenshotMagnifyingGlassWindow(ScreenshotBaseWindow owner)
        {
            InitializeComponent();
            InitializeMembers(owner);
            InitializeControls();
        }

        private void InitializeMembers(ScreenshotBaseWindow owner)
        {
            _owner = owner;

            if (_owner.CreateScreenshot)
            {
                // Uses the designer size of the magnifier (74x74), which matches the size the Load
                // handler assigns later (80 - 2 * 3).
                _cursorHorizontalLine = new Point[] { new Point(_cursorOffset, pictureBoxZoomer.Size.Height / 2), new Point(pictureBoxZoomer.Size.Width - _cursorOffset, pictureBoxZoomer.Size.Height / 2) };
                _cursorVerticalLine = new Point[] { new Point(pictureBoxZoomer.Size.Width / 2, _cursorOffset), new Point(pictureBoxZoomer.Size.Width / 2, pictureBoxZoomer.Size.Height - _cursorOffset) };
            }
        }

        private void InitializeControls()
        {
            // In screenshot mode the buttons stay hidden until ShowToolbox; otherwise the
            // magnifier and buttons are passed to RemoveControl and only the size label remains.
            if (_owner.CreateScreenshot)
            {
                pictureBoxClose.Visible = false;
                pictureBoxSave.Visible = false;
            }
            else
            {
                this.RemoveControl(pictureBoxZoomer);
                this.RemoveControl(pictureBoxClose);
                this.RemoveControl(pictureBoxSave);
            }

            BackColor = Color.FromArgb(42, 87, 154);
            TopMost = true;
            WindowState = FormWindowState.Normal;
            this.BringToFront();
        }

        #endregion
        #region Methods

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= _classDropShadow;
                return cp;
            }
        }

        /// <summary>
        /// Frees the pen and brush objects created with the fields, before the base closing logic
        /// runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_pen1 != null)
                _pen1.Dispose();
            if (_pen2 != null)
                _pen2.Dispose();
            if (_hatchBrushGrid != null)
                _hatchBrushGrid.Dispose();

            base.OnClosing(e);
        }

        #endregion

        #region Methods
        public void UpdateWindow(Point location, Point screenLocation, Size selectedAreaSize)
        {
            // Places the window 20 pixels right of and below the cursor, flipping it left or up
            // when it would pass the virtual screen's right or bottom edge; e.g. with width 80,
            // right edge 1920 and cursor X 1850, 1850+20+80 = 1950 > 1920, so X becomes 1850-20-80
            // = 1750.
            Location = new Point(screenLocation.X + _glassWindowLocationOffset + Width <= _owner.VirtualScreenRectangle.Right ? screenLocation.X + _glassWindowLocationOffset : screenLocation.X - _glassWindowLocationOffset - Width,
                                 screenLocation.Y + _glassWindowLocationOffset + Height <= _owner.VirtualScreenRectangle.Bottom ? screenLocation.Y + _glassWindowLocationOffset : screenLocation.Y - _glassWindowLocationOffset - Height);
            lblSize.Text = $"{selectedAreaSize.Width} x {selectedAreaSize.Height}";

            if (_owner.CreateScreenshot)
            {
                // Centres the source rectangle on the cursor's point in the screenshot; with an
                // 18x18 source, cursor (100,50) gives a top-left of (91,41). Refresh repaints at
                // once instead of waiting.
                _cursorPositionImageRectangle.Location = new Point(location.X - _cursorPositionImageRectangle.Width / 2, location.Y - _cursorPositionImageRectangle.Height / 2);
                pictureBoxZoomer.Refresh();
            }
        }

        public void ShowToolbox()
        {
            // Grows the client area to 80x111 and pins both buttons 3 pixels in from the bottom
            // corners: close at (3,92), save at (61,92).
            ClientSize = new Size(_largeClientSize.Width, _largeClientSize.Height);
            pictureBoxClose.Location = new Point(_border, _largeClientSize.Height - _border - pictureBoxClose.Height);
            pictureBoxSave.Location = new Point(_largeClientSize.Width - _border - pictureBoxSave.Width, _largeClientSize.Height - _border - pictureBoxClose.Height);
            pictureBoxClose.Visible = true;
            pictureBoxSave.Visible = true;
        }
        #endregion

        #region EventHandler
        private void GlassWindow_Load(object sender, System.EventArgs e)
        {
            // Without a screenshot the window is only as tall as the 15-pixel label.
            ClientSize = new Size(_shortClientSize.Width, _owner.CreateScreenshot ? _shortClientSize.Height : _lblSizeHeight);
            lblSize.Location = new Point(0, 0);
            lblSize.Size = new Size(_shortClientSize.Width, _lblSizeHeight);

            if (_owner.CreateScreenshot)
            {
                pictureBoxZoomer.Size = new Size(_shortClientSize.Width - _border * 2, _shortClientSize.Width - _border * 2);
                pictureBoxZoomer.Location = new Point(_border, lblSize.Size.Height);
                pictureBoxZoomer.Paint += PictureBoxZoomer_Paint;
                // The source side is 74 / 4 = 18 pixels by integer division, so the 74-pixel box
                // shows each screenshot pixel about four times larger.
                _cursorPositionImageRectangle = new Rectangle(Point.Empty, new Size(pictureBoxZoomer.Width / _zoom, pictureBoxZoomer.Width / _zoom));

                pictureBoxClose.Size = new Size(_pictureBoxButtonSide, _pictureBoxButtonSide);
                pictureBoxSave.Size = new Size(_pictureBoxButtonSide, _pictureBoxButtonSide);
            }
        }

        /// <summary>
        /// Nearest-neighbour sampling keeps enlarged pixels as hard squares, and the dotted grid is
        /// drawn before the crosshair so the lines stay on top. Any exception while drawing is
        /// swallowed, which leaves the box partly painted for that frame.
        /// </summary>
        private void PictureBoxZoomer_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.DrawImage(_owner.PictureBoxScreenshot.Image, new Rectangle(0, 0, pictureBoxZoomer.Width, pictureBoxZoomer.Height), _cursorPositionImageRectangle, GraphicsUnit.Pixel);
                e.Graphics.FillRectangle(_hatchBrushGrid, pictureBoxZoomer.ClientRectangle);
                e.Graphics.DrawLine(_pen1, _cursorHorizontalLine[0], _cursorHorizontalLine[1]);
                e.Graphics.DrawLine(_pen1, _cursorVerticalLine[0], _cursorVerticalLine[1]);
                e.Graphics.DrawLine(_pen2, _cursorHorizontalLine[0], _cursorHorizontalLine[1]);
                e.Graphics.DrawLine(_pen2, _cursorVerticalLine[0], _cursorVerticalLine[1]);
            }
            catch { }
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
        /// Designer layout; the Load handler and ShowToolbox overwrite these sizes and positions,
        /// and UpdateWindow overwrites the label text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSize = new System.Windows.Forms.Label();
            this.pictureBoxZoomer = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.pictureBoxSave = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxZoomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSave)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSize
            // 
            this.lblSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize.ForeColor = System.Drawing.Color.White;
            this.lblSize.Location = new System.Drawing.Point(0, 0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(80, 15);
            this.lblSize.TabIndex = 0;
            this.lblSize.Text = "3000x3000";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxZoomer
            // 
            this.pictureBoxZoomer.BackColor = System.Drawing.Color.White;
            this.pictureBoxZoomer.Location = new System.Drawing.Point(3, 15);
            this.pictureBoxZoomer.Name = "pictureBoxZoomer";
            this.pictureBoxZoomer.Size = new System.Drawing.Size(74, 74);
            this.pictureBoxZoomer.TabIndex = 1;
            this.pictureBoxZoomer.TabStop = false;
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBoxClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxClose.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_delete;
            this.pictureBoxClose.Location = new System.Drawing.Point(3, 94);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxClose.TabIndex = 2;
            this.pictureBoxClose.TabStop = false;
            // 
            // pictureBoxSave
            // 
            this.pictureBoxSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBoxSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSave.Image = global::VelriNia.Manager.Properties.Resources.mainmenu_content_save;
            this.pictureBoxSave.Location = new System.Drawing.Point(61, 94);
            this.pictureBoxSave.Name = "pictureBoxSave";
            this.pictureBoxSave.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSave.TabIndex = 3;
            this.pictureBoxSave.TabStop = false;
            // 
            // ScreenshotMagnifyingGlassWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(80, 111);
            this.Controls.Add(this.pictureBoxSave);
            this.Controls.Add(this.pictureBoxClose);
            this.Controls.Add(this.pictureBoxZoomer);
            this.Controls.Add(this.lblSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScreenshotMagnifyingGlassWindow";
            this.ShowInTaskbar = false;
            this.Text = "GlassWindow";
            this.Load += new System.EventHandler(this.GlassWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxZoomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSave)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
