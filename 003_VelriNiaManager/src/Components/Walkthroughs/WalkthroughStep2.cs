/*
 * After the designer creates an empty component container, the constructor passes its localized
 * demo description to InitializeDemoDescription in the base class.
 */
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public partial class WalkthroughStep2 : WalkthroughStepBase
    {
        public WalkthroughStep2()
        {
            InitializeComponent();

            InitializeControls();
        }

        #region Private

        private void InitializeControls()
        {
            InitializeDemoDescription(Localization.Strings.WalkthroughStep2DemoDescription);
        }

        #endregion
    }
}
