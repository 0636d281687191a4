/*
 * Reports on the Windows identity running the process and the groups it belongs to. One method
 * builds a multi-line text report covering every built-in role, two named groups and the built-in
 * administrators SID, turning any failure into a message instead of throwing. The other only
 * answers whether the current user is in the Administrator role and returns false on any
 * exception.
 */
namespace VelriNia.Manager.Managers
{
    using System;
    using System.Security.Principal;
    using System.Threading;

    public static class SecurityManager
    {
        /// <summary>
        /// Gets the current principal roles information.
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentPrincipalRolesInformation()
        {
            string result = string.Empty;
            try
            {
                // The policy must be set before Thread.CurrentPrincipal is read, so that it is a
                // WindowsPrincipal and the cast succeeds. If the cast fails, the outer catch
                // returns only the exception message.
                Thread.GetDomain().SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
                var principal = (WindowsPrincipal)Thread.CurrentPrincipal;
                result = string.Format("{0} belongs to: ", principal.Identity.Name.ToString());
               
                // Each role has its own try, so a role that IsInRole cannot resolve adds a
                // fallback line and the loop goes on.
                foreach (WindowsBuiltInRole role in Enum.GetValues(typeof(WindowsBuiltInRole)))
                {
                    try
                    {
                        result += Environment.NewLine +
                                  string.Format("{0}? {1}.", role, principal.IsInRole(role));
                        
                        // The format string has no placeholders, so the object array is ignored
                        // and the line is the prefix plus the role's numeric value.
                        result += Environment.NewLine +
                                  string.Format("The RID for this role is: " + ((int)role), new[] { new object() });
                    }
                    catch
                    {
                        result += Environment.NewLine +
                                  string.Format("{0}: Could not obtain role for this RID.", role);
                    }
                }

                // Administrator membership is checked three ways: by group name, by enum and by
                // the well-known SID.
                result += Environment.NewLine + string.Format("{0}? {1}.", "Administrators", principal.IsInRole("BUILTIN\\Administrators"));
                result += Environment.NewLine + string.Format("{0}? {1}.", "Users", principal.IsInRole("BUILTIN\\Users"));
                result += Environment.NewLine + string.Format("{0}? {1}.", WindowsBuiltInRole.Administrator, principal.IsInRole(WindowsBuiltInRole.Administrator));

                var builtInAdministratorRole = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
           
                result += Environment.NewLine + string.Format("WellKnownSidType BuiltinAdministratorsSid  {0}? {1}.", builtInAdministratorRole.Value, principal.IsInRole(builtInAdministratorRole));
            }
            catch (Exception ex)
            {
                // Any outer failure discards the partial report, and the caller gets only the
                // message.
                result = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Any exception yields false, so callers cannot tell a non-administrator from a failed
        /// check.
        /// </summary>
        public static bool IsUserAdministrator()
        {
            bool result = false;

            try
            {
                //get the currently logged in user
                var user = WindowsIdentity.GetCurrent();
                var principal = new WindowsPrincipal(user);

                if (user != null)
                {
                    result = principal.IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                result = false;
            
            }
            catch (Exception ex)
            {
                result = false;
            }

            return result;
        }
    }
}
