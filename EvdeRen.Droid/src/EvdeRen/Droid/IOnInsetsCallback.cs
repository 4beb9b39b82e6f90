/*
 * Callback that receives changed window insets as a Rect holding one size per edge: left, top,
 * right and bottom.
 */
using Android.Graphics;

namespace EvdeRen.Droid
{
	public interface IOnInsetsCallback
	{
		void OnInsetsChanged(Rect insets);
	}
}
