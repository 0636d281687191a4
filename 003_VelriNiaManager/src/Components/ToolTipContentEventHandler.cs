/*
 * Event-style delegate carrying a sender and ToolTipContentArgs.
 */
namespace VelriNia.Manager.Components
{
  public delegate void ToolTipContentEventHandler(object sender, ToolTipContentArgs args);
}
