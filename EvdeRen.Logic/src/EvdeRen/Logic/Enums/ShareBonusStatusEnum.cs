namespace EvdeRen.Logic.Enums
{
    public enum ShareBonusStatusEnum
    {
        /// <summary>
        /// By default
        /// </summary>
        NotUsed,

        /// <summary>
        /// If user shared and was notified
        /// </summary>
        Used,

        /// <summary>
        /// If user shared, but was not notified, so we should poll the status
        /// </summary>
        Requested
    }
}
