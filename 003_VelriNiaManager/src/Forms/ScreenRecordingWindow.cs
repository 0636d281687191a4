using VelriNia.Common.Types;
using VelriNia.Manager.Components.ScreenRecordingToolbox;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// A borderless frame drawn around the recording area, with a toolbox placed beside it or
    /// inside it. The form shows itself from its own constructor. Its Region cuts away everything
    /// except the border ring and the toolbox.
    /// </summary>
    public class ScreenRecordingWindow : Form
    {
        #region EVENTS
        /// <summary>
        /// Raised again from the toolbox's Monitor event with sender null and only the
        /// ActionCommand carried over.
        /// </summary>
        public event EventHandler<ActionCommandEventArgs> Monitor;
        #endregion

        #region ATSTIBUTES
        /// <summary>
        /// Frame thickness in pixels on every side. It is added twice to each dimension of formSize
        /// and is the offset between the form's edge and the area.
        /// </summary>
        private int _border = 3;
        private ScreenshotDimension _screenshotDimension;
        /// <summary>
        /// Screen position of the form's top-left corner. It is computed in InitializeMembers and
        /// applied in Load.
        /// </summary>
        private Point _windowLocation;
        private ScreenRecordingToolboxUserControl _screenRecordingToolbox;
        private IContainer components = null;
        private Panel panelToolboxContainer;
        #endregion

        #region INIT
        #region CONSTRUCTORS
        /// <summary>
        /// seconds becomes the toolbox's ProgressMaximumValue. The window is already visible when
        /// the constructor returns.
        /// </summary>
        public ScreenRecordingWindow(ScreenshotDimension screenshotDimension, int seconds)
        {
            InitializeComponent();

            // Initializes the members of this class
            InitializeMembers(screenshotDimension, seconds);
        }

        /// <summary>
        /// WS_EX_TOOLWINDOW keeps the window out of the taskbar and out of the Alt+Tab list.
        /// </summary>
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
        /// The toolbox stays null until InitializeMembers assigns it in the switch; until then this
        /// call does nothing.
        /// </summary>
        public void IncreaseProgressBar()
        {
            // Refreshs the panel
            if (_screenRecordingToolbox != null)
            {
                _screenRecordingToolbox.SetProgressValue(1);
            }
        }

        // Initializes the members of this class
        private void InitializeMembers(ScreenshotDimension screenshotDimension, int seconds)
        {
            // Initializes the members of this class
            this._screenshotDimension = screenshotDimension;

            // Check which is the best side to put the ToolboxPanel
            AnchorStyle toolboxPanelAnchor = ScreenRecordingToolboxUserControl.CalculateUserControlAnchorStyle(this._screenshotDimension, this._border);

            
            // Creates a size object which represents only the center and it is transparent, not the overall form
            Size formSize = new Size(this._screenshotDimension.SelectedArea.Width + (_border * 2), this._screenshotDimension.SelectedArea.Height + (_border * 2));

            // Every case sets the same things: which toolbox to use, the container size, the form
            // size, the container and toolbox positions inside the form, and _windowLocation, the
            // screen point of the form's top-left corner. formSize is the area plus the border on
            // each side, so 400x300 with a 3 px border gives 406x306. SuspendLayout batches these
            // changes until ResumeLayout.
            this.SuspendLayout();
            // Sets the values depending on the selected ToolboxPanelAnchor
            switch (toolboxPanelAnchor)
            {
                #region TOP
                // The new Controls was added to the panelToolboxContainer control
                // Order of control added is important. ScreenRecordingToolbox is anchored with right style and since it is added first, is better to add the panelActions first
                case AnchorStyle.None:

                    // Creates the Toolbox Panel with the appropiate Screen Recording actions
                    _screenRecordingToolbox = new ScreenRecordingHorizontalToolbox();

                    //Sets the dimension of the panelAllActions
                    this.panelToolboxContainer.Width = screenshotDimension.SelectedArea.Width;
                    // In this case the form is only formSize, with no room added for the toolbox.
                    // The container is as wide as the area and sits inside the frame over the
                    // lowest rows of the area. Example: area height 300 and toolbox height 31 put
                    // the container at (3, 272).
                    this.panelToolboxContainer.Height = this._screenRecordingToolbox.Height;

                    // Adds the user controls inside the panel
                    this.panelToolboxContainer.Controls.Add(this._screenRecordingToolbox);

                    // Sets the size of the form
                    this.Size = new Size(formSize.Width,
                                         formSize.Height);

                    // The Window starts one pixels before the withe screenshot rectangle
                    // The panelAllActions need to be put in the bottom, but its anchored in the top and thats why is placed above
                    this.panelToolboxContainer.Location = new Point(_border,
                                                                    this._screenshotDimension.SelectedArea.Height + this._border - this.panelToolboxContainer.Height);

                    // Right side
                    this._screenRecordingToolbox.Location = new Point(this.panelToolboxContainer.Width - this._screenRecordingToolbox.Width,
                                                                  0);

                    // Sets up the location of this customRectangle
                    // The starting point is the starting point, minus the border
                    this._windowLocation = new Point(_screenshotDimension.SelectedArea.Location.X - this._border,
                                                     _screenshotDimension.SelectedArea.Location.Y - this._border);

                    // Sets transparency
                    Opacity = 0.7;
                    // Only this case lowers Opacity. It applies to the whole window, toolbox
                    // included.
                    break;
                #endregion

                #region TOP NOT CENTERED
                // The container spans the top of the form with the toolbox at its left end. The
                // frame sits below the container, flush with the form's right edge.
                case AnchorStyle.TopHorizontalLeft:

                    // Creates the Toolbox Panel with the appropiate Screen Recording actions
                    this._screenRecordingToolbox = new ScreenRecordingHorizontalToolbox();

                    //Sets the dimension of the panelAllActions
                    this.panelToolboxContainer.Width = (formSize.Width > this._screenRecordingToolbox.Width) ? formSize.Width : this._screenRecordingToolbox.Width;
                    this.panelToolboxContainer.Height = this._screenRecordingToolbox.Height;

                    // Adds the user controls inside the panel
                    this.panelToolboxContainer.Controls.Add(this._screenRecordingToolbox);

                    // Sets the size of the form
                    this.Size = new Size(this.panelToolboxContainer.Width,
                                         formSize.Height + this.panelToolboxContainer.Height);

                    this.panelToolboxContainer.Location = new Point(0,
                                                                    0);

                    // Left side
                    this._screenRecordingToolbox.Location = new Point(0,
                                                                  0);

                    // Sets up the location of this customRectangle
                    // The starting point is the starting point, minus the border
                    this._windowLocation = new Point(_screenshotDimension.SelectedArea.Location.X + _screenshotDimension.SelectedArea.Width + this._border - this.panelToolboxContainer.Width,
                                                     _screenshotDimension.SelectedArea.Location.Y - this._border - this.panelToolboxContainer.Height);
                    // X puts the form's right edge on the frame's outer right edge. Example: area
                    // x 1000, width 400, container 500 gives X = 1000 + 400 + 3 - 500 = 903. The
                    // frame then starts at form x 94 and the area at form x 97.
                    break;
                #endregion

                #region TOP CENTERED
                // The container spans the top of the form with the toolbox at its right end. The
                // frame sits below it, flush with the form's left edge.
                case AnchorStyle.TopHorizontalRight:

                    // Creates the Toolbox Panel with the appropiate Screen Recording actions
                    this._screenRecordingToolbox = new ScreenRecordingHorizontalToolbox();

                    //Sets the dimension of the panelAllActions
                    this.panelToolboxContainer.Width = (formSize.Width > this._screenRecordingToolbox.Width) ? formSize.Width : this._screenRecordingToolbox.Width;
                    this.panelToolboxContainer.Height = this._screenRecordingToolbox.Height;

                    // Adds the user controls inside the panel
                    this.panelToolboxContainer.Controls.Add(this._screenRecordingToolbox);

                    // Sets the size of the form
                    this.Size = new Size(this.panelToolboxContainer.Width,
                                         formSize.Height + this.panelToolboxContainer.Height);

                    this.panelToolboxContainer.Location = new Point(0,
                                                                    0);

                    // Right side
                    this._screenRecordingToolbox.Location = new Point(this.panelToolboxContainer.Width - this._screenRecordingToolbox.Width,
                                                                  0);

                    // Sets up the location of this customRectangle
                    // The starting point is the starting point, minus the border
                    this._windowLocation = new Point(_screenshotDimension.SelectedArea.Location.X - _border,
                                                     _screenshotDimension.SelectedArea.Location.Y - _border - this.panelToolboxContainer.Height);
                    // Y raises the form by the container height so the frame still falls one
                    // border width outside the area. Example: area y 200, container height 31
                    // gives Y = 200 - 3 - 31 = 166.
                    break;
                #endregion

                #region BOTTOM
                // The container sits below the frame at y formSize.Height with the toolbox at its
                // left end. As in TopHorizontalLeft, the frame is flush with the form's right edge.
                case AnchorStyle.BottomHorizontalLeft:

                    // Creates the Toolbox Panel with the appropiate Screen Recording actions
                    _screenRecordingToolbox = new ScreenRecordingHorizontalToolbox();

                    //Sets the dimension of the panelAllActions
                    this.panelToolboxContainer.Width = (formSize.Width > this._screenRecordingToolbox.Width) ? formSize.Width : this._screenRecordingToolbox.Width;
                    this.panelToolboxContainer.Height = this._screenRecordingToolbox.Height;

                    // Adds the user controls inside the panel
                    this.panelToolboxContainer.Controls.Add(this._screenRecordingToolbox);

                    // Sets the size of the form
                    this.Size = new Size(this.panelToolboxContainer.Width,
                                         formSize.Height + this.panelToolboxContainer.Height);

                    // Sets the dimension of the panelToolboxContainer
                    this.panelToolboxContainer.Location = new Point(0,
                                                                    formSize.Height);

                    // Left side
                    this._screenRecordingToolbox.Location = new Point(0,
                                                                  0);

                    // Sets up the location of this customRectangle
                    // The starting point is the starting point, minus the border
                    this._windowLocation = new Point(_screenshotDimension.SelectedArea.Location.X + _screenshotDimension.SelectedArea.Width + this._border - this.panelToolboxContainer.Width,
                                                     _screenshotDimension.SelectedArea.Location.Y - _border);
                    // X uses the same formula as TopHorizontalLeft. Y needs no container offset
                    // because the container is below the frame.
                    break;
                #endregion

                #region LEFT
                // This case uses the horizontal toolbox. The container lies below the frame with
                // the toolbox at its right end, and the frame is flush with the form's left edge,
                // so the window starts at the area corner minus the border.
                case AnchorStyle.BottomHorizontalRight:

                    // Creates the Toolbox Panel with the appropiate Screen Recording actions
                    _screenRecordingToolbox = new ScreenRecordingHorizontalToolbox();

                    //Sets the dimension of the panelAllActions
                    this.panelToolboxContainer.Width = (formSize.Width > this._screenRecordingToolbox.Width) ? formSize.Width : this._screenRecordingToolbox.Width;
                    this.panelToolboxContainer.Height = this._screenRecordingToolbox.Height;

                    // Adds the user controls inside the panel
                    this.panelToolboxContainer.Controls.Add(this._screenRecordingToolbox);

                    // Sets the size of the form
                    this.Size = new Size(this.panelToolboxContainer.Width,
                                         formSize.Height + this.panelToolboxContainer.Height);

                    // Sets the dimension of the panelToolboxContainer
                    this.panelToolboxContainer.Location = new Point(0,
                                                                    formSize.Height);

                    // Right side
                    this._screenRecordingToolbox.Location = new Point(this.panelToolboxContainer.Width - this._screenRecordingToolbox.Width,
                                                                  0);

                    // Sets up the location of this customRectangle
                    // The starting point is the starting point, minus the border
                    this._windowLocation = new Point(_screenshotDimension.SelectedArea.Location.X - _border,
                                                     _screenshotDimension.SelectedArea.Location.Y - _border);
                    break;
                #endregion

                #region RIGHT
                // This case uses the vertical toolbox. The container is as tall as the taller of
                // the frame and the toolbox, and it sits at x 0, left of the frame. Both are
                // top-aligned.
                case AnchorStyle.TopVerticalLeft:

                    // Creates the Toolbox Panel with the appropiate Screen Recording actions
                    this._screenRecordingToolbox = new ScreenRecordingVerticalToolbox();

                    //Sets the dimension of the panelAllActions
                    this.panelToolboxContainer.Width = this._screenRecordingToolbox.Width;
                    // When the toolbox is taller than the frame, the form height follows the
                    // toolbox and the extra space under the frame is cut out later.
                    this.panelToolboxContainer.Height = (formSize.Height > this._screenRecordingToolbox.Height) ? formSize.Height : this._screenRecordingToolbox.Height;

                    // Adds the user controls inside the panel
                    this.panelToolboxContainer.Controls.Add(this._screenRecordingToolbox);

                    // Sets the size of the form
                    this.Size = new Size(formSize.Width + this.panelToolboxContainer.Width,
                                         this.panelToolboxContainer.Height);

                    // Left side
                    this.panelToolboxContainer.Location = new Point(0, 0);
                    this._screenRecordingToolbox.Location = new Point(0, 0);

                    // Sets up the location of this customRectangle
                    // The starting point is the starting point, minus the border
                    this._windowLocation = new Point(_screenshotDimension.SelectedArea.Location.X - this._border - this.panelToolboxContainer.Width,
                                                     _screenshotDimension.SelectedArea.Location.Y - _border);
                    // X moves the form left by the container width so the frame still falls one
                    // border width outside the area. Example: area x 1000, container width 40
                    // gives X = 1000 - 3 - 40 = 957.
                    break;
                #endregion

                #region RIGHT NOT CENTERED
                // This case uses the vertical toolbox, with the container at x formSize.Width,
                // right of the frame. Both start at y 0, so _windowLocation is just the area
                // corner minus the border.
                case AnchorStyle.TopVerticalRight:

                    // Creates the Toolbox Panel with the appropiate Screen Recording actions
                    _screenRecordingToolbox = new ScreenRecordingVerticalToolbox();

                    //Sets the dimension of the panelAllActions
                    this.panelToolboxContainer.Width = this._screenRecordingToolbox.Width;
                    this.panelToolboxContainer.Height = (formSize.Height > this._screenRecordingToolbox.Height) ? formSize.Height : this._screenRecordingToolbox.Height;

                    // Adds the user controls inside the panel
                    this.panelToolboxContainer.Controls.Add(this._screenRecordingToolbox);

                    // Sets the size of the form
                    this.Size = new Size(formSize.Width + this.panelToolboxContainer.Width,
                                         this.panelToolboxContainer.Height);

                    // Right side
                    this.panelToolboxContainer.Location = new Point(formSize.Width, 0);
                    this._screenRecordingToolbox.Location = new Point(0, 0);

                    // Sets up the location of this customRectangle
                    // The starting point is the starting point, minus the border
                    this._windowLocation = new Point(_screenshotDimension.SelectedArea.Location.X - this._border,
                                                     _screenshotDimension.SelectedArea.Location.Y - _border);
                    break;
                #endregion
            }
            // The rest of the method depends on a layout having been chosen. Setting Visible
            // raises Load, which moves the form to _windowLocation, so every case must assign it
            // before this point. The Region is built last because it reads this.Size, which each
            // case has set.
            this.ResumeLayout(false);

            // Subscribe the events
            this._screenRecordingToolbox.Monitor += ScreenRecordingToolbox_Monitor;

            // Sets the seconds necessary to the clock
            this._screenRecordingToolbox.ProgressMaximumValue = seconds;

            // Shows the form
            this.Visible = true;

            // Sets this form with a top level form since this will be called be a form in a thread
            TopLevel = true;
            // TopMost is set after the form is already visible, which keeps the frame above other
            // windows during recording.
            TopMost = true;

            // Sets the window state to normal
            this.WindowState = FormWindowState.Normal;

            // Sets the graphics region transparent
            this.Region = CreateTransparentRegion(toolboxPanelAnchor, this.Size, formSize);
        }

        // Sets up the regions needed to create an invisible screen part
        // Only the screenshotZone will be visible
        private Region CreateTransparentRegion(AnchorStyle anchorStyle, Size totalSize, Size transparentWindowSize)
        {
            // Creates the total rectangle which would cotain the regions
            Rectangle totalRectangle = new Rectangle(Point.Empty, totalSize);

            // Saves the regiondata values
            RegionData excludedRegionData = null;

            // Regions which will be excluded from the form to leave a see through window
            Region toolboxFreeRegion = null;
            Region secondExcludedRegion = null;

            // The regions to be excluded will have the same color for making them transparent later
            Region excludedRegion = null;

            // The form's Region decides which pixels of the window exist on screen. Each case
            // starts from the full client rectangle and cuts holes with Exclude. Cut-out parts are
            // not painted and let mouse input reach the windows underneath, so only the border
            // ring and the toolbox itself remain.
            switch (anchorStyle)
            {
                // The container lies inside the frame along its bottom edge, so the hole stops
                // above it. Example: area 400x300, border 3, toolbox height 31 gives the hole (3,
                // 3, 400, 269). Rows 272 to 302 stay for the container and rows 303 to 305 for the
                // bottom border. Only the part of the container left of the toolbox is cut.
                case AnchorStyle.None:

                    // Checks if is needed to exclude an space behind the toolbox
                    // This occurs only when the Toolbox is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > this._screenRecordingToolbox.Width)
                    {
                        // Creates a new region
                        toolboxFreeRegion = new Region(totalRectangle);

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(this.panelToolboxContainer.Location.X,
                                                                            this.panelToolboxContainer.Location.Y,
                                                                            this.panelToolboxContainer.Width - this._screenRecordingToolbox.Width,
                                                                            this.panelToolboxContainer.Height);

                        // Excludes the above location region
                        toolboxFreeRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data
                        excludedRegionData = toolboxFreeRegion.GetRegionData();
                    }

                    // If the data readed is null could means that no region to be excluded was sent
                    // So the whole form will be see thought
                    if (excludedRegionData == null)
                    {
                        // Starting from the full rectangle means nothing around the toolbox has
                        // been cut yet. Only the inner hole below is removed.
                        excludedRegion = new Region(totalRectangle);
                    }
                    else
                    {
                        // GetRegionData followed by new Region gives an independent copy, so
                        // toolboxFreeRegion can be disposed at the end without touching the region
                        // that is returned.
                        excludedRegion = new Region(excludedRegionData);
                    }

                    // The Last region to be excluded is the screen width, inside the full border
                    excludedRegion.Exclude(new Rectangle(this._border,
                                                         this._border,
                                                         this._screenshotDimension.SelectedArea.Width,
                                                         this._screenshotDimension.SelectedArea.Height - this.panelToolboxContainer.Height));
                    break;
                // In this case, and in TopHorizontalRight, BottomHorizontalLeft and BottomHorizontalRight, InitializeMembers sets the
                // container width to the larger of the frame width and the toolbox width. So the
                // two checks below are never both true. The first holds only when the frame is
                // wider, the second only when the toolbox is wider, and neither holds when they
                // are equal. Here the toolbox sits at the left of the container, so the free part
                // is to its right. The frame is flush with the form's right edge, so the strip cut
                // by the second check lies left of the frame. Example: area 400x300, border 3,
                // toolbox 500x31 gives form 406x306 and total 500x337. The strip (0, 31, 94, 306)
                // is cut and the hole is (97, 34, 400, 300).
                case AnchorStyle.TopHorizontalLeft:

                    // Checks if is needed to exclude an space behind the toolbox
                    // This occurs only when the Toolbox is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > this._screenRecordingToolbox.Width)
                    {
                        // Creates a new region
                        toolboxFreeRegion = new Region(totalRectangle);

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(this._screenRecordingToolbox.Location.X + this._screenRecordingToolbox.Width,
                                                                            this.panelToolboxContainer.Location.Y,
                                                                            this.panelToolboxContainer.Width - this._screenRecordingToolbox.Width,
                                                                            this.panelToolboxContainer.Height);

                        // Excludes the above location region
                        toolboxFreeRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data
                        excludedRegionData = toolboxFreeRegion.GetRegionData();
                    }

                    // Checks if is needed to exclude an space below the screenshot rectangle
                    // This occurs only when the total window is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > transparentWindowSize.Width)
                    {
                        // Checks if the toolboxFreeRegion is empty
                        if (excludedRegionData == null)
                        {
                            // Creates a new region
                            secondExcludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            // Assigns the excludedRegionData to the new excluded regions
                            secondExcludedRegion = new Region(excludedRegionData);
                        }

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(0,
                                                                            this.panelToolboxContainer.Height,
                                                                            totalSize.Width - transparentWindowSize.Width,
                                                                            transparentWindowSize.Height);

                        // Excludes the above location region
                        secondExcludedRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data from this second toolboxFree region
                        excludedRegion = new Region(secondExcludedRegion.GetRegionData());
                    }
                    else
                    {
                        // If the data readed is null could means that no region to be excluded was sent
                        // So the whole form will be see thought
                        if (excludedRegionData == null)
                        {
                            excludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            excludedRegion = new Region(excludedRegionData);
                        }
                    }

                    // The Last region to be excluded is the screen width, inside the full border
                    excludedRegion.Exclude(new Rectangle(totalSize.Width - transparentWindowSize.Width + this._border,
                                                         this.panelToolboxContainer.Height + this._border,
                                                         this._screenshotDimension.SelectedArea.Width,
                                                         this._screenshotDimension.SelectedArea.Height));
                    break;
                // The toolbox sits at the right of the container, so the free part starts at the
                // container's X. The frame is flush with the form's left edge, so the strip cut by
                // the second check lies right of the frame. Example: area 400x300, toolbox 500x31
                // gives total 500x337. The strip (406, 31, 94, 306) is cut and the hole is (3, 34,
                // 400, 300).
                case AnchorStyle.TopHorizontalRight:

                    // Checks if is needed to exclude an space behind the toolbox
                    // This occurs only when the Toolbox is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > this._screenRecordingToolbox.Width)
                    {
                        // Creates a new region
                        toolboxFreeRegion = new Region(totalRectangle);

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(this.panelToolboxContainer.Location.X,
                                                                            this.panelToolboxContainer.Location.Y,
                                                                            this.panelToolboxContainer.Width - this._screenRecordingToolbox.Width,
                                                                            this.panelToolboxContainer.Height);

                        // Excludes the above location region
                        toolboxFreeRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data
                        excludedRegionData = toolboxFreeRegion.GetRegionData();
                    }

                    // Checks if is needed to exclude an space below the screenshot rectangle
                    // This occurs only when the total window is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > transparentWindowSize.Width)
                    {
                        // Checks if the toolboxFreeRegion is empty
                        if (excludedRegionData == null)
                        {
                            // Creates a new region
                            secondExcludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            // Assigns the excludedRegionData to the new excluded regions
                            secondExcludedRegion = new Region(excludedRegionData);
                        }

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(transparentWindowSize.Width,
                                                                            this.panelToolboxContainer.Height,
                                                                            totalSize.Width - transparentWindowSize.Width,
                                                                            transparentWindowSize.Height);

                        // Excludes the above location region
                        secondExcludedRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data from this second toolboxFree region
                        excludedRegion = new Region(secondExcludedRegion.GetRegionData());
                    }
                    else
                    {
                        // If the data readed is null could means that no region to be excluded was sent
                        // So the whole form will be see thought
                        if (excludedRegionData == null)
                        {
                            excludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            excludedRegion = new Region(excludedRegionData);
                        }
                    }

                    // The Last region to be excluded is the inner rectangle, inside the full border
                    excludedRegion.Exclude(new Rectangle(this._border,
                                                         this.panelToolboxContainer.Height + this._border,
                                                         this._screenshotDimension.SelectedArea.Width,
                                                         this._screenshotDimension.SelectedArea.Height));
                    break;
                // The container is below the frame and the toolbox sits at its left end. The frame
                // is flush with the form's right edge, so the strip left of the frame starts at y
                // 0, and the hole is moved right by the same width. Example with a 500 px toolbox:
                // the strip (0, 0, 94, 306) is cut and the hole is (97, 3, 400, 300).
                case AnchorStyle.BottomHorizontalLeft:

                    // Checks if is needed to exclude an space behind the toolbox
                    // This occurs only when the Toolbox is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > this._screenRecordingToolbox.Width)
                    {
                        // Creates a new region
                        toolboxFreeRegion = new Region(totalRectangle);

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(this._screenRecordingToolbox.Location.X + this._screenRecordingToolbox.Width,
                                                                            this.panelToolboxContainer.Location.Y,
                                                                            this.panelToolboxContainer.Width - this._screenRecordingToolbox.Width,
                                                                            this.panelToolboxContainer.Height);

                        // Excludes the above location region
                        toolboxFreeRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data
                        excludedRegionData = toolboxFreeRegion.GetRegionData();
                    }

                    // Checks if is needed to exclude an space below the screenshot rectangle
                    // This occurs only when the total window is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > transparentWindowSize.Width)
                    {
                        // Checks if the toolboxFreeRegion is empty
                        if (excludedRegionData == null)
                        {
                            // Creates a new region
                            secondExcludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            // Assigns the excludedRegionData to the new excluded regions
                            secondExcludedRegion = new Region(excludedRegionData);
                        }

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(0,
                                                                            0,
                                                                            totalSize.Width - transparentWindowSize.Width,
                                                                            transparentWindowSize.Height);

                        // Excludes the above location region
                        secondExcludedRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data from this second toolboxFree region
                        excludedRegion = new Region(secondExcludedRegion.GetRegionData());
                    }
                    else
                    {
                        // If the data readed is null could means that no region to be excluded was sent
                        // So the whole form will be see thought
                        if (excludedRegionData == null)
                        {
                            excludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            excludedRegion = new Region(excludedRegionData);
                        }
                    }

                    // The Last region to be excluded is the screen width, inside the full border
                    excludedRegion.Exclude(new Rectangle(totalSize.Width - transparentWindowSize.Width + this._border,
                                                         this._border,
                                                         this._screenshotDimension.SelectedArea.Width,
                                                         this._screenshotDimension.SelectedArea.Height));
                    break;
                // The container is below the frame and the toolbox sits at its right end. The
                // frame is flush with the form's left edge, so the strip cut by the second check
                // lies right of the frame, above the container. Example with a 500 px toolbox: the
                // strip (406, 0, 94, 306) is cut.
                case AnchorStyle.BottomHorizontalRight:

                    // Checks if is needed to exclude an space behind the toolbox
                    // This occurs only when the Toolbox is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > this._screenRecordingToolbox.Width)
                    {
                        // Creates a new region
                        toolboxFreeRegion = new Region(totalRectangle);

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(this.panelToolboxContainer.Location.X,
                                                                            this.panelToolboxContainer.Location.Y,
                                                                            this.panelToolboxContainer.Width - this._screenRecordingToolbox.Width,
                                                                            this.panelToolboxContainer.Height);

                        // Excludes the above location region
                        toolboxFreeRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data
                        excludedRegionData = toolboxFreeRegion.GetRegionData();
                    }

                    // Checks if is needed to exclude an space below the screenshot rectangle
                    // This occurs only when the total window is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Width > transparentWindowSize.Width)
                    {
                        // Checks if the toolboxFreeRegion is empty
                        if (excludedRegionData == null)
                        {
                            // Creates a new region
                            secondExcludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            // Assigns the excludedRegionData to the new excluded regions
                            secondExcludedRegion = new Region(excludedRegionData);
                        }

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(transparentWindowSize.Width,
                                                                            0,
                                                                            this.panelToolboxContainer.Width - transparentWindowSize.Width,
                                                                            totalSize.Height - this.panelToolboxContainer.Height);

                        // Excludes the above location region
                        secondExcludedRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data from this second toolboxFree region
                        excludedRegion = new Region(secondExcludedRegion.GetRegionData());
                    }
                    else
                    {
                        // If the data readed is null could means that no region to be excluded was sent
                        // So the whole form will be see thought
                        if (excludedRegionData == null)
                        {
                            excludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            excludedRegion = new Region(excludedRegionData);
                        }
                    }

                    // The Last region to be excluded is the screen width, inside the full border
                    excludedRegion.Exclude(new Rectangle(this._border,
                                                         this._border,
                                                         this._screenshotDimension.SelectedArea.Width,
                                                         this._screenshotDimension.SelectedArea.Height));
                    break;
                // The vertical toolbox mirrors the horizontal cases on heights. InitializeMembers
                // sets the container height to the larger of the frame height and the toolbox
                // height, so again at most one of the two checks below is true. The container is
                // at x 0 and the frame to its right. The first cut removes the container part
                // under the toolbox; the second removes the strip under the frame. Example: area
                // 400x300, border 3, toolbox 40x400 gives total 446x400. The strip (40, 306, 406,
                // 94) is cut and the hole is (43, 3, 400, 300).
                case AnchorStyle.TopVerticalLeft:

                    // Checks if is needed to exclude an space behind the toolbox
                    // This occurs only when the Toolbox is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Height > this._screenRecordingToolbox.Height)
                    {
                        // Creates a new region
                        toolboxFreeRegion = new Region(totalRectangle);

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(0,
                                                                            this._screenRecordingToolbox.Height,
                                                                            this.panelToolboxContainer.Width,
                                                                            this.panelToolboxContainer.Height - this._screenRecordingToolbox.Height);

                        // Excludes the above location region
                        toolboxFreeRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data
                        excludedRegionData = toolboxFreeRegion.GetRegionData();
                    }

                    // Checks if is needed to exclude an space below the screenshot rectangle
                    // This occurs only when the total window is wider than the screenareaRectangle
                    if (this.panelToolboxContainer.Height > transparentWindowSize.Height)
                    {
                        // Checks if the toolboxFreeRegion is empty
                        if (excludedRegionData == null)
                        {
                            // Creates a new region
                            secondExcludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            // Assigns the excludedRegionData to the new excluded regions
                            secondExcludedRegion = new Region(excludedRegionData);
                        }

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(this.panelToolboxContainer.Width,
                                                                            transparentWindowSize.Height,
                                                                            transparentWindowSize.Width,
                                                                            totalSize.Height - transparentWindowSize.Height);

                        // Excludes the above location region
                        secondExcludedRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data from this second toolboxFree region
                        excludedRegion = new Region(secondExcludedRegion.GetRegionData());
                    }
                    else
                    {
                        // If the data readed is null could means that no region to be excluded was sent
                        // So the whole form will be see thought
                        if (excludedRegionData == null)
                        {
                            excludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            excludedRegion = new Region(excludedRegionData);
                        }
                    }

                    // The Last region to be excluded is the screen width, inside the full border
                    excludedRegion.Exclude(new Rectangle(this.panelToolboxContainer.Width + this._border,
                                                         this._border,
                                                         this._screenshotDimension.SelectedArea.Width,
                                                         this._screenshotDimension.SelectedArea.Height));
                    break;
                // Same rules as Right, but the container sits at x formSize.Width, right of the
                // frame. So the container cut starts at the container's X and the strip under the
                // frame starts at x 0. Example: area 400x300, toolbox 40x400 gives the cut (0,
                // 306, 406, 94) and the hole (3, 3, 400, 300).
                case AnchorStyle.TopVerticalRight:

                    // Checks if is needed to exclude an space below the toolbox
                    // This occurs only when the Toolbox is shorter than the toolbox container
                    if (this.panelToolboxContainer.Height > this._screenRecordingToolbox.Height)
                    {
                        // Creates a new region
                        toolboxFreeRegion = new Region(totalRectangle);

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(this.panelToolboxContainer.Location.X,
                                                                            this._screenRecordingToolbox.Height,
                                                                            this.panelToolboxContainer.Width,
                                                                            this.panelToolboxContainer.Height - this._screenRecordingToolbox.Height);

                        // Excludes the above location region
                        toolboxFreeRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data
                        excludedRegionData = toolboxFreeRegion.GetRegionData();
                    }

                    // Checks if is needed to exclude an space below the screenshot rectangle
                    // This occurs only when the total window is taller than the screenareaRectangle
                    if (this.panelToolboxContainer.Height > transparentWindowSize.Height)
                    {
                        // Checks if the toolboxFreeRegion is empty
                        if (excludedRegionData == null)
                        {
                            // Creates a new region
                            secondExcludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            // Assigns the excludedRegionData to the new excluded regions
                            secondExcludedRegion = new Region(excludedRegionData);
                        }

                        // Excludes the whole rectangle from the raw Form Region (by default, a large rectangular region which covers every pixel in form's client area)
                        Rectangle toolboxRegionToBeExcluded = new Rectangle(0,
                                                                            transparentWindowSize.Height,
                                                                            transparentWindowSize.Width,
                                                                            totalSize.Height - transparentWindowSize.Height);

                        // Excludes the above location region
                        secondExcludedRegion.Exclude(toolboxRegionToBeExcluded);

                        // Reads the data from this second toolboxFree region
                        excludedRegion = new Region(secondExcludedRegion.GetRegionData());
                    }
                    else
                    {
                        // If the data readed is null could means that no region to be excluded was sent
                        // So the whole form will be see thought
                        if (excludedRegionData == null)
                        {
                            excludedRegion = new Region(totalRectangle);
                        }
                        else
                        {
                            excludedRegion = new Region(excludedRegionData);
                        }
                    }

                    // The Last region to be excluded is the screen width, inside the full border
                    excludedRegion.Exclude(new Rectangle(this._border,
                                                         this._border,
                                                         this._screenshotDimension.SelectedArea.Width,
                                                         this._screenshotDimension.SelectedArea.Height));
                    break;
            }

            // Releases the resources of the regions which will be transparent
            if (toolboxFreeRegion != null)
            {
                // Only the intermediate regions are disposed here. excludedRegion is returned and
                // becomes the form's Region, so it has to stay alive.
                toolboxFreeRegion.Dispose();
            }
            if (secondExcludedRegion != null)
            {
                secondExcludedRegion.Dispose();
            }
            // Returns the excluded region which will be the visible invalidate region
            return excludedRegion;
        }
        #endregion
        #endregion

        #region FUNCTIONALITY
        /// <summary>
        /// Runs when InitializeMembers sets Visible to true, after _windowLocation has been
        /// computed.
        /// </summary>
        private void ScreenRecordingWindow_Load(object sender, EventArgs e)
        {
            // Sets this form location
            this.Location = new Point(this._windowLocation.X,
                                      this._windowLocation.Y);

            // Set the Focus to this form
            Activate();
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// Forwards the command in a new args object. The sender and the other two arguments are
        /// null.
        /// </summary>
        private void ScreenRecordingToolbox_Monitor(object sender, ActionCommandEventArgs e)
        {
            if (Monitor != null)
            {
                Monitor(null,
                        new ActionCommandEventArgs(e.ActionCommand,
                                                   null,
                                                   null));
            }
        }
        #endregion

        #region DESIGNER
        /// <summary>
        /// The toolbox is a child control of panelToolboxContainer, so it is disposed together with
        /// the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sizes and positions set here are replaced in InitializeMembers. The form's BackColor
        /// is what shows as the border ring, because the area inside the ring is cut out by the
        /// Region.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelToolboxContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelToolboxContainer
            // 
            this.panelToolboxContainer.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelToolboxContainer.Location = new System.Drawing.Point(8, 10);
            this.panelToolboxContainer.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelToolboxContainer.Name = "panelToolboxContainer";
            this.panelToolboxContainer.Size = new System.Drawing.Size(266, 31);
            this.panelToolboxContainer.TabIndex = 0;
            // 
            // ScreenRecordingWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.ClientSize = new System.Drawing.Size(285, 52);
            this.Controls.Add(this.panelToolboxContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ScreenRecordingWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ScreenRecordingWindow";
            this.Load += new System.EventHandler(this.ScreenRecordingWindow_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
