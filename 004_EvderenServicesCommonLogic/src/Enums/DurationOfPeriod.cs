/*
 * Period lengths. Week has value zero, so it is the default.
 */
namespace Evderen.Services.CommonLogic.Enums
{
    public enum DurationOfPeriod
    {
	    Week,
        TwoWeeks,
        FourWeeks,
        Month,
        Quarter,
        Year,
        Day
    }
}
