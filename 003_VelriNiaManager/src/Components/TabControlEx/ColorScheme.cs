/*
 * Four color schemes, numbered 0 to 3 in declaration order.
 */
namespace VelriNia.Manager.Components.TabControlEx
{
  public enum ColorScheme
  {
    NormalColor,
    HomeStead,
    Metallic,
    NoTheme
  }
}
