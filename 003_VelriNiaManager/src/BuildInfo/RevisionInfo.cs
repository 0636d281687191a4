/*
 * Exposes a build revision number as a string const, compiled into referencing assemblies.
 */
namespace VelriNia.Manager.BuildInfo
{
  public static class RevisionInfo
  {
    public const string RevisionNumber = "6099";
  }
}
