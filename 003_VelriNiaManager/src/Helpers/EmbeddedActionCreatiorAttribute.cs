using System;

namespace VelriNia.Manager.Helpers
{
    /// <summary>
    /// Marks a CopyMenuManager method that builds the performer of an embedded action; Name is the
    /// action's English name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class EmbeddedActionCreatiorAttribute : Attribute
    {
        public string Name { get; set; }
    }
}
