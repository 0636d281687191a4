/*
 * Shared uppercase format names, MP4 and GIF, as string constants.
 */
namespace VelriNia.Common.Types;

public static class CommonValues
{
    public const string Mp4 = "MP4";
    public const string Gif = "GIF";
}
