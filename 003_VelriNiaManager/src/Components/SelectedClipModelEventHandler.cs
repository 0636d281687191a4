/*
 * Delegate receiving a selected ClipModel and the key involved in the selection.
 */
using System.Windows.Forms;

using VelriNia.Manager.Models;

namespace VelriNia.Manager.Components
{
  public delegate void SelectedClipModelEventHandler(ClipModel clipModel, Keys key);
}
