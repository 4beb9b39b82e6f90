/*
 * Declares the currency display operations that CurrencyFormatService implements: sign lookup and
 * patching, per-currency patterns, and amount formatting with a plus sign, without currency or by
 * locale name.
 */
using System;
using System.Collections.Generic;

namespace Evderen.Services.CommonLogic.Currencies
{
	public interface ICurrencyFormatService
	{
		string GetSign(string currencyId);
		string Format(decimal amount, string locale, string currencyId);
		Dictionary<string, string> SelectAllSigns();

		string FormatMoneyWithSign(decimal amount, IFormatProvider formatProvider, string currencyId);
		string FormatMoneyWithoutCurrency(decimal amount, IFormatProvider formatProvider);
	    string GetFormat(string currencyId);
        string Format(decimal amount, IFormatProvider formatProvider, string currencyId);
		void SetSignPatches(Dictionary<string, string> patches);
	}
}
