/*
 * The day a transaction falls on: today, yesterday, or any other.
 */
namespace EvdeRen.Data
{
    public enum TransactionDate
    {
        Today,
        Yesterday,
        Other
    }
}
