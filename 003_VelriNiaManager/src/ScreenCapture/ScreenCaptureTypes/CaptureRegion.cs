using System.Drawing;
using System.Windows.Forms;
using VelriNia.ScreenCapture.Forms;

namespace VelriNia.ScreenCapture.ScreenCaptureTypes
{
    /// <summary>
    /// A capture whose area the user draws on the region overlay.
    /// </summary>
    public class CaptureRegion : CaptureBase
    {
        protected override bool SelectArea(Bitmap frozenImage, Rectangle virtualScreen, ScreenshotOptions.ScreenshotOptions options, bool showOptions,
            int contourDetectionVersion, string contourDebugImagesFolderPath, bool applyMargins, out Rectangle area, out Keys key)
        {
            using (var form = new RegionCaptureForm(frozenImage, virtualScreen, options, showOptions, contourDetectionVersion, contourDebugImagesFolderPath, applyMargins))
            {
                bool completed = form.ShowDialog() == DialogResult.OK;
                area = completed ? form.SelectedRectangle : Rectangle.Empty;
                key = completed ? form.SelectedKey : Keys.None;
                return completed && !area.IsEmpty;
            }
        }
    }
}
