/*
 * Holds a list entry's display name, optional value and an arbitrary tag, with ToString supplying
 * the text shown.
 */
namespace VelriNia.Manager.Components
{
    public class ListBoxItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public object Tag { get; set; }

        public ListBoxItem() { }

        public ListBoxItem(string name, string value, object tag = null)
        {
            Name = name;
            Value = value;
            Tag = tag;
        }

        public override string ToString()
        {
            // Example: name "Port" with value "80" shows "Port - 80"; a null or whitespace value
            // shows just "Port".
            if (!string.IsNullOrWhiteSpace(Value))
            {
                return $"{Name} - {Value}";
            }

            return Name;
        }
    }
}
