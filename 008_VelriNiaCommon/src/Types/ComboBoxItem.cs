namespace VelriNia.Common.Types
{
    /// <summary>
    /// One entry of a combo box: the list shows Name and the code reads Value back.
    /// </summary>
    public class ComboBoxItem
    {
        public ComboBoxItem(string name, object value = null)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }

        public override string ToString() => Name;
    }
}
