namespace EvdeRen.Droid
{
    // Ids of views built in code.
    public static class Ids
    {
        public const int CategoriesDragOverlayBottomLayout = 1001;
        public const int SmsDistributionPanel = 1002;
    }
}
