using System.Collections.Generic;

namespace VelriNia.ScreenCapture
{
    /// <summary>
    /// What a screenshot's title is made of: the title of the window in front, the title format
    /// of the settings (fields such as &lt;WindowName&gt; and &lt;ImageResolution&gt;), the known
    /// fields and the word used when there is no window title. The capture builds the final title
    /// from it once the size of the selected area is known.
    /// </summary>
    public class TitleData
    {
        public TitleData(string title, string titleFormat, List<string> titleFormats, string imageName)
        {
            Title = title;
            TitleFormat = titleFormat;
            TitleFormats = titleFormats ?? new List<string>();
            ImageName = imageName;
        }

        public string Title { get; }

        public string TitleFormat { get; }

        public List<string> TitleFormats { get; }

        public string ImageName { get; }
    }
}
