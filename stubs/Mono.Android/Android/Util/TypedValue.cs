// Stand-in of Android (Mono.Android): a resolved value; a dimension's Data is (whole value << 8) | unit,
// a reference's ResourceId is the id it names.
using System;

namespace Android.Util
{
    public class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }

        public int ResourceId { get; set; }

        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            return unit == ComplexUnitType.Px ? value : value * metrics.Density;
        }

        public static int ComplexToDimensionPixelSize(int data, DisplayMetrics metrics)
        {
            return (int)Math.Round(ApplyDimension((ComplexUnitType)(data & 0xf), data >> 8, metrics));
        }
    }
}
