/*
 * Adds no controls of its own, since the designer part only makes an empty component container.
 * The constructor hands its localized demo description to the base class.
 */
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class WalkthroughStep1 : WalkthroughStepBase
    {
        public WalkthroughStep1()
        {
            InitializeComponent();

            InitializeControls();
        }

        #region Private

        private void InitializeControls()
        {
            InitializeDemoDescription(Localization.Strings.WalkthroughStep1DemoDescription);
        }

        #endregion
    }
}
