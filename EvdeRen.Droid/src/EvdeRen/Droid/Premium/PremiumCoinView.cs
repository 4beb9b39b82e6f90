/*
 * Builds a coin-shaped badge by stacking three equally sized, centred images: the coin background,
 * a shadow overlay and a category icon. The icon is added last, so it draws on top. SetCategory
 * shows the coin and overlay and swaps in the category's icon. CustomImageView caches its
 * visibility and resource id so that repeated identical assignments skip the underlying view
 * calls.
 */
namespace EvdeRen.Droid.Premium
{
    using System;

    using Android.App;
    using Android.Content;
    using Android.Graphics.Drawables;
    using Android.OS;
    using Android.Util;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;

    using EvdeRen.Logic;

    public class PremiumCoinView : RelativeLayout
    {
        private CustomImageView _imageCoin;
        private CustomImageView _imageOverlay;
        private CustomImageView _imageIcon;

        public PremiumCoinView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public PremiumCoinView(Context context)
            : base(context)
        {
            Initialize();
        }

        public PremiumCoinView(Context context, IAttributeSet attr)
            : base(context, attr)
        {
            Initialize();
        }

        public PremiumCoinView(Context context, IAttributeSet attr, int defStyle)
            : base(context, attr, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // All three layers share the CoinDiameter size and CenterInParent, so they line up
            // exactly. Their AddView order sets the drawing order.
            _imageCoin = new CustomImageView(this.Context);
            _imageCoin.SetImageResource(Resource.Drawable.coinbc);

            var layoutImage = new RelativeLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
            layoutImage.AddRule(LayoutRules.CenterInParent);

            _imageCoin.LayoutParameters = layoutImage;

            AddView(_imageCoin);

            _imageOverlay = new CustomImageView(this.Context);
            _imageOverlay.SetImageResource(Resource.Drawable.icon_shadow);

            var layoutImageOverlay = new RelativeLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
            layoutImageOverlay.AddRule(LayoutRules.CenterInParent);

            _imageOverlay.LayoutParameters = layoutImageOverlay;

            AddView(_imageOverlay);

            _imageIcon = new CustomImageView(this.Context);
            _imageIcon.SetImageResource(Icons.GetIconResourceId(string.Empty));

            var layoutImageIcon = new RelativeLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
            layoutImageIcon.AddRule(LayoutRules.CenterInParent);

            _imageIcon.LayoutParameters = layoutImageIcon;

            AddView(_imageIcon);
        }

        public void SetCategory(global::EvdeRen.Data.Category category)
        {
            _imageCoin.Visibility = ViewStates.Visible;
            _imageOverlay.Visibility = ViewStates.Visible;
            // The icon resource comes from the category's Icon name through
            // Icons.GetIconResourceId.
            _imageIcon.SetImageResource(Icons.GetIconResourceId(category.Icon));
        }
    }

    /// <summary>
    /// An ImageView that ignores assignments matching the current visibility or image resource,
    /// avoiding repeated redraw work.
    /// </summary>
    class CustomImageView : ImageView
    {
        private int _resId;
        private ViewStates _visibility;

        public CustomImageView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init();
        }

        public CustomImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
        }

        public CustomImageView(Context context)
            : base(context)
        {
            Init();
        }

        public CustomImageView(IntPtr i, JniHandleOwnership j)
            : base(i, j)
        {
            Init();
        }

        public override ViewStates Visibility
        {
            // Returns the cached value, which tracks only changes made through this property after
            // Init has copied the initial base visibility.
            get { return _visibility; }
            set
            {
                if (_visibility != value)
                {
                    _visibility = value;
                    base.Visibility = value;
                }
            }
        }

        private void Init()
        {
            _visibility = base.Visibility;
        }

        public override void SetImageResource(int resId)
        {
            // Because _resId starts at 0, a first call with resource id 0 is skipped.
            if (_resId != resId)
            {
                _resId = resId;
                base.SetImageResource(_resId);
            }
        }
    }
}
