/*
 * Declares currency conversions that always take a default currency id.
 * DefaultAmountForTransaction takes both sides of a transfer with their amounts and currency ids.
 */
namespace Evderen.Services.CommonLogic.Currencies
{
	public interface ICurrencyRateService
	{
		decimal ConvertToDefault(decimal amount, string currencyId, string defaultCurrencyId);
		decimal ConvertToAnotherCurrency(decimal amount, string sourceCurrencyId, string destinationCurrencyId, string defaultCurrencyId);
		decimal DefaultAmountForTransaction(decimal sourceAmount, string sourceCurrencyId, decimal destinationAmount, string destinationCurrencyId, string defaultCurrencyId);
	}
}
