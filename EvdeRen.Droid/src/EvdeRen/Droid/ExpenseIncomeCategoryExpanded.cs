namespace EvdeRen.Droid
{
    // Group positions of the expandable income statistics: net income, net worth, then the rest.
    public static class ExpenseIncomeCategoryExpanded
    {
        public const int ZERO_POSITION = 0;
        public const int FIRST_POSITION = 1;
        public const int SECOND_POSITION = 2;
    }
}
