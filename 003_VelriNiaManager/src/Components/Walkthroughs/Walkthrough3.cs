/*
 * Walkthrough page with a single localized tooltip panel under a large picture, colored from the
 * base class's shared tooltip color. Construction runs the designer setup, then sets color and
 * text.
 */
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class Walkthrough3 : Walkthrough
    {
        public Walkthrough3()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because panelTooltip1 and lblTextTooltip1 are only
            // created there.
            this.InitializeControls();
        }

        public string Title
        {
            get
            {
                return Localization.Strings.Walkthrough3Title;
            }
        }
        /// <summary>
        /// The setters replace only the field, not the control already placed on the page.
        /// </summary>
        public PictureBox PictureBoxTooltip1 { get => pictureBoxTooltip1; set => pictureBoxTooltip1 = value; }
        public Panel PanelTooltip1 { get => panelTooltip1; set => panelTooltip1 = value; }

        protected override void SetTooltipBackground()
        {
            base.SetTooltipBackground();
            this.panelTooltip1.BackColor = this.TooltipBackground;
        }

        private void InitializeControls()
        {
            SetTooltipBackground();

            lblTextTooltip1.Text = Localization.Strings.Walkthrough3Tooltip1;
        }
    }
}
