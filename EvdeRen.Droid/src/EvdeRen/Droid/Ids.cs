/*
 * These are fixed ids for views built in code, so RelativeLayout rules such as Below can refer to
 * them.
 */
namespace EvdeRen.Droid
{
    // Ids of views built in code.
    public static class Ids
    {
        public const int CategoriesDragOverlayBottomLayout = 1001;
        public const int SmsDistributionPanel = 1002;
        public const int IncomePanel = 1003;
        public const int AccountPanel = 1004;
        public const int ExpensePanel = 1005;
    }
}
