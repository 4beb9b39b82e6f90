/*
 * Kinds of transaction, from virtual starting balances through incomes, expenses, transfers and
 * debt moves. Error is value zero, so a Transaction without an assigned type reads as Error.
 */
namespace EvdeRen.Data
{
    public enum TransactionType
    {
        Error,
        VirtualSourceIsNull,
        VirtualCrossAccounting,
        Income,
        Expense,
        NewDebt,
        Transfer,
        NewDebtReturn,
        DebtReturn,
        DebtIsLost,
        DebtTransfer,
        PersonalExpenseFromAccount,
        AccountFromPersonalExpense,
        PersonalExpenseFromDebt,
        DebtFromPersonalExpense,
        ExpenseToOutCome,
        PersonalExpenseFromIncome,
        PersonalExpenseFromPersonalExpense
    }
}
