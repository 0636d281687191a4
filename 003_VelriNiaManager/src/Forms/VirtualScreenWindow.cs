/*
 * Draws a scaled-down map of every monitor in the virtual desktop inside a topmost window. The
 * constructor lays out the form, then DisplayScreens reads the virtual-screen rectangle and a list
 * of per-monitor text records from WinApiManager, parses each record into a tuple, and hands each
 * tuple to DisplayScreen, which returns a blue panel placed and sized through the shared divider
 * field. DisplayScreens must set divider before it calls DisplayScreen, because every scaled
 * coordinate is divided by it. All screen panels sit inside one black panel sized to the whole
 * virtual screen.
 */
using VelriNia.Manager.Managers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms {
    public partial class VirtualScreenWindow : Form {
        public VirtualScreenWindow() {
            InitializeComponent();
            // DisplayScreens reads this.Handle, so the window handle is created here in the
            // constructor, before the form is shown.
            DisplayScreens();
        }
        /// <summary>
        /// Scale-down factor for every drawn coordinate and size; the initial 4 is replaced by
        /// DisplayScreens before any screen panel is built.
        /// </summary>
        private int divider = 4;
        private void DisplayScreens() {
            var systemInfoScreen = SystemInformation.VirtualScreen;

            int systemInfoScreenX = systemInfoScreen.X;
            int systemInfoScreenY = systemInfoScreen.Y;
            int systemInfoScreenWidth = systemInfoScreen.Width;
            int systemInfoScreenHeight = systemInfoScreen.Height;

            var allScreens = WinApiManager.GetAllScreensInformation();

            // The working area of the monitor holding this window is the reference used to choose
            // the scale.
            var thisScreen = Screen.FromHandle(this.Handle);

            // display something like this:
            // - get information about all screens
            // - find virtual screen range
            // - make labels for all screens

            int multipiler1 = systemInfoScreenWidth > thisScreen.WorkingArea.Width ? systemInfoScreenWidth / thisScreen.WorkingArea.Width : thisScreen.WorkingArea.Width / systemInfoScreenWidth;
            // Each multiplier is the truncated integer ratio of the larger to the smaller of the
            // two widths (or heights), plus one. Example: virtual width 3840 and working width
            // 1920 give 2, then 3; virtual height 1080 and working height 1040 give 1, then 2;
            // divider takes the larger, 3.
            multipiler1++;

            int multipiler2 = systemInfoScreenHeight > thisScreen.WorkingArea.Height ? systemInfoScreenHeight / thisScreen.WorkingArea.Height : thisScreen.WorkingArea.Height / systemInfoScreenHeight;
            multipiler2++;

            divider = multipiler1 > multipiler2 ? multipiler1 : multipiler2;

            // compile into something like this:
            // DeviceName - String, IsPrimary - Boolean, AvailableScreenBounds - Point, ScreenBounds - Size, DpiScale - String
            var panelAllScreens = new Panel();
            panelAllScreens.SuspendLayout();
            panelAllScreens.BackColor = Color.Black;
            panelAllScreens.Location = new Point(0, 0);
            // With that example the map is 3840/3 by 1080/3, i.e. 1280x360 pixels.
            panelAllScreens.Size = new Size(systemInfoScreenWidth / divider, systemInfoScreenHeight / divider);
            // The red dashed outline marks the edge of the whole virtual screen.
            panelAllScreens.Paint += (sender, e) =>
                ControlPaint.DrawBorder(e.Graphics, ((Panel)sender).ClientRectangle, Color.Red, ButtonBorderStyle.Dashed);

            // Tuple items are device name, primary flag, top-left position, size and scale text,
            // in that order.
            List<Tuple<string, bool, Point, Size, string>> processedScreens = new List<Tuple<string, bool, Point, Size, string>>(allScreens.Count);
            foreach (var screen in allScreens) {
                if (string.IsNullOrWhiteSpace(screen)) continue;

                // Each record is a ';'-separated list of "label: value" entries, found by
                // searching for a label substring rather than by position.
                var processed = screen.Split(new char[] { ';' });
                if (processed?.Length == 0) continue;

                string deviceName = null;
                string tempDeviceName = processed.FirstOrDefault(i => i.Contains("Device name"));
                if (!string.IsNullOrWhiteSpace(tempDeviceName)) {
                    // Takes the text after the first ':'; an entry with no ':' would index past
                    // the end of the array.
                    deviceName = tempDeviceName.Trim().Split(new char[] { ':' })[1].Trim();
                }

                bool isPrimary = false;
                string tempIsPrimary = processed.FirstOrDefault(i => i.Contains("Primary"));
                if (!string.IsNullOrWhiteSpace(tempIsPrimary)) {
                    string[] splittedPrimary = tempIsPrimary.Trim().Split(new char[] { ':' });
                    // A missing or unparsable primary value leaves the flag false.
                    if (splittedPrimary.Length > 1 && bool.TryParse(splittedPrimary[1].Trim(), out bool primaryParsed)) {
                        isPrimary = primaryParsed;
                    }
                }

                Point avalableScreenBounds = new Point(-10000, -10000);
                Size screenBounds = new Size(-1, -1);
                string windowScaleDpi = null;
                // First throws if no entry contains "Screen bounds"; the parsing block below runs
                // only when a device-name entry was found.
                var tempAvalableScreenBounds = processed.First(i => i.Contains("Screen bounds"));
                if (!string.IsNullOrWhiteSpace(tempDeviceName)) {
                    string[] splittedAvalableScreenBounds = tempAvalableScreenBounds.Trim().Split(new char[] { ':' });
                    if (splittedAvalableScreenBounds.Length > 1) {
                        string splitedAvalableScreenBoundData = splittedAvalableScreenBounds[1];
                        if (!string.IsNullOrWhiteSpace(splitedAvalableScreenBoundData)) {
                            var tempAvalableScreenBoundData = splitedAvalableScreenBoundData.Trim().Split(new char[] { ',' });
                            // The bounds value needs at least four ','-separated "key=value"
                            // parts: the first two become X and Y, the next two width and height;
                            // int.Parse throws on non-numeric text.
                            if (tempAvalableScreenBoundData.Length > 3) {
                                string tempAvailableScreenBoundX = tempAvalableScreenBoundData[0].Trim().Split(new char[] { '=' })[1].Trim();
                                string tempAvailableScreenBoundY = tempAvalableScreenBoundData[1].Trim().Split(new char[] { '=' })[1].Trim();
                                avalableScreenBounds = new Point(int.Parse(tempAvailableScreenBoundX), int.Parse(tempAvailableScreenBoundY));

                                string tempScreenBoundWidth = tempAvalableScreenBoundData[2].Trim().Split(new char[] { '=' })[1].Trim();
                                string tempScreenBoundHeight = tempAvalableScreenBoundData[3].Trim().Split(new char[] { '=' })[1].Trim();
                                screenBounds = new Size(int.Parse(tempScreenBoundWidth), int.Parse(tempScreenBoundHeight));

                                // The scale entry is read only after the bounds parsed; First
                                // throws if no entry contains "Scale".
                                windowScaleDpi = processed.First(i => i.Contains("Scale")).Trim().Split(new char[] { ':' })[1].Trim();
                            }
                        }
                    }
                }

                // The sentinel values survive only when the bounds were not parsed, so one record
                // without usable bounds stops the whole window with an exception naming that
                // record.
                if (avalableScreenBounds.X == -10000 || screenBounds.Width == -1) {
                    throw new Exception("The current screen cannot be initialized: " + screen);
                }

                processedScreens.Add(new Tuple<string, bool, Point, Size, string>(deviceName, isPrimary, avalableScreenBounds, screenBounds, windowScaleDpi));
            }

            // The virtual-screen origin is negative when a monitor sits left of or above the
            // primary; negating it shifts every position so the map starts at 0,0. Example: origin
            // X -1920 gives offset 1920, so a monitor at X=-1920 is drawn from 0 and one at X=0
            // from 1920.
            int offsetX = systemInfoScreenX * -1;
            int offsetY = systemInfoScreenY * -1;
            foreach (var screen in processedScreens) {
                var panel = DisplayScreen(screen, offsetX, offsetY);

                panelAllScreens.Controls.Add(panel);
            }

            panelAllScreens.ResumeLayout(false);
            this.Controls.Add(panelAllScreens);
        }
        /// <summary>
        /// Builds the label text and a blue panel for one parsed screen, using the shared divider
        /// for both position and size.
        /// </summary>
        private Panel DisplayScreen(Tuple<string, bool, Point, Size, string> screenData, int offsetX, int offsetY) {
            var labelScreenInfo = new Label();
            if (!string.IsNullOrWhiteSpace(screenData.Item1)) {
                labelScreenInfo.Text += screenData.Item1;
            }

            if (screenData.Item2) {
                labelScreenInfo.Text += $", Primary";
            }

            Point avaliableScreenPoint;

            // The text is the name, an optional ", Primary", then position and size; with no
            // device name it starts with ", ".
            labelScreenInfo.Text =
                labelScreenInfo.Text +
                $", X={screenData.Item3.X} Y={screenData.Item3.Y}, " +
                $"{screenData.Item4.Width}x{screenData.Item4.Height}";

            if (!string.IsNullOrWhiteSpace(screenData.Item5)) {
                labelScreenInfo.Text = labelScreenInfo.Text + ", " + screenData.Item5;
            }

            labelScreenInfo.Location = new Point(2, 2);
            labelScreenInfo.AutoSize = true;
            labelScreenInfo.ForeColor = Color.White;
            labelScreenInfo.Font = new Font(labelScreenInfo.Font.FontFamily, labelScreenInfo.Font.Size, FontStyle.Bold);

            // Continuing the example, an offset X of 1920 divided by divider 3 puts the panel at x
            // 640; integer division truncates.
            avaliableScreenPoint = new Point(screenData.Item3.X + offsetX, screenData.Item3.Y + offsetY);

            var screenDisplayPanel = new Panel();
            screenDisplayPanel.SuspendLayout();
            screenDisplayPanel.BackColor = Color.Blue;
            screenDisplayPanel.Location = new Point(avaliableScreenPoint.X / divider, avaliableScreenPoint.Y / divider);
            screenDisplayPanel.Size = new Size(screenData.Item4.Width / divider, screenData.Item4.Height / divider);
            // The solid black outline separates adjacent monitor panels.
            screenDisplayPanel.Paint += (sender, e) =>
                ControlPaint.DrawBorder(e.Graphics, ((Panel)sender).ClientRectangle, Color.Black, ButtonBorderStyle.Solid);

            screenDisplayPanel.Controls.Add(labelScreenInfo);
            screenDisplayPanel.ResumeLayout(false);

            return screenDisplayPanel;
        }
    }
}
