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
        Day,
        FirstAndFifteenth,

        // The same lengths under the names the statistics use; their alignment comes from the period start.
        Monthly = Month,
        Annual = Year,
        ExactWeek = Week,
        ExactMonth = Month,
        ExactQuater = Quarter,
        ExactYear = Year
    }
}
