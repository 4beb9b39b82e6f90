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
        // The monthly statistics screen names the category pies monthly and their tag pies "bar".
        MonthlyExpenses = PieCategoryExpenses,
        MonthlyExpensesBar = PieTagExpenses,
        MonthlyIncome = PieCategoryIncome,
        MonthlyIncomeBar = PieTagIncome,
        AccumulationExpense,
        AccumulationIncome,
        AccumulationTagExpense,
        AccumulationTagIncome,
        HistoryPastWeek,
        HistoryAverageDay,
        HistoryAverageMonth,
        HistoryTotalYear,
        PerDay,
        Periodic
    }
}
