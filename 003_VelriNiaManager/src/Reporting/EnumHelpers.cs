/*
 * Turns enum values into display text: a StringValue attribute on the enum member supplies the
 * text, and otherwise the member name is used. TypeOfProblem values get localized strings before
 * falling back to that lookup. The extension methods and the static methods repeat the same
 * reflection steps.
 */
using System;
using System.Reflection;

namespace VelriNia.Manager.Reporting
{
    public static class EnumExtensions
    {
        public static string GetStringValue(this Enum en)
        {
            Type type = en.GetType();

            // GetMember finds nothing when the value is not a single named member, such as a
            // combined flags value or an undefined number, so the plain ToString text is returned.
            MemberInfo[] memInfo = type.GetMember(en.ToString());

            if (memInfo.Length == 0)
                return en.ToString();

            object[] attrs = memInfo[0].GetCustomAttributes(typeof(StringValue), false);

            if (attrs.Length == 0)
                return en.ToString();

            return ((StringValue) attrs[0]).Text;
        }

        public static int ToInt32(this Enum en)
        {
            // Unboxing to int succeeds only when the enum's underlying type is int; other
            // underlying types throw InvalidCastException.
            return (int) (object) en;
        }
    }

    public static class EnumHelper
    {
        public static string ToString(Enum en)
        {
            Type type = en.GetType();

            MemberInfo[] memInfo = type.GetMember(en.ToString());

            if(memInfo.Length == 0)
                return en.ToString();

            object[] attrs = memInfo[0].GetCustomAttributes(typeof(StringValue), false);

            if(attrs.Length == 0)
                return en.ToString();

            return ((StringValue)attrs[0]).Text;
        }

        public static int ToInt32(Enum en)
        {
            return (int) (object) en;
        }

        public static string GetLocalizedText(this TypeOfProblem problem)
        {
            switch (problem)
            {
                case TypeOfProblem.GeneralTechnicalProblem:
                    return Localization.Strings.GeneralTechnicalProblem;
                case TypeOfProblem.UnhandledException:
                    return Localization.Strings.UnhandledException;
                default:
                    return ToString(problem);
            }
        }
    }
}
