/*
 * Formats premium button info and price text from billing products for a product id, and applies
 * strike styling to a character range of a spannable. IPromoManager declares the same strike
 * method signature, and IsForConfiguration is exposed as a flag.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Text;
using Xamarin.InAppBilling;

namespace EvdeRen.Droid.TextFormatters
{
    public interface IPremiumTextFormatter
	{
		bool IsForConfiguration { get; }

        string FormatPremiumBtnInfo(ICollection<Product> products, global::EvdeRen.Purchases.ProductId productId);

        string FormatPremiumBtnPrice(ICollection<Product> products, global::EvdeRen.Purchases.ProductId productId);

        void FormatPremiumStrikeText(Context context, ISpannable textViewSpannable, string text, int startStrikeIndex,
			int endStrikeIndex);
	}
}
