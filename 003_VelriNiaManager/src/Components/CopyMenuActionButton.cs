/*
 * Declares a handler signature that takes one CopyMenuAction, the type imported from
 * CopyMenuManager.
 */
using VelriNia.Manager.Managers;

using System.Windows.Forms;
using static VelriNia.Manager.Managers.CopyMenuManager;

namespace VelriNia.Manager.Components
{
    public delegate void CopyMenuActionClickEventHandler(CopyMenuAction copyMenuAction);
}
