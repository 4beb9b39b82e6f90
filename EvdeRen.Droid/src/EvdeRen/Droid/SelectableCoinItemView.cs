/*
 * Grid cell showing a selectable coin above its category name. A finger-up on the coin reaches
 * OnTouchUp, which checks the coin and reports the category uid through OnCoinSelected. Check and
 * Uncheck let a container manage the selection across cells.
 */
namespace EvdeRen.Droid
{
    using System;
    using Android.Content;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Data;

    public class SelectableCoinItemView : BaseItemView
    {
        private TextView _categoryName;
        private SelectableCoinView _coinView;

        /// <summary>
        /// Defaults to an empty handler, so a selection can be reported before any listener
        /// subscribes.
        /// </summary>
        public Action<string> OnCoinSelected = _ => { };

        public SelectableCoinItemView(Context context) : base(context)
        {
            Initialize();
        }

        public SelectableCoinItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SelectableCoinItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Width is the shared per-item width, and the height fills the line.
            LayoutParameters = new LinearLayout.LayoutParams(MultipleScreens.ItemWidth, ViewGroup.LayoutParams.MatchParent);

            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);

                inflater.Inflate(Resource.Layout.SelectableCoinItemLayout, this);

            _coinView = FindViewById<SelectableCoinView>(Resource.Id.view_selectable_coin);
            _categoryName = FindViewById<TextView>(Resource.Id.tv_coin_text);

            _coinView.OnTouchUp += OnTouchUp;
        }

        public void OnTouchUp()
        {
            _coinView.Check();
            // Requires SetCategory to have run first, since the coin's category supplies the uid.
            OnCoinSelected(_coinView.Category.Uid);
        }

        public void Check()
        {
            _coinView.Check();
        }

        public void Uncheck()
        {
            _coinView.UnCheck();
        }

        public void SetCategory(Category category)
        {
            _coinView.SetCategory(category);
            _categoryName.Text = category.Name;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            Console.WriteLine(string.Format(" SeelctableCoinItemView :: OnTouchEvent "));

            // Consumes the event when it lands inside the coin. Otherwise the base handler runs
            // but false is still returned, so the parent keeps the gesture.
            if (TouchHelper.OnTouchIfInside(e, _coinView))
            {
                return true;
            }

            base.OnTouchEvent(e);

            return false;
        }
    }
}
