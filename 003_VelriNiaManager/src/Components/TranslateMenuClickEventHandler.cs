/*
 * Delegate receiving a target TranslatorManager language and the source text.
 */
namespace VelriNia.Manager.Components
{
  public delegate void TranslateMenuClickEventHandler(Managers.TranslatorManager.Language language, string sourceText);
}
