/*
 * Trial is pinned to 0 and each later member takes the next value. Inserting or reordering members
 * therefore shifts their numbers.
 */
namespace EvdeRen.Logic.License
{
    public enum LicenseType
    {
        Trial = 0,
        Limited,
        Unlimited,
        SixMonthly,
        Subscription,
        SyncSubscription,
        Life
    }
}
