/*
 * Walkthrough page with one localized tooltip beside a picture, painted in the base class's
 * tooltip color. The constructor builds the designer controls first, then applies the color and
 * the text. The picture box and tooltip panel are exposed to callers.
 */
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class Walkthrough1 : Walkthrough
    {
        public Walkthrough1()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses controls that call creates.
            this.InitializeControls();
        }

        public string Title
        {
            get
            {
                return Localization.Strings.Walkthrough1Title;
            }
        }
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

            lblTextTooltip1.Text = Localization.Strings.Walkthrough1Tooltip1;

        }
    }
}
