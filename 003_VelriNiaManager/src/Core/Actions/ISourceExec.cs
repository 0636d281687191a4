/*
 * Public contract: one untyped Execute taking and returning object.
 */
namespace VelriNia.Manager.Core.Actions
{
  public interface ISourceExec
  {
    object Execute(object data);
  }
}
