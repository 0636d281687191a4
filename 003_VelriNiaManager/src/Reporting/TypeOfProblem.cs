/*
 * Problem kinds with StringValue labels; for example, UnhandledException (1) carries "Unhandled
 * Exception".
 */
using System;

namespace VelriNia.Manager.Reporting
{
    public enum TypeOfProblem
    {
        [StringValue("General Technical Problem")] GeneralTechnicalProblem = 0,
        [StringValue("Unhandled Exception")] UnhandledException = 1,
    }
}
