/*
 * Eight edge positions numbered 0 to 7 around a rectangle.
 */
namespace VelriNia.Common.Types;

public enum EdgeType
{
    LeftTop = 0,
    LeftMiddle = 1,
    LeftBottom = 2,
    TopMiddle = 3,
    RightTop = 4,
    RightMiddle = 5,
    RightBottom = 6,
    BottomMiddle = 7
}
