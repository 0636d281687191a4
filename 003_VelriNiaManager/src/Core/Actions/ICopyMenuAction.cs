/*
 * Internal contract: one untyped Execute taking and returning object.
 */
namespace VelriNia.Manager.Core.Actions
{
  internal interface ICopyMenuAction
  {
    object Execute(object data);
  }
}
