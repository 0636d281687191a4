/*
 * Shows the running seconds of a screen recording and a Stop button in a small borderless window
 * placed next to the recorded area. The constructor sizes and places the window, then subscribes
 * to ScreenRecordManager.Monitor. Each event is passed to the UI thread, where it either updates
 * the label or closes the form. OnFormClosed removes the subscription again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.ScreenCapture.Models;
using VelriNia.ScreenCapture.Recording;

namespace VelriNia.ScreenCapture.Forms
{
    /// <summary>
    /// The small window beside the recorded area while a recording runs: the seconds so far and a
    /// Stop button. It is placed outside the area (below, else above, else at the bottom inside),
    /// so it is not recorded, and closes itself when the recording has ended.
    /// </summary>
    public class ScreenRecordToolbarForm : Form
    {
        private const int ToolbarHeight = 32;
        private const int Gap = 4;

        private readonly Label _label;

        public ScreenRecordToolbarForm(Rectangle recordedArea, ScreenRecordStartMethod startMethod, byte opacity)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(30, 30, 30);
            // Opacity runs from 0 to 1, so the byte alpha is scaled by 255; a value of 255 gives a
            // fully opaque window.
            Opacity = opacity / 255d;
            Text = Strings.ScreenRecording;

            var stopButton = new Button
            {
                Text = Strings.Stop,
                Dock = DockStyle.Right,
                Width = 70,
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.White,
                Enabled = startMethod == ScreenRecordStartMethod.Manually
            };
            stopButton.Click += (sender, e) => ScreenRecordManager.Stop();
            // The label shows zero seconds until the first Run event replaces it.
            _label = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Text = string.Format(Strings.ScreenRecordingIsRunning, 0) };
            Controls.Add(_label);
            Controls.Add(stopButton);

            Rectangle screen = SystemInformation.VirtualScreen;
            // The width is clamped to 220..360: an area 1000 wide gives 360, and one 100 wide
            // gives 220.
            int width = Math.Max(220, Math.Min(recordedArea.Width, 360));
            // The toolbar is shifted left so it stays on screen: with Left 1800, Right 1920 and
            // width 360, x becomes min(1800, 1560) = 1560.
            int x = Math.Max(screen.Left, Math.Min(recordedArea.Left, screen.Right - width));
            int y = recordedArea.Bottom + Gap + ToolbarHeight <= screen.Bottom
                ? recordedArea.Bottom + Gap
                : recordedArea.Top - Gap - ToolbarHeight >= screen.Top
                    ? recordedArea.Top - Gap - ToolbarHeight
                    : recordedArea.Bottom - ToolbarHeight;
            Bounds = new Rectangle(x, y, width, ToolbarHeight);

            // The static event holds this form through the handler, so OnFormClosed must
            // unsubscribe.
            ScreenRecordManager.Monitor += ScreenRecordManager_Monitor;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ScreenRecordManager.Monitor -= ScreenRecordManager_Monitor;
            base.OnFormClosed(e);
        }

        private void ScreenRecordManager_Monitor(object sender, ScreenRecordEventArgs e)
        {
            // BeginInvoke needs a window handle, so events arriving before it exists or after
            // disposal are dropped.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            // Monitor is raised on the recording thread, so the control changes are queued to the
            // UI thread without blocking the recording.
            BeginInvoke((MethodInvoker)(() =>
            {
                switch (e.ActionCommand)
                {
                    case ActionCommand.Done:
                    case ActionCommand.Error:
                    case ActionCommand.Cancel:
                        Close();
                        break;
                    default:
                        // Start, Run and Finish messages are shown here.
                        _label.Text = e.Message;
                        break;
                }
            }));
        }
    }
}
