/*
 * Builds the wide, single-row recording toolbox. The base constructor fixes the horizontal
 * orientation. The designer then lays out the close, progress, stop and pause/play boxes from left
 * to right. InitializeMembers tags each button with its ActionCommand and routes clicks and
 * progress painting to the shared base handlers.
 */
using VelriNia.Common.Types;
using VelriNia.Localization;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.ScreenRecordingToolbox
{
    public partial class ScreenRecordingHorizontalToolbox : ScreenRecordingToolboxUserControl
    {
        public ScreenRecordingHorizontalToolbox() : base(Orientation.Horizontal)
        {
            InitializeComponent();

            InitializeMembers();
        }

        /// <summary>
        /// Each clickable box needs its Tag set to an ActionCommand because the base click handler
        /// unboxes the Tag to decide what to raise.
        /// </summary>
        private void InitializeMembers()
        {
            pictureBoxClose.Tag = ActionCommand.Cancel;
            pictureBoxClose.Image = Properties.Resources.close_button;
            pictureBoxClose.Click += PictureBoxButton_Click;

            pictureBoxProgress.BackColor = _pictureBoxProgressBackColor;
            pictureBoxProgress.Paint += PictureBoxProgress_Paint;

            pictureBoxStop.Tag = ActionCommand.Stop;
            pictureBoxStop.Image = Properties.Resources.stop_button;
            pictureBoxStop.Click += PictureBoxButton_Click;

            pictureBoxPausePlay.Tag = ActionCommand.Pause;
            pictureBoxPausePlay.Image = Properties.Resources.pause_button;
            pictureBoxPausePlay.Click += PictureBoxButton_Click;
        }

        public override bool SetProgressValue(int value)
        {
            var valueSet = base.SetProgressValue(value);
            if (valueSet) pictureBoxProgress.Refresh();

            return valueSet;
        }
    }
}
