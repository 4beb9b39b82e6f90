/*
 * Purchase lengths by declaration order: OneMonth 0, OneYear 1, Unlimited 2.
 */
namespace EvdeRen.Droid
{
    public enum PurchaseType
    {
        OneMonth,
        OneYear,
        Unlimited
    }
}
