/*
 * Draws the coin bitmap at the top-left of its own bounds. It starts hidden and is shown and moved
 * by the tutorial overlay's animators.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid
{
    public class CoinAnimationView : View
    {
        Bitmap _coinBitmap;

        public CoinAnimationView(Context context) : base(context)
        {
            Initialize();
        }

        public CoinAnimationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CoinAnimationView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            Visibility = ViewStates.Gone;
            // The bitmap is decoded once here and reused by every draw.
            _coinBitmap = BitmapFactory.DecodeResource(Context.Resources, Resource.Drawable.LargeCoinXxh);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            var screenTypeName = Resources.GetString(Resource.String.screenType);

            // When the screenType string resource reads hdpi, the bitmap is scaled into a square
            // twice CoinDiameter pixels wide. On any other screen it is drawn at its decoded size.
            if (screenTypeName == "hdpi")
            {
                var coinBitmapSrc = new Rect(0, 0, _coinBitmap.Width, _coinBitmap.Height);
                var coinBitmapDst = new Rect(0, 0, MultipleScreens.CoinDiameter * 2, MultipleScreens.CoinDiameter * 2);
                canvas.DrawBitmap(_coinBitmap, coinBitmapSrc, coinBitmapDst, null);
            }
            else
            {
                canvas.DrawBitmap(_coinBitmap, 0, 0, null);
            }
        }
    }
}
