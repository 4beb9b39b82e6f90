/*
 * Two income views by declaration order: NetIncome is 0 and NetWorth is 1.
 */
namespace EvdeRen.Droid
{
	public enum IncomeType
	{
		NetIncome,
		NetWorth
	}
}
