/*
 * Builds a walkthrough page with one large picture and one tooltip panel that holds an arrow and a
 * label. Construction then colours the panel and sets the label's localized text.
 */
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class Walkthrough4 : Walkthrough
    {
        public Walkthrough4()
        {
            InitializeComponent();
            InitializeControls();
        }

        public string Title => Localization.Strings.Walkthrough4Title;

        public PictureBox PictureBoxTooltip1 { get => pictureBoxTooltip1; set => pictureBoxTooltip1 = value; }
        public Panel PanelTooltip1 { get => panelTooltip1; set => panelTooltip1 = value; }

        protected override void SetTooltipBackground()
        {
            base.SetTooltipBackground();

            panelTooltip1.BackColor = TooltipBackground;
        }

        #region Private

        private void InitializeControls()
        {
            SetTooltipBackground();

            // Replaces the designer placeholder. The label wraps at 300 pixels through its
            // MaximumSize, and the AutoSize panel grows to fit it.
            lblTextTooltip1.Text = Localization.Strings.Walkthrough4Tooltip1;
        }

        #endregion
    }
}
