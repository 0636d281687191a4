/*
 * Shows a one-line notice inside a host ManagerWindow: an optional status icon, a coloured text
 * line, up to two action buttons and a close icon. ShowNoticeBar is the entry point. It fills the
 * controls through InitializeData, asks the grandparent ManagerWindow to reveal the bar, and
 * starts a countdown. HideNoticeBar runs on timeout, after a button handler, or from the close
 * icon. It stops the timer, resets every control to the empty defaults and asks the window to hide
 * the bar. Tooltips, button Tags and CloseIconClicked are all cleared on that reset, so each show
 * starts from a clean state.
 */
using VelriNia.Common.Types;
using VelriNia.Manager.Forms;
using VelriNia.Manager.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public partial class NoticeBar : UserControl
    {
        /// <summary>
        /// WinForms timer, created once in InitializeTimer and reused for every show; its Tick
        /// fires on the UI thread and hides the bar.
        /// </summary>
        private Timer _timer;

        /// <summary>
        /// Layout values applied in code; InitializeControls and InitializeButtons overwrite the
        /// designer positions and sizes with these on every setup.
        /// </summary>
        private readonly Size _size = new Size(500, 30);

        private readonly Point _pictureBoxIconLocation = new Point(10, 3);
        private readonly Size _pictureBoxIconSize = new Size(22, 22);

        private readonly Point _lblTextLocation = new Point(38, 5);
        private readonly Point _lblTextLocationWithoutIcon = new Point(7, 5); //without pictureBoxIcon
        private const int _lblTextLocationY = 5;

        private readonly Size _buttonSize = new Size(60, 24);
        private const int _buttonSizeWidth = 60;

        private readonly Point _button1Location = new Point(4, 2);
        private readonly Point _button2Location = new Point(67, 2);
        private const int _buttonLocationY = 2;

        private const int _emptySpace = 5;
        private readonly Size _panelButtonsContainerSize = new Size(160, 30); //2 buttons
        private readonly Size _panelButtonsContainerShortSize = new Size(95, 30); //1 button or nothing
        private const int _panelButtonsContainerSizeHeight = 30;

        private const int _pictureBoxCloseWidth = 20;
        private const int _pictureBoxCloseLocationY = 4;

        private readonly Padding ZeroPadding = new Padding(0);

        /// <summary>
        /// Replaced on every InitializeData call, so it is null again after each hide and must be
        /// passed anew to ShowNoticeBar.
        /// </summary>
        public Action CloseIconClicked { get; set; }

        /// <summary>
        /// Describes one action button. Text is required, while a blank tooltip or a null handler
        /// leaves that property null.
        /// </summary>
        public class ButtonData
        {
            /// <summary>
            /// Whitespace-only text is rejected the same way as null, so a constructed ButtonData
            /// always has visible text.
            /// </summary>
            public ButtonData(string text, string tooltip, Action handler)
            {
                //contract
                if (string.IsNullOrWhiteSpace(text))
                    throw new ArgumentNullException("text");

                Text = text;

                if (!string.IsNullOrWhiteSpace(tooltip))
                    Tooltip = tooltip;

                if (handler != null)
                    Handler = handler;
            }

            public string Text { get; private set; }
            public string Tooltip { get; private set; }
            public Action Handler { get; private set; }
        }

        /// <summary>
        /// InitializeControls must run after InitializeComponent because it overwrites the designer
        /// values. InitializeData then leaves the bar with no icon, no text and only the close
        /// icon.
        /// </summary>
        public NoticeBar()
        {
            InitializeComponent();
            InitializeTimer();
            InitializeControls();

            //initialize with the default controls
            InitializeData();
        }

        /// <summary>
        /// Starts with the icon, label and button panel hidden; InitializeData decides later which
        /// of them become visible.
        /// </summary>
        private void InitializeControls()
        {
            //Controls are created in UTF-8 system environment, if having Chinese scaling decimal problem in non Chinese UTF-8 system  
            //Need to uncheck "Use Unicode UTF-8 for worldwide language support" in Windows settings.
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;

            //WinForms Designer at VStudio v2019 Issue:
            //Values must be setted manually, otherwise, Height could be wrong, for example, every time edit and save the resx file, the Size Height desing value it's not the same.  Height value goes up about 2 units every time the frmResources it's saved.
            #region Initialize Controls
            BackColor = Color.FromArgb(252, 247, 182);
            BorderStyle = BorderStyle.FixedSingle;
            Margin = ZeroPadding;
            Size = _size;
            Tag = NoticeBarIconStatus.None;

            pictureBoxIcon.Location = _pictureBoxIconLocation;
            pictureBoxIcon.Size = _pictureBoxIconSize;
            pictureBoxIcon.Margin = ZeroPadding;
            pictureBoxIcon.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxIcon.Visible = false;

            lblText.AutoSize = false;
            // A zero width keeps the label from drawing anything until InitializeLabelText sets
            // text and widens it.
            lblText.Width = 0;
            lblText.Margin = ZeroPadding;
            lblText.Text = null;
            lblText.Visible = false;

            pictureBoxClose.Location = new Point(133, _pictureBoxCloseLocationY);
            pictureBoxClose.Size = new Size(_pictureBoxCloseWidth, _pictureBoxCloseWidth);

            panelButtonsContainer.Size = _panelButtonsContainerSize;
            panelButtonsContainer.Margin = ZeroPadding;
            // Right-aligns the panel with a 2 pixel gap, for example 500 - 160 - 2 = 338.
            panelButtonsContainer.Location = new Point(Width - panelButtonsContainer.Size.Width - 2, 0);
            panelButtonsContainer.Visible = false;
            #endregion
        }

        /// <summary>
        /// Rebuilds the whole bar from its arguments; with no arguments it produces the empty,
        /// reset state used by ResetNoticeBar.
        /// </summary>
        private void InitializeData(NoticeBarIconStatus noticeBarIconStatus = NoticeBarIconStatus.None,
            string iconTooltip = null,
            string text = null, string textTooltip = null,
            ButtonData buttonData1 = null,
            ButtonData buttonData2 = null,
            Action closeIconClicked = null)
        {
            //Stops the WinForms designer from resizing anchored controls.
            //Suspend Layout Processing
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.panelButtonsContainer.SuspendLayout();
            this.SuspendLayout();

            // Keeps the current status on the control itself.
            Tag = noticeBarIconStatus;

            // Needed because the setup methods only set a tooltip when one is given, so old
            // tooltips from a previous show would otherwise remain.
            toolTip.RemoveAll();

            InitializePictureBoxIcon(noticeBarIconStatus, iconTooltip);
            InitializeLabelText(noticeBarIconStatus, text, textTooltip);
            InitializeButtons(buttonData1, buttonData2);

            //Resume Layout Processing
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.panelButtonsContainer.ResumeLayout(false);
            this.ResumeLayout(false);

            // Set after the layout work, so a reset with defaults drops the previous callback.
            CloseIconClicked = closeIconClicked;
        }

        /// <summary>
        /// The icon starts hidden and is shown only for Information, Question, Warning or Error,
        /// each with its own resource image.
        /// </summary>
        private void InitializePictureBoxIcon(NoticeBarIconStatus noticeBarIconStatus, string tooltip)
        {
            pictureBoxIcon.Visible = false;

            // The previous image is disposed before being dropped, because every setup assigns a
            // fresh one or none.
            if (pictureBoxIcon.Image != null)
            {
                pictureBoxIcon.Image.Dispose();
                pictureBoxIcon.Image = null;
            }

            // None, and any status not listed here, leaves the icon hidden and without a
            // tooltip.
            switch (noticeBarIconStatus)
            {
                case NoticeBarIconStatus.None:
                    return;
                case NoticeBarIconStatus.Information:
                    pictureBoxIcon.Image = Resources.noticebar_information_icon;
                    if (!string.IsNullOrWhiteSpace(tooltip))
                        toolTip.SetToolTip(pictureBoxIcon, tooltip);
                    pictureBoxIcon.Visible = true;
                    return;
                case NoticeBarIconStatus.Question:
                    pictureBoxIcon.Image = Resources.noticebar_question_icon;
                    if (!string.IsNullOrWhiteSpace(tooltip))
                        toolTip.SetToolTip(pictureBoxIcon, tooltip);
                    pictureBoxIcon.Visible = true;
                    return;
                case NoticeBarIconStatus.Warning:
                    pictureBoxIcon.Image = Resources.noticebar_warning_icon;
                    if (!string.IsNullOrWhiteSpace(tooltip))
                        toolTip.SetToolTip(pictureBoxIcon, tooltip);
                    pictureBoxIcon.Visible = true;
                    return;
                case NoticeBarIconStatus.Error:
                    pictureBoxIcon.Image = Resources.noticebar_error_icon;
                    if (!string.IsNullOrWhiteSpace(tooltip))
                        toolTip.SetToolTip(pictureBoxIcon, tooltip);
                    pictureBoxIcon.Visible = true;
                    return;
            }
        }

        /// <summary>
        /// Blank text, or a status not listed below, leaves the label hidden. The colour is Gray
        /// for None, Green for Information, Black for Question and Red for Warning and Error.
        /// </summary>
        private void InitializeLabelText(NoticeBarIconStatus noticeBarIconStatus, string text, string tooltip)
        {
            lblText.Visible = false;

            if (!string.IsNullOrWhiteSpace(text))
            {
                switch (noticeBarIconStatus)
                {
                    case NoticeBarIconStatus.None:
                        lblText.ForeColor = Color.Gray;
                        // There is no icon for None, so the text moves left into its place
                        // (x = 7 instead of 38).
                        lblText.Location = _lblTextLocationWithoutIcon;
                        LinkLabelEx.InitializeLinks(lblText, text);
                        if (!string.IsNullOrWhiteSpace(tooltip))
                            toolTip.SetToolTip(lblText, tooltip);
                        // A fixed large width lets long text run without wrapping. The button
                        // panel was added to Controls before lblText, so it sits above the label
                        // in z-order and covers the overflow on the right.
                        lblText.Width = 2000;
                        lblText.Visible = true;
                        return;

                    case NoticeBarIconStatus.Information:
                        lblText.ForeColor = Color.Green;
                        lblText.Location = _lblTextLocation;
                        LinkLabelEx.InitializeLinks(lblText, text);
                        if (!string.IsNullOrWhiteSpace(tooltip))
                            toolTip.SetToolTip(lblText, tooltip);
                        lblText.Width = 2000;
                        lblText.Visible = true;
                        return;

                    case NoticeBarIconStatus.Question:
                        lblText.ForeColor = Color.Black;
                        lblText.Location = _lblTextLocation;
                        LinkLabelEx.InitializeLinks(lblText, text);
                        if (!string.IsNullOrWhiteSpace(tooltip))
                            toolTip.SetToolTip(lblText, tooltip);
                        lblText.Width = 2000;
                        lblText.Visible = true;
                        return;

                    case NoticeBarIconStatus.Warning:
                    case NoticeBarIconStatus.Error:
                        lblText.ForeColor = Color.Red;
                        lblText.Location = _lblTextLocation;
                        LinkLabelEx.InitializeLinks(lblText, text);
                        if (!string.IsNullOrWhiteSpace(tooltip))
                            toolTip.SetToolTip(lblText, tooltip);
                        lblText.Width = 2000;
                        lblText.Visible = true;
                        return;
                }
            }
        }

        /// <summary>
        /// Chooses one of three panel layouts: close icon only, one button, or two buttons. Each
        /// layout right-aligns the panel within the bar's current Width.
        /// </summary>
        private void InitializeButtons(ButtonData buttonData1 = null, ButtonData buttonData2 = null)
        {
            button1.Location = _button1Location;
            button1.Size = _buttonSize;
            button1.Margin = ZeroPadding;
            button1.Text = null;
            // The ButtonData stays on the button so Button1_Click and Button2_Click can find its
            // handler.
            button1.Tag = buttonData1;
            button1.Visible = false;

            button2.Location = _button2Location;
            button2.Size = _buttonSize;
            button2.Margin = ZeroPadding;
            button2.Text = null;
            button2.Tag = buttonData2;
            button2.Visible = false;

            panelButtonsContainer.Visible = false;

            // No buttons: the panel shrinks to 30x30 with the close icon at x = 5, placed at 500 -
            // 30 - 2 = 468 on a 500 pixel bar.
            if ((buttonData1 == null || string.IsNullOrWhiteSpace(buttonData1.Text)) &&
                (buttonData2 == null || string.IsNullOrWhiteSpace(buttonData2.Text)))
            {
                panelButtonsContainer.Size = new Size(_panelButtonsContainerSizeHeight, _panelButtonsContainerSizeHeight);
                pictureBoxClose.Location = new Point(5, _pictureBoxCloseLocationY);
                panelButtonsContainer.Location = new Point(Width - panelButtonsContainer.Size.Width - 2, 0);
                panelButtonsContainer.Visible = true;
                return;
            }

            // One button: a 95 wide panel with the close icon at x = 69, just right of button1,
            // which ends at 4 + 60 = 64.
            if (!string.IsNullOrWhiteSpace(buttonData1.Text) &&
                (buttonData2 == null || string.IsNullOrWhiteSpace(buttonData2.Text)))
            {
                button1.Text = buttonData1.Text;

                button1.Visible = true;

                if (!string.IsNullOrWhiteSpace(buttonData1.Tooltip))
                    toolTip.SetToolTip(button1, buttonData1.Tooltip);

                panelButtonsContainer.Size = _panelButtonsContainerShortSize;
                pictureBoxClose.Location = new Point(69, _pictureBoxCloseLocationY);
                panelButtonsContainer.Location = new Point(Width - panelButtonsContainer.Size.Width - 2, 0);
                panelButtonsContainer.Visible = true;
                return;
            }

            // Two buttons: a 160 wide panel with the close icon at x = 133, right of button2,
            // which ends at 67 + 60 = 127; button2 is shown only together with button1.
            if (!string.IsNullOrWhiteSpace(buttonData1.Text) &&
                buttonData2 != null && !string.IsNullOrWhiteSpace(buttonData2.Text))
            {
                button1.Text = buttonData1.Text;

                button1.Visible = true;

                if (!string.IsNullOrWhiteSpace(buttonData1.Tooltip))
                    toolTip.SetToolTip(button1, buttonData1.Tooltip);

                button2.Text = buttonData2.Text;

                button2.Visible = true;

                if (!string.IsNullOrWhiteSpace(buttonData2.Tooltip))
                    toolTip.SetToolTip(button2, buttonData2.Tooltip);

                panelButtonsContainer.Size = _panelButtonsContainerSize;
                pictureBoxClose.Location = new Point(133, _pictureBoxCloseLocationY);
                panelButtonsContainer.Location = new Point(Width - panelButtonsContainer.Size.Width - 2, 0);
                panelButtonsContainer.Visible = true;
                return;
            }
        }

        private void ResetNoticeBar()
        {
            InitializeData();
        }

        private void InitializeTimer()
        {
            _timer = new Timer();
            _timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// Zero or negative seconds start no countdown, so the bar stays until a button or the
        /// close icon hides it; 60 seconds becomes an interval of 60000 ms.
        /// </summary>
        private void StartTimer(int seconds)
        {
            if (seconds > 0)
            {
                _timer.Interval = seconds * 1000;
                _timer.Start();
            }
        }

        /// <summary>
        /// Reset happens before the window is told to hide the bar, so the bar is already empty
        /// when hidden.
        /// </summary>
        private void HideNoticeBar()
        {
            TimerStop();

            ResetNoticeBar();

            // The window is notified only when the bar sits two levels below a ManagerWindow;
            // otherwise the bar is reset but not hidden by anything here.
            if (Parent != null && Parent.Parent != null)
            {
                if (Parent.Parent is ManagerWindow)
                {
                    var managerWindow = Parent.Parent as ManagerWindow;
                    managerWindow.HideNoticeBar();
                }
            }
        }

        private void TimerStop()
        {
            _timer.Interval = 100;//apply a small Interval after stop it as it could happen a trick that immediately starts the timer.  Another option would be creating the object instance every time.
            _timer.Stop();
        }

        /// <summary>
        /// A button without a handler does nothing, and the bar stays visible; with a handler, the
        /// bar hides only after the handler returns.
        /// </summary>
        private void ExecuteHandler(ButtonData buttonData)
        {
            //check that the handler it's not null is done now in the Initialize method for button data.  However it can be set to null running InitializeData().
            if (buttonData != null && buttonData.Handler != null)
            {
                buttonData.Handler();

                HideNoticeBar();
            }
        }
        #region Public Methods
        /// <summary>
        /// Shows a notice that hides itself after `seconds` (60 by default); every argument
        /// replaces the previous notice's content.
        /// </summary>
        public void ShowNoticeBar(NoticeBarIconStatus noticeBarIconStatus = NoticeBarIconStatus.None, string iconTooltip = null, string text = null, string textTooltip = null, ButtonData buttonData1 = null, ButtonData buttonData2 = null, int seconds = 60, Action closeIconClicked = null)
        {
            //hide and reset        
            if (_timer.Enabled)
                HideNoticeBar();

            //not show during walkthorugh
            if (!Application.OpenForms.Cast<Form>().Where(f => f is WalkthroughBackgroundWindow).Any())
            {
                InitializeData(noticeBarIconStatus, iconTooltip, text, textTooltip, buttonData1, buttonData2, closeIconClicked);

                //show
                if (Parent != null && Parent.Parent != null)
                {
                    if (Parent.Parent is ManagerWindow)
                    {
                        var managerWindow = Parent.Parent as ManagerWindow;
                        managerWindow.ShowNoticeBar();
                    }
                }

                // Started last, so the countdown begins only once content and visibility are set.
                StartTimer(seconds);
            }
        }
        #endregion

        #region Events
        private void Timer_Tick(object sender, EventArgs e)
        {
            HideNoticeBar();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // The sender's Tag holds the ButtonData set by InitializeButtons; a non-ButtonData Tag
            // becomes null and is ignored.
            ExecuteHandler(((Button)sender).Tag as ButtonData);
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            ExecuteHandler(((Button)sender).Tag as ButtonData);
        }

        private void PictureBoxClose_Click(object sender, EventArgs e)
        {
            // The callback must be read first because HideNoticeBar resets the bar, and
            // InitializeData sets CloseIconClicked back to null.
            var closeIconClicked = CloseIconClicked; //cache
            HideNoticeBar();
            if (closeIconClicked != null)
                closeIconClicked();
        }
        #endregion
    }
}
