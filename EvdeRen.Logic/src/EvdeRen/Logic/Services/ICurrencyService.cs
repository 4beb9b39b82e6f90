/*
 * Converts and formats money. Amounts move between any two currencies or into the default
 * currency, whose code is settable. Formatting variants add a currency, a sign, or no currency at
 * all.
 */
namespace EvdeRen.Logic.Services
{
    using EvdeRen.Data;

    public interface ICurrencyService
    {
        string DefaultCurrencyCode { get; set; }

        string AmountDescription(Category category, AmountDescriptionMode displayMode = AmountDescriptionMode.AmountOnly);

        string GetSymbol(string currencyCode);

        decimal ConvertToDefault(decimal amount, string currencyId);

        decimal ConvertToAnotherCurrency(decimal amount, string sourceCurrencyId, string destinationCurrencyId);

        /// <summary>
        /// Unlike ConvertToDefault, this takes both the source and the destination amount, each
        /// with its own currency id, and returns a single decimal.
        /// </summary>
        decimal DefaultAmountForTransaction(decimal srcAmount, string srcCurrencyId, decimal dstAmount, 
            string dstCurrencyId);

        string FormatMoney(decimal amount, string currencyId = null);

        string FormatMoneyWithoutCurrency(decimal amount);

        string FormatMoneyWithSign(decimal amount, string currencyId = null);
    }
}
