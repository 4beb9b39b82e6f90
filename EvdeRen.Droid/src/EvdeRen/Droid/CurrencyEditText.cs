/*
 * An EditText that can take focus but has its input type set to none, and that paints a currency
 * label at its right edge on top of its normal content. SetCurrency stores the label and
 * invalidates the view, so Draw repaints it; an empty label draws nothing extra.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Java.Lang;

namespace EvdeRen.Droid
{
    public class CurrencyEditText : EditText
    {        
        private string _currencyId = string.Empty;
        private int markMarginRight = MultipleScreens.DpToPx(12f);

        public CurrencyEditText(IntPtr i, Android.Runtime.JniHandleOwnership j) : 
            base(i, j)
        {
            
        }

        public CurrencyEditText(Context context) :
            base(context)
        {
            Initialize();
        }
        
        public CurrencyEditText(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Initialize();
        }

        public CurrencyEditText(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // A null input type means no text input type is requested, while the focus flags below
            // keep the field focusable.
            InputType = Android.Text.InputTypes.Null;

            Focusable = true;
            FocusableInTouchMode = true;
        }

        public void SetCurrency(string currencyId)
        {
            _currencyId = currencyId;
            Invalidate();
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);

            if (!string.IsNullOrEmpty(_currencyId))
            {
                var paint = new Paint();
                paint.AntiAlias = true;
                paint.Color = Color.Rgb(61, 61, 61);
                paint.TextSize = MultipleScreens.DpToPx(16);
                paint.SetTypeface(TypeFaces.GetTypeFace(Context, "Roboto-Light.ttf"));

                var textWidth = paint.MeasureText(_currencyId);
                // Ascent is negative, so the absolute value of descent plus ascent gives the
                // height used to center the baseline.
                var textHeight = System.Math.Abs(paint.GetFontMetrics().Descent + paint.GetFontMetrics().Ascent);
                
                // Right-aligns the label inside the margin; adding ScrollX keeps it in place when
                // the content scrolls. Width 300, margin 36 and text 40 with no scroll give x 224.
                var xPos = Width - markMarginRight - textWidth + ScrollX;
                var yPos = Height / 2 + textHeight / 2;

                canvas.DrawText(_currencyId, xPos, yPos, paint);

                paint.Dispose();
            }
        }
    }
}
