/*
 * Builds a walkthrough page with a large picture and a tooltip panel holding an arrow, a heading
 * label and a smaller detail label. Construction colours the panel, loads both texts and stacks
 * the detail label under the heading.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class Walkthrough7 : Walkthrough
    {
        public Walkthrough7()
        {
            InitializeComponent();
            InitializeControls();
        }

        public string Title => Localization.Strings.Walkthrough7Title;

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

            lblTextTooltip1a.Text = Localization.Strings.Walkthrough7Tooltip1a;
            lblTextTooltip1b.Text = Localization.Strings.Walkthrough7Tooltip1b;

            // Runs after the text is set, so the heading's new height counts: Y 3 plus height 24
            // plus 30 gives 57.
            lblTextTooltip1b.Location = new Point(lblTextTooltip1b.Location.X, lblTextTooltip1a.Location.Y + lblTextTooltip1a.Height + 30);
        }

        #endregion
    }
}
