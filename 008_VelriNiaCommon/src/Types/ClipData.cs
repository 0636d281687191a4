namespace VelriNia.Common.Types
{
    /// <summary>
    /// A clip's file name with its content (an Image, or the text), as handed to the taskbar
    /// thumbnail.
    /// </summary>
    public class ClipData
    {
        public ClipData(string fileName, object data)
        {
            FileName = fileName;
            Data = data;
        }

        public string FileName { get; }

        public object Data { get; }
    }
}
