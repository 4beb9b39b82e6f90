/*
 * Kind of money movement an SMS reports. Unknown is the zero value and therefore the default.
 */
namespace EvdeRen.Data
{
    public enum SmsType
    {
        Unknown,
        Expense,
        Income
    }
}
