namespace VelriNia.ScreenCapture
{
    /// <summary>
    /// What the area chosen on the region overlay is for: a still image handed to the clipboard
    /// path, or the area of a GIF or MP4 recording.
    /// </summary>
    public enum RegionOutput
    {
        Clipboard = 0,
        Gif = 1,
        Mp4 = 2
    }
}
