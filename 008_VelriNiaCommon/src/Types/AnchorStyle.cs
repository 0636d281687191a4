namespace VelriNia.Common.Types;

/// <summary>
/// Defines the anchor styles for positioning elements within a parent container.
/// </summary>
public enum AnchorStyle
{
    /// <summary>
    /// No specific anchor style applied.
    /// </summary>
    None,

    /// <summary>
    /// Top-horizontal left anchor style.
    /// </summary>
    TopHorizontalLeft,

    /// <summary>
    /// Top-horizontal right anchor style.
    /// </summary>
    TopHorizontalRight,

    /// <summary>
    /// Bottom-horizontal left anchor style.
    /// </summary>
    BottomHorizontalLeft,

    /// <summary>
    /// Bottom-horizontal right anchor style.
    /// </summary>
    BottomHorizontalRight,

    /// <summary>
    /// Top-vertical left anchor style.
    /// </summary>
    TopVerticalLeft,

    /// <summary>
    /// Top-vertical right anchor style.
    /// </summary>
    TopVerticalRight,

    /// <summary>
    /// Bottom-vertical left anchor style.
    /// </summary>
    BottomVerticalLeft,

    /// <summary>
    /// Bottom-vertical right anchor style.
    /// </summary>
    BottomVerticalRight
}
