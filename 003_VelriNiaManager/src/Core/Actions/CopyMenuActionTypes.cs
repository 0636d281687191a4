/*
 * Two action kinds, Basic (0) and Custom (1).
 */
namespace VelriNia.Manager.Core.Actions
{
  public enum CopyMenuActionTypes
  {
    Basic,
    Custom
  }
}
