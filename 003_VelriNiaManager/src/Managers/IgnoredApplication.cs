/*
 * A title and executable path pair that serialises to and from "Title|Path" text;
 * CreateIgnoredApplication parses that form back and returns null for blank or malformed input.
 */
using System;
using System.Xml.Serialization;

namespace VelriNia.Manager.Managers
{
    [Serializable]
    public class IgnoredApplication
    {
        public string Path { get; set; }

        public string Title { get; set; }

        public static IgnoredApplication CreateIgnoredApplication(string ignoredApplication)
        {
            if (string.IsNullOrWhiteSpace(ignoredApplication))
            {
                return null;
            }

            // A title or path that contains '|' splits into more than two parts and yields null,
            // so such a ToString result cannot be parsed back.
            var values = ignoredApplication.Split('|');
            if (values.Length != 2)
            {
                return null;
            }

            var result = new IgnoredApplication { Title = values[0], Path = values[1] };

            return result;
        }

        public override string ToString()
        {
            return string.Format("{0}{1}{2}", this.Title, '|', this.Path);
        }
    }
}
