/*
 * Eight tab styles, from None (0) through VS2010 (7).
 */
namespace VelriNia.Manager.Components.TabControlEx
{
  public enum TabStyle
  {
    None,
    Default,
    VisualStudio,
    Rounded,
    Angled,
    Chrome,
    IE8,
    VS2010
  }
}
