using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace VelriNia.ScreenCapture.Managers
{
    public static class ScreenCaptureManager
    {
        private const string WindowNameField = "WindowName";
        private const string ImageResolutionField = "ImageResolution";
        private const string DateField = "Date";

        /// <summary>
        /// A field of a title format: &lt;Name&gt; or &lt;Name(argument)&gt;.
        /// </summary>
        private static readonly Regex FieldRegex = new Regex(@"^<(?<name>\w+)(\((?<argument>[^)]*)\))?>$");

        /// <summary>
        /// The title of a screenshot: the title format with each known field replaced by its
        /// value (&lt;WindowName&gt; by the window title, or by imageName when there is none;
        /// &lt;ImageResolution&gt; by "width x height"; &lt;Date(format)&gt; by the present time in
        /// that format). Text between the fields stays as it is. A blank format or result gives the
        /// window title, else imageName.
        /// </summary>
        public static string GetClipImageTitle(string title, int width, int height, string titleFormat, List<string> titleFormats, string imageName)
        {
            string windowName = string.IsNullOrWhiteSpace(title) ? imageName : title.Trim();
            if (string.IsNullOrWhiteSpace(titleFormat))
            {
                return windowName;
            }

            string result = titleFormat;
            foreach (string field in titleFormats ?? new List<string>())
            {
                if (string.IsNullOrEmpty(field) || !result.Contains(field))
                {
                    continue;
                }

                Match match = FieldRegex.Match(field);
                if (!match.Success)
                {
                    continue;
                }

                string value;
                switch (match.Groups["name"].Value)
                {
                    case WindowNameField:
                        value = windowName;
                        break;
                    case ImageResolutionField:
                        value = $"{width}x{height}";
                        break;
                    case DateField:
                        string format = match.Groups["argument"].Value;
                        value = DateTime.Now.ToString(string.IsNullOrEmpty(format) ? "yyyy-MM-dd HH.mm.ss" : format);
                        break;
                    default:
                        continue;
                }

                result = result.Replace(field, value);
            }

            result = result.Trim();
            return string.IsNullOrWhiteSpace(result) ? windowName : result;
        }
    }
}
