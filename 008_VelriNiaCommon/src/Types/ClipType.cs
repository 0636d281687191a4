using System;

namespace VelriNia.Common.Types;

/// <summary>
/// Defines the types of clips that can be present within a clip folder.
/// </summary>
[Flags]
public enum ClipType : uint
{
    /// <summary>
    /// Represents an undefined clip type.
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Represents the latest clip type.
    /// </summary>
    Latest = 1,

    /// <summary>
    /// Represents a saved clip type.
    /// </summary>
    Saved = 2,

    /// <summary>
    /// Represents a favorite clip type.
    /// </summary>
    Favorite = 4,

    /// <summary>
    /// Represents a found clip type.
    /// </summary>
    Foud = 8,

    /// <summary>
    /// Represents a locked clip type.
    /// </summary>
    Locked = 16,
    
    /// <summary>
    /// Represents an unlocked clip type.
    /// </summary>
    Unlocked = 32,

    /// <summary>
    /// Represents a text clip, whose menu item allows mouse scrolling.
    /// </summary>
    Text = 64,

    /// <summary>
    /// Represents a trimmed text clip, whose menu item allows mouse scrolling.
    /// </summary>
    Trimmed = 128
}
