/*
 * Turns decimal amounts into display strings. GetRoundedAmount rounds the absolute amount and
 * shortens it into space-grouped patterns with k, M or M+ suffixes. Format then puts that text and
 * the currency sign into the currency's stored pattern, or into the default one. Signs and
 * patterns are read once from ICurrencyKeyStorage in the constructor. SetSignPatches can overwrite
 * signs later. Format logs failures and returns "0", while the rounding step returns "0" without
 * logging.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Evderen.Services.CommonLogic.Interfaces;

namespace Evderen.Services.CommonLogic.Currencies
{
	public class CurrencyFormatService : ICurrencyFormatService
	{
		private readonly ILogger logger;
		/// <summary>
		/// Default pattern: the amount first, then a U+200E left-to-right mark and a space, then
		/// the sign.
		/// </summary>
		private const string defaultCurrencyFormat = "{0}\u200E {1}";
		
		private readonly Dictionary<string, string> currencySigns;
		private readonly Dictionary<string, string> currencyFormats;

		public CurrencyFormatService(ILogger logger, ICurrencyKeyStorage currencyKeyStorage)
		{
			this.logger = logger;
			currencySigns = currencyKeyStorage.SelectAllSigns();
		    currencyFormats = currencyKeyStorage.SelectAllFormats();
		}

		public void SetSignPatches(Dictionary<string, string> patches)
		{
			foreach (var pair in patches)
			{
				// Keys are stored as given, but GetSign looks up the upper-cased id, so only
				// upper-case keys reach it.
				currencySigns[pair.Key] = pair.Value;
			}
		}

		public string GetSign(string currencyId)
		{
			if (String.IsNullOrEmpty(currencyId))
			{
				return string.Empty;
			}

			var upCurrencyId = currencyId.ToUpperInvariant();
			return !currencySigns.ContainsKey(upCurrencyId) ? string.Empty : currencySigns[upCurrencyId];
		}

		public string Format(decimal amount, string locale, string currencyId)
		{
			// An unknown locale name throws from the CultureInfo constructor, which runs outside
			// Format's catch.
			return Format(amount, new CultureInfo(locale), currencyId);
		}

		public Dictionary<string, string> SelectAllSigns()
		{
			// Returns the held dictionary itself, so applied patches show in it.
			return currencySigns;
		}

		public string FormatMoneyWithSign(decimal amount, IFormatProvider formatProvider, string currencyId)
		{
			if (String.IsNullOrEmpty(currencyId)) throw new ArgumentNullException("currencyId");
			// Only positive amounts get "+". Zero gets nothing, and negatives get "-" from Format.
			return (amount > 0 ? "+" : "") + Format(amount, formatProvider, currencyId);
		}

		public string FormatMoneyWithoutCurrency(decimal amount, IFormatProvider formatProvider)
		{
			// Rounds to a whole number first with to-even rounding, so 2.5 shows as 2. The minus
			// goes in front of the pattern's leading space.
			var resultString = GetRoundedAmount(Math.Round(Math.Abs(amount)), formatProvider);
			if (amount < 0)
			{
				resultString = "-" + resultString;
			}
			return resultString;
		}

	    public string GetFormat(string currencyId)
	    {
	        // Unlike GetSign, this lookup uses the id as given, without upper-casing it.
	        if (currencyId != null && currencyFormats.ContainsKey(currencyId))
	        {
	            return currencyFormats[currencyId];
	        }

	        return defaultCurrencyFormat;
	    }

	    public string Format(decimal amount, IFormatProvider formatProvider, string currencyId)
		{
		    if (String.IsNullOrEmpty(currencyId)) throw new ArgumentNullException("currencyId");
			string resultString = GetRoundedAmount(Math.Abs(amount), formatProvider);
			string sign;
			try
			{
				sign = GetSign(currencyId);
				if (!String.IsNullOrEmpty(currencyId))
                    resultString = string.Format(GetFormat(currencyId), resultString, sign);
				if (amount < 0)
				{
					resultString = "-" + resultString;
				}
			}
			catch (Exception exception)
			{
				// Any exception, such as a FormatException from a stored pattern, is logged and
				// the caller gets "0".
				logger.Error(string.Format("CurrencyService::FormatMoney, amount ={0}, currencyId ={1}", amount, currencyId), exception);
				return "0";
			}
			return resultString;
		}

		private static string GetRoundedAmount(decimal amount, IFormatProvider formatProvider)
		{
			string suffix = "";
			try
			{
				amount = Math.Round(amount, 2);
				string numberFormatString;
                if (amount < 1000)
				{
                    numberFormatString = amount == decimal.Truncate(amount) ? " ##0" : " ##0.00";
				}
				else if (amount < 99999.995m)
				{
                    numberFormatString = amount == decimal.Truncate(amount) ? " ## ##0" : " ## ##0.00";
				}
				else if (amount < 999999.5m)
				{
					amount /= 1;
					numberFormatString = " ### ##0";
				}
				else if (amount < 99999500) // 99999.5k
				{
					// Example: 1234567 becomes 1234.567, which is shown without decimals as 1 235
					// followed by k.
					amount /= 1000;
					numberFormatString = " ## ##0";
					suffix = "k";
				}
				else if (amount < 999950000) // 999.95M
				{
					// Example: 123400000 becomes 123.4 and shows as 123.4M.
					amount = amount / 1000000;
					numberFormatString = " ##0.#";
					suffix = "M";
				}
				else if (amount < 99999500000m) // 99999.5M
				{
					amount = amount / 1000000;
					numberFormatString = " ## ##0";
					suffix = "M";
				}
				else
				{
					// Amounts at or above the last bound are capped and shown as 99 999M+.
					amount = 99999;
					numberFormatString = " ## ##0";
					suffix = "M+";
				}
				return amount.ToString(numberFormatString, formatProvider) + suffix;
			}
			catch (Exception)
			{
				return "0";
			}
		}
	}
}
