/*
 * Shared helpers for premium screen formatters: extract a number from a store product's price
 * text, round it and reformat it with its currency, and test whether a given app package is
 * installed.
 */
using System;
using System.Text.RegularExpressions;
using Android.App;
using EvdeRen.Droid.Promo;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using EvdeRen.Droid.Utils;
using Xamarin.InAppBilling;

namespace EvdeRen.Droid.Classes.Premium.TextFormatters
{
    public class BasePremiumTextFormatter
	{
		private readonly IAmountParser amountParser;
		private readonly ICurrencyService currencyService;
		private readonly IAndroidUtils androidUtils;

		public BasePremiumTextFormatter(IAmountParser amountParser, ICurrencyService currencyService, IAndroidUtils androidUtils)
		{
			this.androidUtils = androidUtils;
			this.currencyService = currencyService;
			this.amountParser = amountParser;
		}

		protected decimal GetPriceFromProduct(Product product)
		{
			Match itemPriceMatch = Regex.Match(product.Price, PromoManager.AmountPattern);
			string priceString = itemPriceMatch.Success ? itemPriceMatch.Value : string.Empty;
			decimal price = amountParser.ParseAmountString(priceString, 3);
			return price;
		}

		protected string ParsePriceFromGpProduct(Product product)
		{
			// Math.Round on a decimal uses banker's rounding, so 148.5 becomes 148 and 149.5
			// becomes 150.
			decimal price = Math.Round(GetPriceFromProduct(product));
			string priceString = currencyService.FormatMoney(price, product.Price_Currency_Code);
			// A price that rounds to 0, for example 0.40, returns the raw Price text instead of a
			// formatted zero.
			return Math.Abs(price) > 0.001M ? priceString : product.Price;
		}

		protected bool IsWalletPromoEnabled()
		{
			return androidUtils.IsAppInstalled(Application.Context, "ru.cardsmobile.mw3");
		}
    }
}
