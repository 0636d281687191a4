/*
 * Three sign-in methods numbered 0 to 2; an unset value reads as Email.
 */
namespace VelriNia.Manager.License
{
    public enum AuthMethod { Email, Google, Facebook }
}
