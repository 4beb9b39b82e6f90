/*
 * A coin that is only displayed: its touch behavior is replaced with EmptyCoinTouchBehavior, and
 * its background image is chosen by category type.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Droid;

namespace EvdeRen.Droid
{
	public class DisplayCoinView : CoinViewWithIcon
	{
		public DisplayCoinView (IntPtr dnu, JniHandleOwnership jho) : base (dnu, jho)
		{ }

		public DisplayCoinView (Context context) : base (context)
		{
			Initialize ();
		}

		public DisplayCoinView (Context context, IAttributeSet attr) : base (context, attr)
		{
			Initialize ();
		}

		void Initialize ()
		{
			// Only the Context constructors set this, so the runtime-handle constructor keeps
			// whatever behavior the base class has.
			TouchBehavior = new EmptyCoinTouchBehavior (this);
		}

		protected override void SetImageCoinResource (CategoryType categoryType, bool fromMainScreen = false)
		{
			// The coin image view is created if it does not exist yet, before any resource is set
			// on it.
			CreateImageCoinIfNeeded (categoryType, fromMainScreen);
			switch (categoryType) {
				case CategoryType.Income:
					ImageCoin.SetImageResource (Resource.Drawable.background_coin_income);
					break;
				case CategoryType.Expense:
				// Expense, goal and debt use the same background. Any type not listed leaves the
				// image unchanged.
				case CategoryType.Goal:
				case CategoryType.Debt:
					ImageCoin.SetImageResource (Resource.Drawable.background_coin_expense);
					break;
				case CategoryType.Account:
					ImageCoin.SetImageResource (Resource.Drawable.background_coin_account);
					break;
			}
		}
	}
}
