/*
 * Maps a pair of source and destination category types to a transaction type. The checks run in a
 * fixed order and the first matching pair wins; any pair with no rule yields Error. The virtual
 * flag is checked before either category is read, so on that path a null source is allowed and the
 * destination is not looked at.
 */
namespace Evderen.Logic.Transactions
{
	using EvdeRen.Data;

	using Evderen.Logic.Transactions.Interfaces;
	using Evderen.Services.CommonLogic.Enums;

	public class TransactionTypeResolver : ITransactionTypeResolver
	{
		public TransactionType Resolve(Category source, Category destination, bool isVirtual)
		{
			// Feels like a bug, however, we have to support this.
			if (isVirtual)
			{
				return source == null
					? TransactionType.VirtualSourceIsNull
					: TransactionType.VirtualCrossAccounting;
			}

			// From here on, both source and destination are dereferenced, so neither may be null.
			if (source.CategoryType == CategoryType.Income &&
			    destination.CategoryType == CategoryType.Account)
			{
				return TransactionType.Income;
			}

			if (source.CategoryType == CategoryType.Account &&
			    destination.CategoryType == CategoryType.OutCome)
			{
				return TransactionType.Expense;
			}

			if (source.CategoryType == CategoryType.Account &&
			    destination.CategoryType == CategoryType.Debt)
			{
				return TransactionType.NewDebt;
			}

			if (source.CategoryType == CategoryType.Account &&
			    destination.CategoryType == CategoryType.Account)
			{
				return TransactionType.Transfer;
			}

			if (source.CategoryType == CategoryType.Income &&
			    destination.CategoryType == CategoryType.Debt)
			{
				return TransactionType.NewDebtReturn;
			}

			// With Debt as the source, the type depends only on the destination: Account, OutCome
			// or Debt.
			if (source.CategoryType == CategoryType.Debt &&
			    destination.CategoryType == CategoryType.Account)
			{
				return TransactionType.DebtReturn;
			}

			if (source.CategoryType == CategoryType.Debt &&
			    destination.CategoryType == CategoryType.OutCome)
			{
				return TransactionType.DebtIsLost;
			}

			if (source.CategoryType == CategoryType.Debt &&
			    destination.CategoryType == CategoryType.Debt)
			{
				return TransactionType.DebtTransfer;
			}

			if (source.CategoryType == CategoryType.Account &&
			    destination.CategoryType == CategoryType.OutCome)
			{
				return TransactionType.Expense;
			}

			// The rules below handle PersonalExpense paired with Account, Debt, OutCome, Income or
			// another PersonalExpense.
			if (source.CategoryType == CategoryType.Account &&
				destination.CategoryType == CategoryType.PersonalExpense)
			{
				return TransactionType.PersonalExpenseFromAccount;
			}

			if (source.CategoryType == CategoryType.PersonalExpense &&
				destination.CategoryType == CategoryType.Account)
			{
				return TransactionType.AccountFromPersonalExpense;
			}

			if (source.CategoryType == CategoryType.Debt &&
				destination.CategoryType == CategoryType.PersonalExpense)
			{
				return TransactionType.PersonalExpenseFromDebt;
			}

			if (source.CategoryType == CategoryType.PersonalExpense &&
				destination.CategoryType == CategoryType.Debt)
			{
				return TransactionType.DebtFromPersonalExpense;
			}

			if (source.CategoryType == CategoryType.PersonalExpense &&
			    destination.CategoryType == CategoryType.OutCome)
			{
				return TransactionType.ExpenseToOutCome;
			}

			if (source.CategoryType == CategoryType.Income &&
				destination.CategoryType == CategoryType.PersonalExpense)
			{
				return TransactionType.PersonalExpenseFromIncome;
			}

			if (source.CategoryType == CategoryType.PersonalExpense &&
				destination.CategoryType == CategoryType.PersonalExpense)
			{
				return TransactionType.PersonalExpenseFromPersonalExpense;
			}

			// Pairs with no rule end here, for example Income to Income, Account to Income, or any
			// OutCome source.
			return TransactionType.Error;
		}
	}
}
