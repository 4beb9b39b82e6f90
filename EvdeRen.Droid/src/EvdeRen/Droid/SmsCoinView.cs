/*
 * Shows a coin for an income taken from an SMS, with the formatted amount as centered text over
 * the coin image. Touches go to an SmsCoinTouchBehavior. SetMetaInfo supplies the data that the
 * amount text and GetSourceCategoryUid read, so it has to be called before either is used.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data.Sms;
using EvdeRen.Logic.Services;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    /// <summary>
    /// Represents view for sms income coins that drop in our APP.
    /// </summary>
    public class SmsCoinView : BaseCoinView
    {
        private SmsMetaInfo _metaInfo;
        private TextView _amountTextView;

        /// <summary>
        /// Runtime wrapper constructor for an existing Java peer; it skips Initialize, so no touch
        /// behavior or amount text is created here.
        /// </summary>
        public SmsCoinView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public SmsCoinView(Context context) : base(context)
        {
            Initialize();
        }

        public SmsCoinView(Context context, IAttributeSet attr) : base(context, attr)
        {
            Initialize();
        }

        /// <summary>
        /// Returns the sms meta info of this coin.
        /// </summary>
        public SmsMetaInfo GetSmsMetaInfo()
        {
            return _metaInfo;
        }

        private void Initialize()
        {
            TouchBehavior = new SmsCoinTouchBehavior(this);
            // The view sizes itself as a CoinDiameter square and starts with the coin image for an
            // undefined category type.
            LayoutParameters = new ViewGroup.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
            CreateAmountTextView();
            SetImageCoinResource(CategoryType.Undefined, false);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // All touch handling goes to the behavior created in Initialize.
            return TouchBehavior.OnTouchEvent(e);
        }

        private void CreateAmountTextView()
        {
            _amountTextView = new TextView(Context);
            _amountTextView.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Medium.ttf");
            _amountTextView.SetTextSize(Android.Util.ComplexUnitType.Sp, 10);
            _amountTextView.SetTextColor(Resources.GetColor(Resource.Color.brown_dark_and_bright));
            _amountTextView.Gravity = GravityFlags.Center;
            _amountTextView.SetBackgroundColor(Color.Transparent);
            // The text fills a coin-sized box centered in the parent, with centered gravity, so
            // the amount sits in the middle of the coin.
            var layoutParams = new RelativeLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
            layoutParams.AddRule(LayoutRules.CenterInParent);
            _amountTextView.LayoutParameters = layoutParams;
            AddView(_amountTextView);
        }

        private void UpdateAmount()
        {
            // Amounts whose text is longer than five characters are rounded to a whole number with
            // decimal's default to-even midpoint rule: 1234.56 becomes 1235, while 99.5 stays as
            // it is.
            var moneyToDisplay = _metaInfo.Amount.ToString().Length > 5 ? Math.Round(_metaInfo.Amount) : _metaInfo.Amount;
            var anyCurrency = IoCContainer.Container.Resolve<ICurrencyService>();
            _amountTextView.Text = anyCurrency.FormatMoney(moneyToDisplay, _metaInfo.Currency);
            Console.WriteLine(string.Format(" SmsCoinView :: UpdateAmount Text = {0}", _amountTextView.Text));
        }

        public void SetMetaInfo(SmsMetaInfo metaInfo)
        {
            // Replaces the meta info and reformats the amount at once; metaInfo must be non-null,
            // since UpdateAmount reads its Amount.
            _metaInfo = metaInfo;
            UpdateAmount();
        }

        public string GetSourceCategoryUid()
        {
            // Reads the uid from the stored meta info, so it needs SetMetaInfo first.
            return _metaInfo.CategoryUid;
        }
    }
}
