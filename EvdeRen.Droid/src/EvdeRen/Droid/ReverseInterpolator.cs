/*
 * Plays an animator backwards by mapping input t to |1 - t|, so 0 becomes 1 and 1 becomes 0.
 */
using Android.Animation;
using Android.Views.Animations;
using Java.Lang;


namespace EvdeRen.Droid
{
    public class ReverseInterpolator : Object, IInterpolator, ITimeInterpolator
    {
        public float GetInterpolation(float input)
        {
            return System.Math.Abs(1.0f - input);
        }
     }
}
