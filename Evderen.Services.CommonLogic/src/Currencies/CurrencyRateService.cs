/*
 * Converts amounts between currencies using a rate table loaded once from ICurrencyValuesStorage
 * in the constructor. A source amount is divided by its rate and then multiplied by the
 * destination rate, with USD skipped on both sides. The rates therefore act as units per one USD.
 */
using System.Collections.Generic;

namespace Evderen.Services.CommonLogic.Currencies
{
	public class CurrencyRateService : ICurrencyRateService
	{
		private const string defaultCurrencyCodeForRates = "USD";

		private Dictionary<string, decimal> rates;

		public CurrencyRateService(ICurrencyValuesStorage currencyValuesStorage)
		{
			this.rates = currencyValuesStorage.SelectRates();
		}

		public virtual Dictionary<string, decimal> GetRates()
		{
			return rates;
		}

		public decimal ConvertToDefault(decimal amount, string currencyId, string defaultCurrencyId)
		{
			// The default currency is passed as both the destination and the default.
			return currencyId == defaultCurrencyId
				? amount
				: ConvertToAnotherCurrency(amount, currencyId, defaultCurrencyId, defaultCurrencyId);
		}

		public decimal ConvertToAnotherCurrency(decimal amount, string sourceCurrencyId, string destinationCurrencyId, string defaultCurrencyId)
		{
			decimal result = amount;
			// This shortcut applies only when both codes equal the caller's default, which need
			// not be USD.
			if (sourceCurrencyId == defaultCurrencyId && destinationCurrencyId == defaultCurrencyId)
			{
				return result;
			}

			Dictionary<string, decimal> rates = GetRates();

			// Example: with RUB at 90 and EUR at 0.9, 90 RUB becomes 1 USD and then 0.9 EUR. A
			// code missing from the table skips its step silently, leaving the amount unconverted
			// for that side.
			if (sourceCurrencyId != defaultCurrencyCodeForRates && rates.ContainsKey(sourceCurrencyId))
			{
				result = result / rates[sourceCurrencyId];
			}

			if (destinationCurrencyId != defaultCurrencyCodeForRates && rates.ContainsKey(destinationCurrencyId))
			{
				result = result * rates[destinationCurrencyId];
			}

			return result;
		}

		/// <summary>
		/// Prefers an amount that is already in the default currency, checking the source first.
		/// Only when neither side matches is the source amount converted.
		/// </summary>
		public decimal DefaultAmountForTransaction(decimal sourceAmount, string sourceCurrencyId, decimal destinationAmount, string destinationCurrencyId, string defaultCurrencyId)
		{
			if (sourceCurrencyId == defaultCurrencyId)
			{
				return sourceAmount;
			}

			if (destinationCurrencyId == defaultCurrencyId)
			{
				return destinationAmount;
			}

			return this.ConvertToDefault(sourceAmount, sourceCurrencyId, defaultCurrencyId);
		}
	}
}
