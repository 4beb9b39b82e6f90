/*
 * Builds a cash-flow data record from a date value and an amount.
 */
namespace Evderen.Logic.CashFlow
{
	using global::Data.CashFlow;

	public class CashFlowDataFactory : ICashFlowDataFactory
	{
		public CashFlowData Create(long date, decimal value)
		{
			return new CashFlowData { Date = date, Value = value };
		}
	}
}
