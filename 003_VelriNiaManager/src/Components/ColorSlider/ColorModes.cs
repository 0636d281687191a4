/*
 * Eight color modes: white, black, RGB channels, and hue, saturation and luminance.
 */
namespace VelriNia.Manager.Components.ColorSlider
{
  public enum ColorModes
  {
    White,
    Black,
    Red,
    Green,
    Blue,
    Hue,
    Saturation,
    Luminance
  }
}
