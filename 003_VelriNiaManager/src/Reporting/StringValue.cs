using System;

namespace VelriNia.Manager.Reporting
{
    /// <summary>
    /// Display text for an enum member, read by GetStringValue and EnumHelper.ToString.
    /// </summary>
    public class StringValue : Attribute
    {
        public string Text { get; private set; }

        /// <summary>
        /// Constructor used to init a StringValue Attribute
        /// </summary>
        public StringValue(string text)
        {
            Text = text;
        }
    }
}
