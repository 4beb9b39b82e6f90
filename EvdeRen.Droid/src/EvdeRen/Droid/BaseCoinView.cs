/*
 * Draws a fixed-size circular coin: a grey background, an optional ImageView child whose drawable
 * depends on the category type, and a circular clip applied while drawing. Initialize builds the
 * clip path once during construction. Subclasses call SetImageCoinResource, which lazily creates
 * the image child and then picks its drawable. FindParentItemView walks up the view tree to the
 * enclosing BaseItemView and caches it, and OnMeasure always reports a square of CoinDiameter.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using Evderen.Services.CommonLogic.Enums;
using Java.Interop;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace EvdeRen.Droid
{
    public class BaseCoinView : RelativeLayout
    {
        /// <summary>
        /// Cached result of FindParentItemView; set on the first successful lookup and never
        /// cleared afterwards.
        /// </summary>
        BaseItemView _parent;
        Path _circleClipPath;
        /// <summary>
        /// Guards CreateImageCoinIfNeeded so the image child is added at most once per view.
        /// </summary>
        protected bool ImageCoinCreated;

        public ImageView ImageCoin { get; protected set; }

        public ICoinTouchBehavior TouchBehavior;

        /// <summary>
        /// Used by the Xamarin runtime when wrapping an existing Java object; unlike the other
        /// constructors it does not call Initialize.
        /// </summary>
        public BaseCoinView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public BaseCoinView(Context context) : base(context)
        {
            Initialize();
        }

        public BaseCoinView(Context context, IAttributeSet attr) : base(context, attr)
        {
            Initialize();
        }

        void Initialize()
        {
            ImageCoinCreated = false;
            SetBackgroundResource(Resource.Drawable.Coin_Small_Grey);
            _circleClipPath = new Path();
            // The circle is centred in the CoinDiameter square, but its radius comes from
            // CoinDiameterOpened, so a larger opened diameter makes the clip wider than the
            // measured view.
            _circleClipPath.AddCircle(MultipleScreens.CoinDiameter / 2, MultipleScreens.CoinDiameter / 2,
                MultipleScreens.CoinDiameterOpened / 2, Path.Direction.Cw);
        }


        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // ClipPath on hardware-accelerated canvases is supported from API level 18; on older
            // levels the coin is drawn without the circular clip. The clip is set after
            // base.OnDraw, so it only limits drawing done later on this canvas.
            if ((int)Build.VERSION.SdkInt >= 18) {
                canvas.ClipPath(_circleClipPath);
            }
        }


        protected void CreateImageCoinIfNeeded(CategoryType categoryType, bool fromMainScreen = false)
        {
            if (!ImageCoinCreated)
            {
                // On the main screen an Unknown category gets no image child and ImageCoin stays
                // null, which is why the Unknown case below does nothing.
                if (fromMainScreen && categoryType == CategoryType.Unknown)
                {
                    return;
                }

                ImageCoin = new ImageView(this.Context);
                ImageCoin.LayoutParameters = new LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
                ImageCoin.Tag = "ImageCoin";
                // Index 0 puts the image beneath any other children, since earlier children are
                // drawn first.
                AddView(this.ImageCoin, 0);
                ImageCoinCreated = true;
            }
        }

        /// <summary>
        /// Default, Custom and GoalSubcategory share the plain border, Goal gets its own border and
        /// Income a plus sign; any other value leaves the current image unchanged.
        /// </summary>
        protected virtual void SetImageCoinResource(CategoryType categoryType, bool fromMainScreen = false)
        {
            CreateImageCoinIfNeeded(categoryType, fromMainScreen);

            switch (categoryType)
            {
                case CategoryType.Income:
                    ImageCoin.SetImageResource(Resource.Drawable.Main_Plus);
                    break;
                case CategoryType.Default:
                case CategoryType.Custom:
                case CategoryType.GoalSubcategory:
                    ImageCoin.SetImageResource(Resource.Drawable.Coin_border);
                    break;
                case CategoryType.Unknown:
                    break;
                case CategoryType.Goal:
                    ImageCoin.SetImageResource(Resource.Drawable.Coin_border_goal);
                    break;
            }
        }

        public BaseItemView FindParentItemView()
        {
            if (_parent != null)
            {
                return _parent;
            }

            // Ancestors that are not BaseItemView are skipped; if none is found, for example while
            // the view is detached, the method throws.
            IViewParent loopParent = Parent;
            while (loopParent != null)
            {
                if (loopParent is BaseItemView)
                {
                    _parent = (BaseItemView)loopParent;
                    return _parent;
                }
                loopParent = loopParent.Parent;
            }

            throw new Exception("CoinView outside of ItemView");
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The base call still measures the children; its size is then overridden, so the view
            // is always CoinDiameter square whatever the parent's measure specs.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            var diameter = MultipleScreens.CoinDiameter;
            SetMeasuredDimension(diameter, diameter);
        }
    }
}
