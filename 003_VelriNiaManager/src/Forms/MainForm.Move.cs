/*
 * Declares the callback signature that passes a tab page together with its clip model to whatever
 * handles saving it.
 */
using VelriNia.Manager.Components;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Models;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public delegate void SaveClipModelEventHandler(TabPageEx tabPageEx, ClipModel clipModel);
}
