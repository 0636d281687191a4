namespace VelriNia.ScreenCapture.Recording
{
    public enum ScreenRecordOutput
    {
        Gif = 0,
        Mp4 = 1
    }

    /// <summary>
    /// How a recording was started; a manual recording ends at its limit or when the user stops
    /// it.
    /// </summary>
    public enum ScreenRecordStartMethod
    {
        Manually = 0
    }
}
