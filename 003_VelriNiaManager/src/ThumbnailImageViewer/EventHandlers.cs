namespace VelriNia.Manager.ThumbnailImageViewer
{
    /// <summary>
    /// Both handlers follow the standard sender-and-arguments event pattern.
    /// </summary>
    public delegate void ThumbnailControllerEventHandler(object sender, ThumbnailControllerEventArgs e);
    public delegate void ThumbnailImageEventHandler(object sender, ThumbnailImageEventArgs e);
}
