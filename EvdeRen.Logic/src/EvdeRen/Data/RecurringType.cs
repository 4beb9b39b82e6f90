namespace EvdeRen.Data
{
    // The legacy recurrence of a transaction; the short names are the ones the picker shows.
    public enum RecurringType
    {
        None = 0,
        Never = None,
        EveryDay = 1,
        Daily = EveryDay,
        EveryWeek = 2,
        Weekly = EveryWeek,
        Every2WeekLong = 3,
        BiWeekly = Every2WeekLong,
        Every4Week = 4,
        Every4WeekLong = 5,
        OnceInFourWeeks = Every4WeekLong,
        EveryMonth = 6,
        Monthly = EveryMonth,
        Quarterly = 7,
        EveryYear = 8,
        Annualy = EveryYear
    }
}
