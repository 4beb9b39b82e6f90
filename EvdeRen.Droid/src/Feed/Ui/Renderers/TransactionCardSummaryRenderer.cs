/*
 * Renders the summary row that closes a day's transactions: the available balance and the day's
 * change, with the change tinted by the model's colour. SetUpView sets the fonts once, and Render
 * fills the texts each time content is bound. The balance is fetched asynchronously through the
 * model's delegate, so the row shows a placeholder first and fills in the balance later. Content
 * other than TransactionCardSummaryModel throws RendererContentTypeMismatchException.
 */
using System;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid;
using EvdeRen.Logic;
using Com.Lilarcor.Cheeseknife;
using Feed.Model;
using Feed.Renderer;
using Java.Lang;
using Logic.Feed.Cards;
using Ui.Renderes.Exceptions;

namespace Feed.Ui.Renderers
{
	public class TransactionCardSummaryRenderer : Renderer<ICard>
	{
		[InjectView(Resource.Id.transaction_card_summary_balance)]
		TextView balanceAmount;

		[InjectView(Resource.Id.transaction_card_summary_balance_title)]
		TextView balanceTitle;

		[InjectView(Resource.Id.transaction_card_summary_amount)]
		TextView summaryAmount;

		[InjectView(Resource.Id.transaction_card_summary_title)]
		TextView summaryTitle;
		
		public TransactionCardSummaryRenderer(IntPtr ptr, JniHandleOwnership jni)
			: base(ptr, jni)
		{
		}

		public TransactionCardSummaryRenderer()
		{
			
		}

		protected override View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
		{
			var rootView = layoutInflater.Inflate(Resource.Layout.transaction_summary_layout, parent, false);
			Cheeseknife.Inject(this, rootView);

			return rootView;
		}

		protected override void HookListeners(View rootView)
		{
        }

		protected override void SetUpView(View rootView)
		{
			this.balanceAmount.Typeface = this.summaryAmount.Typeface = TypeFaces.GetTypeFace(rootView.Context, "Roboto-Medium.ttf");
            this.balanceTitle.Typeface = this.summaryTitle.Typeface = TypeFaces.GetTypeFace(rootView.Context, "Roboto-Light.ttf");
		}

		public override void Render()
		{
			var tcsCard = GetContent() as TransactionCardSummaryModel;
			if (tcsCard == null)
			{
				throw new RendererContentTypeMismatchException(string.Format("HistoryCardSummary render can't render instances of {0}", GetContent().GetType()));
			}


			// The placeholder replaces whatever balance this view showed for earlier content until
			// the new lookup finishes.
			balanceAmount.Text = "...";
			// Not awaited: Render returns at once while the balance lookup continues in the
			// background.
			GetFormattedBalanceAsync(balanceAmount, tcsCard);
			balanceTitle.Text = EvdeRen.Data.Text.Current.Available.ToLower();
			summaryAmount.SetTextColor(tcsCard.SummaryColor);
			summaryAmount.Text = tcsCard.FormattedSummary;
			summaryTitle.Text = EvdeRen.Data.Text.Current.Changing.ToLower();
		}

	    /// <summary>
	    /// Asks the delegate for the balance at the card's day at midnight. The text is written
	    /// only if this renderer still holds the same card object, so a slow lookup for earlier
	    /// content cannot overwrite a newer card's row. Any exception is swallowed, which leaves
	    /// the placeholder shown.
	    /// </summary>
	    private async void GetFormattedBalanceAsync(TextView textView, TransactionCardSummaryModel card)
	    {
	        try
	        {
	            var formattedBalance = await card.GetFormattedBalanceDelegate(card.Date.Date);

	            if (object.ReferenceEquals(GetContent(), card))
	            {
	                textView.Text = formattedBalance;
	            }
	        }
	        catch (System.Exception)
	        {
	        }
	    }
	}
}
