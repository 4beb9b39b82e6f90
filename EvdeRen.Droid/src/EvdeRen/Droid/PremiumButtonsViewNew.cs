/*
 * Shows three premium purchase options (one month, one year, unlimited) from a layout chosen by
 * the promo manager, and starts purchases through a BillingController. Initialize resolves
 * services from the IoC container, logs screen-open analytics, inflates and injects the views,
 * styles them and wires button clicks. It then creates and connects the billing controller on a
 * thread-pool thread. When the controller reports available products, SetPrice fills the button
 * and info texts and hides the progress bars; SetFormattedText turns '&'-delimited parts into
 * strikethrough. A purchase-success notification from the controller is re-raised as this view's
 * SuccessfullPurchase event.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data.Common;
using EvdeRen.Droid.Promo;
using EvdeRen.Logic;
using EvdeRen.Logic.ABTesting;
using EvdeRen.Logic.Services;
using EvdeRen.Purchases;
using Xamarin.InAppBilling;
using Com.Lilarcor.Cheeseknife;
using System.Collections.Generic;

namespace EvdeRen.Droid
{
	public class PremiumButtonsViewNew : RelativeLayout
	{
		/// <summary>
		/// Resolved once in Initialize and shared by setup, pricing and click handling.
		/// </summary>
		private IPromoManager promoManager;
		private ICurrencyService currencyService;
		private IAnalyticsService analyticService;
		private IAbTestingService abTestingService;

		/// <summary>
		/// The injected fields stay null until Cheeseknife.Inject runs in Initialize, after the
		/// layout is inflated.
		/// </summary>
		[InjectView(Resource.Id.premium_new_btn_one_month)]
		private Button oneMonthBtn;
		[InjectView(Resource.Id.premium_new_btn_one_year)]
		private Button oneYearBtn;
		[InjectView(Resource.Id.premium_new_btn_unlimited)]
		private Button unlimitedBtn;
		[InjectView(Resource.Id.premium_new_info_one_month)]
		private TextView oneMonthInfo;
		[InjectView(Resource.Id.premium_new_info_one_year)]
		private TextView oneYearInfo;
		[InjectView(Resource.Id.premium_new_info_unlimited)]
		private TextView unlimitedInfo;
		[InjectView(Resource.Id.premium_new_tag_one_month)]
		private TextView oneMonthTag;
		[InjectView(Resource.Id.premium_new_tag_unlimited)]
		private TextView unlimitedTag;
		/// <summary>
		/// Progress bars are tinted in Initialize and hidden by SetPrice once product data has
		/// arrived.
		/// </summary>
		[InjectView(Resource.Id.premium_new_load_progressbar_one_month_title)]
		private ProgressBar progressBarOneMonth;
		[InjectView(Resource.Id.premium_new_load_progressbar_one_year_title)]
		private ProgressBar progressBarOneYear;
		[InjectView(Resource.Id.premium_new_load_progressbar_unlimited_title)]
		private ProgressBar progressBarUnlimited;

		/// <summary>
		/// Starts with an empty handler so HandleSuccessfullPurchase can raise it without a null
		/// check, even when nothing has subscribed.
		/// </summary>
		public event Action SuccessfullPurchase = () => {};

		/// <summary>
		/// Every constructor overload calls Initialize, so the view is set up whether it is created
		/// in code or from XML.
		/// </summary>
		public PremiumButtonsViewNew(Context context) : base(context) { Initialize(); }

		public PremiumButtonsViewNew(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }

		public PremiumButtonsViewNew(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

		/// <summary>
		/// Assigned on a thread-pool thread from Initialize, so it is null until that work item
		/// runs; the click handlers check for null.
		/// </summary>
		public BillingController BillController { get; private set; }


		private void Initialize()
		{
			// Services are resolved first because promoManager supplies the layout id used below,
			// and the analytics calls need the other services.
			currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
			promoManager = IoCContainer.Container.Resolve<IPromoManager>();
			analyticService = IoCContainer.Container.Resolve<IAnalyticsService>();
			abTestingService = IoCContainer.Container.Resolve<IAbTestingService>();

			promoManager.LogPromoEvent(Context, AnalyticEventEnum.PurchaseScreenOpen);

			// The sale parameter is attached only when a regular sale is enabled; otherwise the
			// event carries no parameters.
			analyticService.LogEvent(AnalyticEventEnum.PurchaseScreenOpen, promoManager.IsRegularSaleEnabled(Context) 
				? new Dictionary<string, string>{ { "sale", "true" } } 
				: null);

			// Renewable-purchase sessions log this extra open event on top of the regular one.
			if (abTestingService.IsPurchasesRenewable())
			{
				analyticService.LogEvent(AnalyticEventEnum.PurchaseScreenRenewOpen);
			}


			var inflater = (LayoutInflater) Context.GetSystemService(Context.LayoutInflaterService);
			// Passing this as root attaches the inflated layout to this RelativeLayout.
			View rootView = inflater.Inflate(promoManager.GetNewPremiumLayoutId(Context), this);
			// Must follow Inflate, since it binds the annotated fields to views in the inflated
			// tree.
			Cheeseknife.Inject(this, rootView);

			progressBarOneMonth.IndeterminateDrawable.SetColorFilter(Resources.GetColor(Resource.Color.ck_salmon),
				PorterDuff.Mode.SrcIn);
			progressBarOneYear.IndeterminateDrawable.SetColorFilter(Resources.GetColor(Resource.Color.ck_salmon),
				PorterDuff.Mode.SrcIn);
			progressBarUnlimited.IndeterminateDrawable.SetColorFilter(Resources.GetColor(Resource.Color.ck_salmon),
				PorterDuff.Mode.SrcIn);

			// Needs the injected views, so it runs only after Inject.
			SetupTexts();

			oneMonthBtn.Click += OneMonthBtnClick;
			oneYearBtn.Click += OneYearBtnClick;
			unlimitedBtn.Click += UnlimitedBtnClick;

			// The billing controller is built and connected off the UI thread; until this
			// finishes, a click only logs analytics and starts no purchase.
			ThreadPool.QueueUserWorkItem(state =>
			{
				BillController = new BillingController(Context as CustomActivity);
				BillController.Connect();
				BillController.OnAvailableProductsReceived += SetPrice;
				BillController.SuccessfullPurchase += HandleSuccessfullPurchase;
			});
		}

		public void SetPrice()
		{
			// Null or empty products mean there is no price data, which the else branch reports.
			IList<Product> products = BillController.Products;
			if (products != null && products.Any())
			{
				// The promo manager maps each base product to the id to show, the same mapping the
				// click handlers use for purchasing.
				ProductId oneMonthProductId = promoManager.GetInappProductId(Context, ProductId.OneMonth);
				ProductId oneYearProductId = promoManager.GetInappProductId(Context, ProductId.OneYear);
				ProductId unlimitedProductId = promoManager.GetInappProductId(Context, ProductId.Unlimited);

				string oneMonthText = promoManager.GetPriceText(products, oneMonthProductId);
				string oneYearText = promoManager.GetPriceText(products, oneYearProductId);
				string unlimitedText = promoManager.GetPriceText(products, unlimitedProductId);
				oneMonthBtn.Text = oneMonthText;
				oneYearBtn.Text = oneYearText;
				unlimitedBtn.Text = unlimitedText;
				// Set again through SetFormattedText so '&' markers in the price text become a
				// strikethrough span.
				SetFormattedText(oneMonthBtn, promoManager.GetPriceText(products, oneMonthProductId));
				SetFormattedText(oneYearBtn, promoManager.GetPriceText(products, oneYearProductId));
				SetFormattedText(unlimitedBtn, promoManager.GetPriceText(products, unlimitedProductId));


				string oneMonthInfoText = promoManager.GetInfoText(products, oneMonthProductId);
				string oneYearInfoText = promoManager.GetInfoText(products, oneYearProductId);
				string unlimitedInfoText = promoManager.GetInfoText(products, unlimitedProductId);

				SetFormattedText(oneMonthInfo, oneMonthInfoText);
				SetFormattedText(oneYearInfo, oneYearInfoText);
				SetFormattedText(unlimitedInfo, unlimitedInfoText);

				// The progress bars are hidden only on this path; when products are missing they
				// stay visible.
				progressBarUnlimited.Visibility = progressBarOneYear.Visibility = progressBarOneMonth.Visibility = ViewStates.Gone;
			}
			else
			{
				// Missing products are reported to the logger as a NullReferenceException instead
				// of being thrown.
				IoCContainer.Container.Resolve<ILogger>().Report(new NullReferenceException(), "PremiumButtonsView::SetPrice, BillingController::Products = null");
			}
		}

		private void SetupTexts()
		{
			// Buttons get the medium face; info and tag texts get the regular face.
			Typeface regular = TypeFaces.GetTypeFace(Context, "Roboto-Medium.ttf");
			Typeface light = TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf");

			oneMonthBtn.Typeface = unlimitedBtn.Typeface = oneYearBtn.Typeface = regular;
			oneMonthInfo.Typeface = unlimitedInfo.Typeface = oneYearInfo.Typeface = light;
			oneMonthTag.Typeface = unlimitedTag.Typeface = light;

			oneMonthTag.Text = promoManager.GetOneMonthTagText(Context);
			unlimitedTag.Text = promoManager.GetUnlimitedTagText(Context);

			// A tag with empty text is set to Gone so it takes no space in the layout.
			oneMonthTag.Visibility = string.IsNullOrEmpty(oneMonthTag.Text) ? ViewStates.Gone : ViewStates.Visible;
			unlimitedTag.Visibility = string.IsNullOrEmpty(unlimitedTag.Text) ? ViewStates.Gone : ViewStates.Visible;
		}

		/// <summary>
		/// Expects two '&amp;' markers around the part to strike through.
		/// </summary>
		private void SetFormattedText(TextView textView, string text)
		{
			// Offsets come from the raw string, before the markers are removed and before HTML is
			// parsed. The end offset subtracts one for the opening marker that Replace drops.
			// Example: '&$10&$5' gives start 0 and a last marker at 4, so the end is 3; after
			// removal, '$10$5' has '$10' struck through.
			int symbolIndex = text.IndexOf('&');
			int symbolIndexLast = text.LastIndexOf('&') - 1;
			text = text.Replace("&", string.Empty);
			textView.SetText(Html.FromHtml(text), TextView.BufferType.Spannable);

			// The cast relies on the text having been set with BufferType.Spannable.
			ISpannable spann = (ISpannable)textView.TextFormatted;

			// Text without markers, or whose only marker is its first character, gets no span.
			if (symbolIndex == -1 || symbolIndexLast == -1)
			{
				return;
			}

			spann.SetSpan(new StrikethroughSpan(), symbolIndex, symbolIndexLast, SpanTypes.ExclusiveExclusive);
			// The promo manager then applies any further styling to the same range.
			promoManager.FormatPremiumStrikeText(textView.Context, spann, text, symbolIndex, symbolIndexLast);
		}

		private void OneMonthBtnClick(object sender, EventArgs e)
		{
			// When PreventFastDoubleClick flags a repeat click, the handler returns before logging
			// or purchasing.
			if (ClickHelper.PreventFastDoubleClick(sender, 500))
			{
				return;
			}

			// The renew-specific event is logged in addition to the regular selection event, not
			// instead of it.
			if (abTestingService.IsPurchasesRenewable())
			{
				analyticService.LogEvent(AnalyticEventEnum.PurchaseSelectRenewOneMonth);
			}
			analyticService.LogEvent(AnalyticEventEnum.PurchaseSelectOneMonth);
			promoManager.LogPromoEvent(Context, AnalyticEventEnum.PurchaseSelectOneMonth);

			// Null until the background setup in Initialize has run; a click before then only
			// logs.
			if (BillController != null)
			{
				BillController.Purchase(promoManager.GetInappProductId(Context, ProductId.OneMonth));
			}
		}

		private void OneYearBtnClick(object sender, EventArgs e)
		{
			if (ClickHelper.PreventFastDoubleClick(sender, 500))
			{
				return;
			}


			if (abTestingService.IsPurchasesRenewable())
			{
				analyticService.LogEvent(AnalyticEventEnum.PurchaseSelectRenewOneYear);
			}
			analyticService.LogEvent(AnalyticEventEnum.PurchaseSelectOneYear);
			promoManager.LogPromoEvent(Context, AnalyticEventEnum.PurchaseSelectOneYear);

			if (BillController != null)
			{
				BillController.Purchase(promoManager.GetInappProductId(Context, ProductId.OneYear));
			}
		}

		private void UnlimitedBtnClick(object sender, EventArgs e)
		{
			if (ClickHelper.PreventFastDoubleClick(sender, 500))
			{
				return;
			}

			// Unlike the one-month and one-year handlers, unlimited has no renew-specific event.
			analyticService.LogEvent(AnalyticEventEnum.PurchaseSelectUnlimitedMonth);
			promoManager.LogPromoEvent(Context, AnalyticEventEnum.PurchaseSelectUnlimitedMonth);

			if (BillController != null)
			{
				BillController.Purchase(promoManager.GetInappProductId(Context, ProductId.Unlimited));
			}
		}

		/// <summary>
		/// Subscribed to the billing controller in Initialize; forwards its success notification to
		/// this view's subscribers.
		/// </summary>
		private void HandleSuccessfullPurchase()
		{
			SuccessfullPurchase();
		}
	}
}
