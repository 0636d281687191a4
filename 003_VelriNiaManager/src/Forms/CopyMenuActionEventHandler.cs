/*
 * Delegate receiving a single CopyMenuAction.
 */
using VelriNia.Manager.Core.Actions;

namespace VelriNia.Manager.Forms
{
  public delegate void CopyMenuActionEventHandler(CopyMenuAction copyMenuAction);
}
