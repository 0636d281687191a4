/*
 * Delegate receiving a ClipModel together with a TranslatorManager language.
 */
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Components
{
  public delegate void ClipModelEventHandler(ClipModel clipModel, TranslatorManager.Language language);
}
