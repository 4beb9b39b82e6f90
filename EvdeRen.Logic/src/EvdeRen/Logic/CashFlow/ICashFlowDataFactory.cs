/*
 * Declares a factory that builds cash-flow data from a long date value and a decimal amount.
 */
namespace Evderen.Logic.CashFlow
{
    using Data.CashFlow;

    public interface ICashFlowDataFactory
    {
        CashFlowData Create(long date, decimal value);
    }
}
