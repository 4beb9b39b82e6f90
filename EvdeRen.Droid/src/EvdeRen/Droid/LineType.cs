/*
 * Line kinds by declaration order: Expense is 0 and Income is 1.
 */
namespace EvdeRen.Droid
{
    public enum LineType
    {
        Expense,
        Income
    }
}
