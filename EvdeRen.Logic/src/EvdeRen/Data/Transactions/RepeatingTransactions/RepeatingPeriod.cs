/*
 * Four repeat units, 0 to 3; each alias equals its base value.
 */
namespace EvdeRen.Data.Transactions.RepeatingTransactions
{
    public enum RepeatingPeriod
    {
        Day = 0,
        Days = Day,
        Week = 1,
        Weeks = Week,
        Weekly = Week,
        Month = 2,
        Months = Month,
        Year = 3,
        Years = Year
    }
}
