/*
 * Builds a walkthrough page with two tooltip panels, each holding an arrow image and a label,
 * placed beside two picture boxes. Construction then colours both panels and loads localized text
 * into their labels.
 */
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class Walkthrough2 : Walkthrough
    {
        public Walkthrough2()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the panels and labels this touches are
            // still null before that call.
            InitializeControls();
        }

        public string Title => Localization.Strings.Walkthrough2Title;

        /// <summary>
        /// Setters only swap the field, so the control that InitializeComponent already added to
        /// Controls stays shown.
        /// </summary>
        public PictureBox PictureBoxTooltip1 { get => pictureBoxTooltip1; set => pictureBoxTooltip1 = value; }
        public Panel PanelTooltip1 { get => panelTooltip1; set => panelTooltip1 = value; }
        public PictureBox PictureBoxTooltip2 { get => pictureBoxTooltip2; set => pictureBoxTooltip2 = value; }
        public Panel PanelTooltip2 { get => panelTooltip2; set => panelTooltip2 = value; }

        protected override void SetTooltipBackground()
        {
            base.SetTooltipBackground();

            panelTooltip1.BackColor = TooltipBackground;
            panelTooltip2.BackColor = TooltipBackground;
        }

        #region Private

        private void InitializeControls()
        {
            SetTooltipBackground();

            lblTextTooltip1.Text = Localization.Strings.Walkthrough2Tooltip1;
            lblTextTooltip2.Text = Localization.Strings.Walkthrough2Tooltip2;
        }

        #endregion
    }
}
