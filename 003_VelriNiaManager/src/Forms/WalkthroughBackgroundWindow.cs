using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The dimmed layer laid over the main window while the walkthrough runs. It opens the
    /// walkthrough steps above itself and cuts out of itself the area each step shows (the region
    /// the steps window sends with ActionCommand.InitializeRegion), so that area of the main window
    /// shows undimmed. Closing the steps (Skip) closes it too. It compiles with
    /// WalkthroughStepsWindow.
    /// </summary>
    public class WalkthroughBackgroundWindow : Form
    {
        private readonly ManagerWindowLayoutModel _managerWindowLayoutModel;
        private WalkthroughStepsWindow _walkthroughStepsWindow;

        public WalkthroughBackgroundWindow(ManagerWindowLayoutModel managerWindowLayoutModel)
        {
            _managerWindowLayoutModel = managerWindowLayoutModel;

            BackColor = Color.Black;
            FormBorderStyle = FormBorderStyle.None;
            Opacity = 0.5;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Bounds = managerWindowLayoutModel.WindowBounds;
            Name = "WalkthroughBackgroundWindow";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Placed again: a form shown as a dialog may have been moved by its owner.
            Bounds = _managerWindowLayoutModel.WindowBounds;

            _walkthroughStepsWindow = new WalkthroughStepsWindow(_managerWindowLayoutModel)
            {
                StartPosition = FormStartPosition.Manual
            };
            _walkthroughStepsWindow.Monitor += WalkthroughStepsWindow_Monitor;
            _walkthroughStepsWindow.FormClosed += (s, args) => Close();
            _walkthroughStepsWindow.Show(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_walkthroughStepsWindow != null && !_walkthroughStepsWindow.IsDisposed)
            {
                _walkthroughStepsWindow.Monitor -= WalkthroughStepsWindow_Monitor;
                _walkthroughStepsWindow.Close();
            }

            base.OnFormClosed(e);
        }

        /// <summary>
        /// The region covers the window without the step's demo area; null means nothing is cut
        /// out and the whole window is dimmed.
        /// </summary>
        private void WalkthroughStepsWindow_Monitor(object sender, ActionCommandEventArgs e)
        {
            if (e.ActionCommand == ActionCommand.InitializeRegion)
            {
                var oldRegion = Region;
                Region = e.Parameter is RegionData regionData ? new Region(regionData) : null;
                oldRegion?.Dispose();
            }
        }
    }
}
