using VelriNia.Common.Managers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// A window covering the whole virtual screen. It either shows a frozen screenshot or stays
    /// hidden, and in both cases it owns the dashboard window.
    /// </summary>
    public class ScreenshotBaseWindow : Form
    {
        #region ATTRIBUTES
        private ScreenshotDashboardWindow _screenshotDashboardWindow;
        private bool _createScreenshot;
        /// <summary>
        /// The virtual screen spans all monitors, and its origin can be negative when a monitor
        /// sits left of or above the primary one. It is read once, at construction.
        /// </summary>
        private Rectangle _virtualScreenRectangle = Rectangle.Empty;
        private IContainer components = null;
        private PictureBox pictureBoxScreenshot;

        #endregion

        #region PROPERTIES

        // -------------------------------------------------------------

        public ScreenshotDashboardWindow ScreenshotDashboardWindow
        {
            get
            {
                return _screenshotDashboardWindow;
            }
        }

        // -------------------------------------------------------------

        public PictureBox PictureBoxScreenshot
        {
            get
            {
                return this.pictureBoxScreenshot;
            }
        }

        // -------------------------------------------------------------

        public Rectangle VirtualScreenRectangle
        {
            get
            {
                return this._virtualScreenRectangle;
            }
        }

        // -------------------------------------------------------------

        public bool CreateScreenshot
        {
            get
            {
                return this._createScreenshot;
            }
        }
        #endregion

        #region INIT
        #region CONSTRUCTORS
        public ScreenshotBaseWindow(bool createScreenshot)
        {
            InitializeComponent();

            // Initializes the members of this class
            InitializeMembers(createScreenshot);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80 /*WS_EX_TOOLWINDOW*/;
                return cp;
            }
        }

        /// <summary>
        /// The screenshot bitmap is disposed before Close.
        /// </summary>
        public void CloseWindow()
        {
            // Releases the resources of this class
            ReleaseResources();

            // And closes the window
            Close();
        }

        // Initializes the members of this class
        private void InitializeMembers(bool createScreenshot)
        {
            this._createScreenshot = createScreenshot;

            // Obtains the coordinates and dimensions of the total virtual screen rectangle
            this._virtualScreenRectangle = SystemInformation.VirtualScreen;

            // The capture is taken here, before this form is shown, so the form is not in the
            // image. Without a screenshot the form is fully transparent, and Load also leaves it
            // hidden.
            if (this._createScreenshot)
            {
                // Captures the screen in the virtual screen rectangle, which is the default
                this.pictureBoxScreenshot.Image = FileManager.CreateScreenshot(this._virtualScreenRectangle);
            }
            else
            {
                // Opacity is set to 0
                this.Opacity = 0;
            }

            // Creates the dashboard and shows it
            this._screenshotDashboardWindow = new ScreenshotDashboardWindow(this);
        }

        // Release the resources of this class
        private void ReleaseResources()
        {
            // Releases the bitmap resource
            if (this.pictureBoxScreenshot.Image != null)
            {
                this.pictureBoxScreenshot.Image.Dispose();
            }
        }
        #endregion
        #endregion

        #region UI EVENTS
        /// <summary>
        /// Show(this) makes this form the dashboard's owner, so the dashboard stays above it. It is
        /// shown even when this form stays hidden.
        /// </summary>
        private void ScreenshotBaseWindow_Load(object sender, EventArgs e)
        {
            // Sets the location of the window to the upper left corner of the virtual screen rectangle
            this.Location = this._virtualScreenRectangle.Location;

            // Changes the size of the window to fit the whole virtual screen rectangle
            this.Size = this._virtualScreenRectangle.Size;

            // Sets the visibility depending on the createScreenshot flag
            this.Visible = this._createScreenshot;

            // Positions the form to the top of the z axis
            TopMost = true;

            // Set the Focus to this form
            Activate();

            // Shows the toolbox window
            this._screenshotDashboardWindow.Show(this);
        }
        #endregion

        #region DESIGNER
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.pictureBoxScreenshot.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.pictureBoxScreenshot.Name = "pictureBoxScreenshot";
            this.pictureBoxScreenshot.Size = new System.Drawing.Size(350, 300);
            this.pictureBoxScreenshot.TabIndex = 0;
            this.pictureBoxScreenshot.TabStop = false;
            // 
            // ScreenshotBaseWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 300);
            this.Controls.Add(this.pictureBoxScreenshot);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScreenshotBaseWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ScreenshotBaseWindow_Load);
            this.Text = "ScreenshotBaseWindow";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenshot)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
