using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.ScreenCapture.Shapes;

namespace VelriNia.ScreenCapture.ScreenshotOptions
{
    /// <summary>
    /// The choices offered on the region overlay and, after a capture, what the user chose: the
    /// action key (Keys.None when the screenshot just goes to the clipboard), the area and what
    /// the area is for.
    /// </summary>
    public class ScreenshotOptions
    {
        public ScreenshotOptions(List<ScreenshotOption> options)
        {
            Options = options ?? new List<ScreenshotOption>();
        }

        public List<ScreenshotOption> Options { get; }

        public string Title { get; set; }

        public TitleData TitleData { get; set; }

        public RegionOutput SelectedAreaOutput { get; set; } = RegionOutput.Clipboard;

        public RegionShape SelectedArea { get; set; }

        /// <summary>
        /// The key of the action chosen; Keys.None when none was.
        /// </summary>
        public Keys Key { get; set; } = Keys.None;

        /// <summary>
        /// The action chosen, null when none was.
        /// </summary>
        public ScreenshotOption SelectedOption => Key == Keys.None ? null : Options.FirstOrDefault(option => option.Key == Key && option.IsSelected == null);

        /// <summary>
        /// True when no action was chosen: the screenshot goes to the clipboard as it is.
        /// </summary>
        public bool IsEmpty => SelectedOption == null;

        /// <summary>
        /// True when the switch with the key exists and is on.
        /// </summary>
        internal bool IsOn(Keys key) => Options.Any(option => option.Key == key && option.IsSelected == true);

        /// <summary>
        /// The result of one capture: the same options (switches are shared, so they stay as the
        /// user left them), with this capture's choice, area and title.
        /// </summary>
        internal ScreenshotOptions CreateResult(Keys key, RegionShape selectedArea, RegionOutput selectedAreaOutput, string title) =>
            new ScreenshotOptions(Options)
            {
                TitleData = TitleData,
                Title = title,
                Key = key,
                SelectedArea = selectedArea,
                SelectedAreaOutput = selectedAreaOutput
            };
    }
}
