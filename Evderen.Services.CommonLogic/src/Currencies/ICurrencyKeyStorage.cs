/*
 * Supplies currency ids and the sign and pattern dictionaries that CurrencyFormatService loads at
 * construction.
 */
using System.Collections.Generic;

namespace Evderen.Services.CommonLogic.Currencies
{
    public interface ICurrencyKeyStorage
	{
		Dictionary<string, string> SelectAllSigns();
	    Dictionary<string, string> SelectAllFormats();
        HashSet<string> SelectAllIds();
	}
}
