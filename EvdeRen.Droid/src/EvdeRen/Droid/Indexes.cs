/*
 * These are constants 0 to 8, one per drawer item. A position selects the right item only while
 * the drawer's order matches these values.
 */
namespace EvdeRen.Droid
{
    // The navigation drawer's items, as MainScreenActivity.OnDrawerItemClick dispatches them.
    public static class Indexes
    {
        public const int PROFILE = 0;
        public const int SPENDINGS_FOR_DAY = 1;
        public const int STATISTIC = 2;
        public const int HISTORY = 3;
        public const int RATE_US = 4;
        public const int SMS = 5;
        public const int SETTINGS = 6;
        public const int HELP = 7;
        public const int MAIN = 8;
    }
}
