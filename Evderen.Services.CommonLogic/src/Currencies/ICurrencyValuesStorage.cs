/*
 * Declares a lookup that returns decimal rates keyed by string.
 */
using System.Collections.Generic;

namespace Evderen.Services.CommonLogic.Currencies
{
	public interface ICurrencyValuesStorage
	{
		Dictionary<string, decimal> SelectRates();
	}
}
