/*
 * Sign-in outcomes; Ok is 0, so an unset value reads as success.
 */
namespace VelriNia.Manager.License
{
    public enum SigInResults
    {
        Ok, Cancel,
        SubscriptionMissing, SubscriptionExpired,
        TurboActivateException
    }
}
