using System;

namespace VelriNia.Manager.ThumbnailImageViewer
{
    /// <summary>Arguments of ThumbnailControllerEventHandler; no caller reads a member of them.</summary>
    public class ThumbnailControllerEventArgs : EventArgs
    {
    }

    /// <summary>Arguments of ThumbnailImageEventHandler; no caller reads a member of them.</summary>
    public class ThumbnailImageEventArgs : EventArgs
    {
    }
}
