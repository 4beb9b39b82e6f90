/*
 * Renders one category card from a PeriodCategoryCardModel: two formatted amounts with their
 * titles, matching legend dots and a proportional bar. Inflate injects all views through
 * Cheeseknife, HookListeners makes the card open category editing, and Render applies typefaces,
 * text and the graphic. The bar is drawn separated for expense, savings goal and savings
 * categories, and overlaid for every other category type.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using EvdeRen.Data.Common;
using EvdeRen.Droid;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;
using Feed.Renderer;
using Feed.Ui.Views;
using Ui.Renderes.Exceptions;
using Logic.Feed.Cards;
using Feed.Model;
using Evderen.Services.CommonLogic.Enums;

namespace Feed.Ui.Renderers
{
    public class PeriodCategoryCardRenderer : Renderer<ICard>
    {
        [InjectView(Resource.Id.feedperiodpresentationcard_firstamount)]
        private TextView firstAmount;
        [InjectView(Resource.Id.feedperiodpresentationcard_firstlegendcircle)]
        private FeedPeriodCircle firstLegendCircle;
        [InjectView(Resource.Id.feedperiodpresentationcard_firstlegendhint)]
        private TextView firstLegendHint;
        [InjectView(Resource.Id.feedperiodpresentationcard_secondamount)]
        private TextView secondAmount;
        [InjectView(Resource.Id.feedperiodpresentationcard_secondlegendcircle)]
        private FeedPeriodCircle secondLegendCircle;
        [InjectView(Resource.Id.feedperiodpresentationcard_secondlegendhint)]
        private TextView secondLegendHint;
        [InjectView(Resource.Id.feedperiodpresentationcard_infobtn)]
        private FrameLayout editImage;
        [InjectView(Resource.Id.feedperiodpresentationcard_firstcolumn)]
        private LinearLayout cardLayout;
        [InjectView(Resource.Id.feedperiodpresentationcard_graphic)]
        private FeedPeriodGraphic periodGraphic;
        [InjectView(Resource.Id.feedperiodpresentationcard_firstlegendcircle)]
        private FeedPeriodCircle firstPeriodLegendCircle;
        [InjectView(Resource.Id.feedperiodpresentationcard_secondlegendcircle)]
        private FeedPeriodCircle secondPeriodLegendCircle;

        private ICurrencyService currencyService;

		/// <summary>
		/// Java-activation constructor, chained to the parameterless one so the currency service is
		/// resolved either way.
		/// </summary>
		public PeriodCategoryCardRenderer(IntPtr ptr, JniHandleOwnership jni) : this ()
		{
		}

        public PeriodCategoryCardRenderer()
        {
            ResolveDependencies();
        }

        private void ResolveDependencies()
        {
            currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
        }

        protected override View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
        {
            var root = layoutInflater.Inflate(Resource.Layout.periodcategorycard, parent, attachToRoot: false);
            Cheeseknife.Inject(this, root);
            return root;
        }

        protected override void HookListeners(View rootView)
        {
            // The check keeps a single click handler on the layout even if HookListeners runs
            // again on the same view; the handler reads the current card when tapped, so a reused
            // view edits whichever category it shows at that moment.
            if (!cardLayout.HasOnClickListeners)
            {
                cardLayout.Click += OnCardLayoutClick;
            }
        }

        protected override void SetUpView(View rootView) { }

        public override void Render()
        {
            // GetCard here fails early with a type mismatch, before any view is touched.
            var model = GetCard();
            SetupTypeface();
            SetupText();
            SetupGraphic();
        }

        private void SetupTypeface()
        {
            firstAmount.Typeface = secondAmount.Typeface =
                TypeFaces.GetTypeFace(this.GetContext(), "Roboto-Medium.ttf");

            secondLegendHint.Typeface = firstLegendHint.Typeface =
                TypeFaces.GetTypeFace(this.GetContext(), "Roboto-Regular.ttf");

        }

        private void SetupText()
        {
            var periodCategoryModel = GetCard();

            // Amounts go through the currency service, and titles are shown exactly as the model
            // gives them.
            firstAmount.Text = currencyService.FormatMoney(periodCategoryModel.FirstAmount);
            firstLegendHint.Text = periodCategoryModel.FirstTitle;
            secondAmount.Text = currencyService.FormatMoney(periodCategoryModel.SecondAmount);
            secondLegendHint.Text = periodCategoryModel.SecondTitle;
        }

        private void SetupColor()
        {
            var model = GetCard();
            firstLegendCircle.SetColor(model.FirstColor);
            secondLegendCircle.SetColor(model.SecondColor);
        }

        private void SetupGraphic()
        {
            var model = GetCard();

            // The model's colour is rebuilt from its red, green and blue channels only, so the bar
            // is always fully opaque.
            var firstColor = Android.Graphics.Color.Rgb(model.FirstColor.Red, model.FirstColor.Green, model.FirstColor.Blue);
            var secondColor = Android.Graphics.Color.Rgb(model.SecondColor.Red, model.SecondColor.Green, model.SecondColor.Blue);

            // Example: an Expense category with 300 and 700 is split by share of their sum of
            // 1000, so the 300 fills the bottom 30% of the height below a white line; a category
            // of any other type has the smaller amount overlaid on the larger instead.
            var separated = model.Category.CategoryType == CategoryType.Expense ||
                model.Category.CategoryType == CategoryType.SavingsGoal ||
                    model.Category.CategoryType == CategoryType.Savings;

            periodGraphic.SetValues(model.FirstAmount, model.SecondAmount, firstColor, secondColor, separated: separated);

            // The legend dots use the model-colour overload of SetColor, which converts to opaque
            // RGB the same way as the bar colours above.
            firstLegendCircle.SetColor(model.FirstColor);
            secondLegendCircle.SetColor(model.SecondColor);

            // The info slot gets the go-button drawable as its background, so on this card it
            // shows the go-button image.
            editImage.SetBackgroundResource(Resource.Drawable.feedperiodcategorycard_gobtn);
        }

        private void OnCardLayoutClick(object sender, EventArgs e)
        {
            // The extra keys and the category type, sent as an int, are what EditCategoryActivity
            // receives; GetCard is called at tap time.
            var intent = new Intent(GetContext(), typeof(EditCategoryActivity));
            intent.PutExtra("EditCategoryExtra_CategoryUid", GetCard().Category.Uid);
            intent.PutExtra("EditCategoryExtra_CategoryType", (int) GetCard().Category.CategoryType);
            GetContext().StartActivity(intent);
        }

        private PeriodCategoryCardModel GetCard()
        {
            // Same type check as in the feed card renderer: any other content throws
            // RendererContentTypeMismatchException naming its type.
            var model = GetContent() as PeriodCategoryCardModel;
            if (model == null)
            {
                throw new RendererContentTypeMismatchException(string.Format("PeriodCategoryCardRenderer can't render instances of {0}", GetContent().GetType()));
            }
            return model;
        }
    }
}
