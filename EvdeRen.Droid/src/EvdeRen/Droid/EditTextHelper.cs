using Android.Graphics;
using Android.Util;
using Android.Widget;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    public static class EditTextHelper
    {
        // An amount as typed (any of '.' or ',' as decimal point, spaces between groups) in the current culture's form.
        public static string FormatWithCulture(string amountText)
        {
            if (string.IsNullOrEmpty(amountText))
            {
                return amountText;
            }

            var separator = Text.CurrentNumberFormat.NumberDecimalSeparator;
            return amountText.Replace(" ", string.Empty).Replace("\u00A0", string.Empty)
                .Replace(".", separator).Replace(",", separator);
        }

        // Sets the largest text size from maxSp down to minSp at which the text fits maxWidthPx (0: the view's width).
        public static void ScaleTextSize(this TextView view, int maxSp, int minSp, int maxWidthPx = 0)
        {
            var width = maxWidthPx > 0 ? maxWidthPx : view.Width;
            var paint = new Paint();
            var size = maxSp;
            for (; size > minSp; size--)
            {
                paint.TextSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, size, view.Resources.DisplayMetrics);
                if (width <= 0 || paint.MeasureText(view.Text ?? string.Empty) <= width)
                {
                    break;
                }
            }
            view.SetTextSize(ComplexUnitType.Sp, size);
        }
    }
}
