namespace Data.Statistics
{
    // One value for each statistic; the screens name some of them twice.
    public enum StatisticType
    {
        IncomesAndExpenses,
        ExpensesAndIncomes = IncomesAndExpenses,
        NetIncome,
        NetWorth,
        Expenses,
        ExpensesCategories = Expenses,
        Incomes,
        IncomesCategories = Incomes,
        ExpensesTags,
        ExpenseTags = ExpensesTags,
        IncomesTags,
        IncomeTags = IncomesTags,
        Account,
        Accounts = Account,
        InStock = Account,
        PieCategoryExpenses,
        Expense = PieCategoryExpenses,
        PieCategoryIncome,
        Incoming = PieCategoryIncome,
        PieTagExpenses,
        PieTagIncome,
        AccumulationExpense,
        AccumulationIncome,
        AccumulationTagExpense,
        AccumulationTagIncome,
        HistoryPastWeek,
        HistoryAverageDay,
        HistoryAverageMonth,
        HistoryTotalYear,
        MonthlyExpenses,
        MonthlyExpensesBar,
        MonthlyIncome,
        MonthlyIncomeBar,
        PerDay,
        Periodic
    }
}
