/*
 * Expense colour states. Green has value zero and is the default.
 */
namespace Evderen.Services.CommonLogic.Enums
{
	public enum ExpenseColor
	{
		Green,
		Red,
        Orange,
        GreenFull,
        RedFull,
        Yellow,
        None,
        Blackout,
        RedBlackout,
        Blue,
        PurpleBlue,
        Brown
	}
}
