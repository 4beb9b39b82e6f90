// Stand-in of Android (Mono.Android): a view showing an image (there is no art: it keeps the drawable or bitmap).
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public ImageView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public Drawable Drawable { get; private set; }

        public Matrix ImageMatrix { get; set; } = new Matrix();

        public virtual void SetImageResource(int resId)
        {
            Drawable = resId == 0 ? null : Context.Resources.GetDrawable(resId);
        }

        public void SetImageBitmap(Bitmap bitmap)
        {
            Drawable = bitmap == null ? null : new BitmapDrawable(Context?.Resources, bitmap);
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }

        /// <summary>
        /// Ignored in this stub; Android keeps the scale type and uses it to fit the drawable into
        /// the view.
        /// </summary>
        public void SetScaleType(ScaleType scaleType)
        {
        }

        /// <summary>
        /// Without a drawable or an intrinsic size this falls back to 144; Android measures an
        /// empty image view from its padding and minimum size alone.
        /// </summary>
        protected override int SuggestedMinimumWidth => Drawable != null && Drawable.IntrinsicWidth > 0 ? Drawable.IntrinsicWidth : 144;

        protected override int SuggestedMinimumHeight => Drawable != null && Drawable.IntrinsicHeight > 0 ? Drawable.IntrinsicHeight : 144;

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(ResolveSize(SuggestedMinimumWidth + PaddingLeft + PaddingRight, widthMeasureSpec),
                ResolveSize(SuggestedMinimumHeight + PaddingTop + PaddingBottom, heightMeasureSpec));
        }

        protected override void OnDraw(Canvas canvas)
        {
            Drawable?.Draw(canvas);
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            public static readonly ScaleType CenterInside = new ScaleType();

            public static readonly ScaleType Matrix = new ScaleType();
        }
    }
}
