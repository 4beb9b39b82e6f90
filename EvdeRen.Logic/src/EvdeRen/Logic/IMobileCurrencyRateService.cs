/*
 * Exposes currency names by key, plus calls that refresh or reinitialize currencies.
 */
using System.Collections.Generic;

namespace EvdeRen.Logic
{
    public interface IMobileCurrencyRateService
    {
        IReadOnlyDictionary<string, string> Names { get; }
        void UpdateCurrenciesRates();
        void ReinitCurrencies();
    }
}
