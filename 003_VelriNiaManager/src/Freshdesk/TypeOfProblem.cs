/*
 * Problem categories with readable labels; inside this namespace this declaration takes precedence
 * over the same-named Reporting enum.
 */
using System;
using VelriNia.Manager.Reporting;

namespace VelriNia.Manager.Freshdesk
{
    public enum TypeOfProblem
    {
        [StringValue("General Technical Problem")] GeneralTechnicalProblem = 0,
        [StringValue("Unhandled Exception")] UnhandledException = 1,
    }
}
