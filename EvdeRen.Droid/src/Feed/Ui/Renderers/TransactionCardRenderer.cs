/*
 * Renders one transaction entry in the feed history. SetUpView applies fonts once per inflated
 * view. Each Render call then reads the bound TransactionCardModel and applies text, separator
 * margins, visibility, background, the click handler, text colors and the repeating icon, in that
 * order. The model's position flags (first or last in a section, standalone card) choose the
 * background drawable and whether the separator shows. A tap opens the transaction editor when the
 * host is FeedActivity.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using EvdeRen.Droid;
using EvdeRen.Logic;
using Com.Lilarcor.Cheeseknife;
using Feed.Model;
using Feed.Renderer;
using Logic.Feed.Cards;
using Ui.Renderes.Exceptions;

namespace Feed.Ui.Renderers
{
	public class TransactionCardRenderer : Renderer<ICard>
	{

		public TransactionCardRenderer(IntPtr ptr, JniHandleOwnership jni)
		{
			recentlyDeletedTransactionService = IoCContainer.Container.Resolve<IRecentlyDeletedTransactionController>();
		}

		public TransactionCardRenderer()
		{
			recentlyDeletedTransactionService = IoCContainer.Container.Resolve<IRecentlyDeletedTransactionController>();
		}

		protected override View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
		{
			var rootView = layoutInflater.Inflate(Resource.Layout.transaction_history_card, parent, false);
			Cheeseknife.Inject(this, rootView);
			return rootView;
		}

		protected override void HookListeners(View rootView)
		{
			
		}

		protected override void SetUpView(View rootView)
		{
			source.Typeface = TypeFaces.GetTypeFace(rootView.Context, "Roboto-Regular.ttf");
			destination.Typeface = amount.Typeface =  TypeFaces.GetTypeFace(rootView.Context, "Roboto-Medium.ttf");
			tagLine.Typeface = comment.Typeface = TypeFaces.GetTypeFace(rootView.Context, "Roboto-Light.ttf");
		}

		public override void Render()
		{
			var card = GetCard();

			SetupText(card);
			SetupMargins(card);
			SetupVisibility(card);
			SetupBackground(card);
			SetupClickListeners();
			SetupTextColors(card);
			SetupTransactionTypeDrawable(card);
		}

		private void SetupClickListeners()
		{
			// The handler is added only when the root view has none, so rebinding a reused view
			// does not open the editor twice per tap.
			if (!RootView.HasOnClickListeners)
				RootView.Click += OnTransactionCardClick;
		}

		private void SetupText(TransactionCardModel card)
		{
			source.Text = card.Source;
			destination.Text = card.Destination;
			amount.Text = card.Amount;
			tagLine.Text = card.TagLine;
			comment.Text = card.Note;
		}

		private void SetupBackground(TransactionCardModel card)
		{
			// The first-in-section choice is applied first and may then be overridden. A
			// standalone card gets rounded bottom corners; otherwise the last card of a history
			// section gets the last-card drawable. For example, a card that is both first and last
			// in its section ends with last_simple_card.
			RootView.SetBackgroundResource(card.IsFirstInSection ? Resource.Drawable.card_cut : Resource.Drawable.simple_card);

			if (card.IsCardItself)
				RootView.SetBackgroundResource(Resource.Drawable.simple_card_bottom_corners_rounded);
			else if (card.IsLastInHistorySection)
				RootView.SetBackgroundResource(Resource.Drawable.last_simple_card);
		}

		private void SetupTextColors(TransactionCardModel card)
		{
			// Closed debts and incomplete transactions show every text in one muted color and skip
			// the per-field colors below, including the model's own amount color.
			if (card.IsClosedDebt || !card.IsComplete)
			{
				source.SetTextColor(GetColor(Resource.Color.port_gore_80));
				destination.SetTextColor(GetColor(Resource.Color.port_gore_80));
				amount.SetTextColor(GetColor(Resource.Color.port_gore_80));
				tagLine.SetTextColor(GetColor(Resource.Color.port_gore_80));
				comment.SetTextColor(GetColor(Resource.Color.port_gore_80));

				return;
			}

			source.SetTextColor(GetColor(Resource.Color.port_gore));
			destination.SetTextColor(GetColor(Resource.Color.port_gore_60));
			amount.SetTextColor(card.AmountColor);
			tagLine.SetTextColor(GetColor(Resource.Color.tapa));
			comment.SetTextColor(GetColor(Resource.Color.tapa));
		}

		private void SetupVisibility(TransactionCardModel card)
		{
			// The tag line and note views collapse when their text is null or empty. The separator
			// is hidden under the last card of a history section and under a standalone card.
			tagLine.Visibility = !String.IsNullOrEmpty(card.TagLine) ? ViewStates.Visible : ViewStates.Gone;
			comment.Visibility = !String.IsNullOrEmpty(card.Note) ? ViewStates.Visible : ViewStates.Gone;
			separator.Visibility = card.IsLastInHistorySection || card.IsCardItself ? ViewStates.Gone : ViewStates.Visible;
		}

		private void SetupMargins(TransactionCardModel card)
		{
			var historyContainerMargin = (int) (GetResources().GetDimension(Resource.Dimension.card_feed_margin));
			// The separator's left inset is the container margin plus the vertical card margin,
			// except for the last card of a feed section, where the extra part is 0. The right
			// inset is just the container margin. The separator is 1 dp high and pinned to the
			// parent's bottom.
			var feedMargin = card.IsLastInFeedSection ? 0 : (int)(GetResources().GetDimension(Resource.Dimension.card_view_vertical_margin));
			var layoutParams = new RelativeLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, MultipleScreens.DpToPx(1f));
			layoutParams.SetMargins(historyContainerMargin + feedMargin, 0, historyContainerMargin, 0);
			layoutParams.AddRule (LayoutRules.AlignParentBottom);
			separator.LayoutParameters = layoutParams;
		}

		private void OnTransactionCardClick(object sender, EventArgs e)
		{
			// Taps inside any other host activity do nothing.
			var activity = GetActivity() as FeedActivity;
			if (activity != null)
			{
				activity.ShowEditTransactionActivity(GetCard().TransactionUid);
			}
		}

		private TransactionCardModel GetCard()
		{
			var card = GetContent() as TransactionCardModel;

			if (card == null)
				throw new RendererContentTypeMismatchException(string.Format("HistoryCardTransaction render can't render instances of {0}", GetContent().GetType()));

			return card;
		}

		private void SetupTransactionTypeDrawable(TransactionCardModel card)
		{
			source.CompoundDrawablePadding = MultipleScreens.DpToPx (14);
			// The icon sits 14 dp to the right of the source text and appears only when
			// FromRepeating is set. Otherwise the right drawable is cleared, which matters when a
			// view is reused for another transaction.
			source.SetCompoundDrawablesWithIntrinsicBounds (null, null, card.FromRepeating ? GetRepeatingDrawable () : null, null);
		}

		private Drawable GetRepeatingDrawable()
		{
			var drawable = GetResources().GetDrawable(Resource.Drawable.ic_repeating_transaction);
			var importantDrawable = Resize (GetResources (), drawable, MultipleScreens.DpToPx (16), MultipleScreens.DpToPx (16));
			return importantDrawable;
		}

		private Drawable Resize(Android.Content.Res.Resources resources, Drawable image, int dstWidth, int dstHeight) 
		{
			// The drawable must be a BitmapDrawable. Its bitmap is scaled to the requested size
			// (16 by 16 dp here) without filtering and wrapped in a new drawable.
			var d = (BitmapDrawable)image;
			var bitmapOrg = d.Bitmap;
			var resizedBitmap = Bitmap.CreateScaledBitmap (bitmapOrg, dstWidth, dstHeight, false);
			return new BitmapDrawable (resources, resizedBitmap);
		}

		#pragma warning disable 649
		[InjectView(Resource.Id.source_textview)] 
		private TextView source;
		[InjectView(Resource.Id.destination_textview)] 
		private TextView destination;
		[InjectView(Resource.Id.amount_textview)] 
		private TextView amount;
		[InjectView(Resource.Id.comment_textview)] 
		private TextView comment;
		[InjectView(Resource.Id.linearlayout_tagline)] 
		private TextView tagLine;
		[InjectView(Resource.Id.separator)] 
		private FrameLayout separator;
		#pragma warning restore 649

		readonly IRecentlyDeletedTransactionController recentlyDeletedTransactionService;
	}
}
