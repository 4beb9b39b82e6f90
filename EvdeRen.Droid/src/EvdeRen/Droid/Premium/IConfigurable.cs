/*
 * Groups three premium-area types: a Left/Right Direction, a pitch page touch callback, and a
 * factory that builds the premium activity Intent for the screen it was opened from.
 */
using Android.Content;

namespace EvdeRen.Droid.Premium
{
    public enum Direction
    {
        Left,
        Right
    }

	public interface IPitchPageTouchListener
	{
		void OnTouch();
	}

	public interface IPremiumActivityIntentFactory
	{
		Intent Create(Context context, global::EvdeRen.Premium.PremiumFromScreenEnum fromScreen);
	}
}
