/*
 * Declares the promotion and premium pricing surface for purchase screens: promo and sale checks
 * against a Context, title text and size, tag and snippet texts, button image ids, pitch page
 * lookup, analytics logging, and price and info text built from billing Product lists for a
 * ProductId. TryGetPitchPage returns a bool with the page in an out parameter, so callers test the
 * result before using the page. The strike formatting method has the same signature as the one in
 * IPremiumTextFormatter.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Text;
using Android.Widget;
using EvdeRen.Logic;
using EvdeRen.Purchases;

namespace EvdeRen.Droid.Promo
{
	public interface IPromoManager
	{
		bool AnnouncementEnabled { get; }

		void ReinitFormatters ();
		ProductId GetInappProductId (Context context, ProductId productId);

		string GetTitle ();

		float GetTitleTextSize ();
		void LogPromoEvent (Context context, AnalyticEventEnum analyticEvent);
		void LogPromoEvent (Context context, string productId);

		bool TryGetPitchPage (Context context, out PitchPage pitchPage);

		bool IsPromoActive (Context context);

		int GetOneYearBtnImage (Context context);
		int GetUnlimitedBtnImage (Context context);

		string GetSnippet6Message (Context context);

		string GetWalletPremiumScreenTextBottom (Context context);

		string GetUnlimitedTagText (Context context);

		string GetOneMonthTagText (Context context);

		/// <summary>
		/// SetPriceText and SetInfoText write into the given TextView, while GetPriceText and
		/// GetInfoText return the string instead; the Set forms take an IList, which also satisfies
		/// the ICollection the Get forms require, so a list can be passed to both.
		/// </summary>
		void SetPriceText (
			TextView text,
			IList<Xamarin.InAppBilling.Product> product,
			ProductId productId);

		void SetInfoText (
			TextView text,
			IList<Xamarin.InAppBilling.Product> product,
			ProductId productId);

		string GetPriceText (ICollection<Xamarin.InAppBilling.Product> prodcut, ProductId productId);

		string GetInfoText (ICollection<Xamarin.InAppBilling.Product> product, ProductId productId);

		/// <summary>
		/// Returns decimal, so a price read from a single billing product keeps exact decimal
		/// digits.
		/// </summary>
		decimal GetPriceFromProduct (Xamarin.InAppBilling.Product product);

		bool IsHalloweenSaleEnabled (Context context);

		bool IsWalletPromoEnabled (Context context);

		bool IsRegularSaleEnabled (Context context);

		int GetNewPremiumLayoutId (Context context);

		/// <summary>
		/// The two indices mark the character range of text to strike inside the spannable.
		/// </summary>
		void FormatPremiumStrikeText (Context context,
			ISpannable spannable, string text, int startStrikeIndex,
			int endStrikeIndex);
	}
}
