/*
 * Attribute holding a regex compiled from its pattern, plus an optional failure message.
 */
using System;
using System.Text.RegularExpressions;

namespace VelriNia.Manager.Reporting
{
    public class Validate : Attribute
    {
        public Regex Expression { get; private set; }
        public string Failure { get; private set; }

        public Validate(string pattern)
        {
            Expression = new Regex(pattern);
        }

        /// <summary>
        /// With the one-argument constructor, Failure stays null.
        /// </summary>
        public Validate(string pattern, string failure)
            : this(pattern)
        {
            Failure = failure;
        }
    }
}
