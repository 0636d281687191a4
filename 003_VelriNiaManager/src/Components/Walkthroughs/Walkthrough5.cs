/*
 * Walkthrough page whose tooltip has a large heading label and a smaller label below it, both
 * localized. After the designer setup, the constructor applies the base tooltip color, sets both
 * texts, and moves the second label under the first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class Walkthrough5 : Walkthrough
    {
        public Walkthrough5()
        {
            InitializeComponent();
            this.InitializeControls();
        }

        public string Title
        {
            get
            {
                return Localization.Strings.Walkthrough5Title;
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

            lblTextTooltip1a.Text = Localization.Strings.Walkthrough5Tooltip1a;
            lblTextTooltip1b.Text = Localization.Strings.Walkthrough5Tooltip1b;
            // Uses label a's height after its localized text is set. With the designer values Y=3
            // and height 24, label b lands at 3+24+30=57, whatever X it already has.
            lblTextTooltip1b.Location = new Point(lblTextTooltip1b.Location.X, lblTextTooltip1a.Location.Y + lblTextTooltip1a.Height + 30);
        }
    }
}
