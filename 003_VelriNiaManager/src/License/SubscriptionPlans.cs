/*
 * Subscription tiers numbered 0 to 2; an unset value reads as Free.
 */
namespace VelriNia.Manager.License
{
    public enum SubscriptionPlans { Free, Pro, Plus }
}
