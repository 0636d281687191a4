/*
 * Read-only contract for a step's demo description box: background color, border color, border
 * width and border style.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
  internal interface IWalkthroughStep
  {
    Color DemoDescriptionBackColor { get; }
    Color DemoDescriptionBorderColor { get; }
    int DemoDescriptionBorderWidth { get; }
    ButtonBorderStyle DemoDescriptionButtonBorderStyle { get; }
  }
}
