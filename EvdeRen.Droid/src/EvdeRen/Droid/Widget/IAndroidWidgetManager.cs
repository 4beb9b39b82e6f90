/*
 * Widget calculator input: apply a CalcAction, read the current amount as text, finish with Done.
 */
using Android.Content;

namespace EvdeRen.Droid.Widget
{
	public interface IAndroidWidgetManager
	{
		void HandleCalcBtn(CalcAction calcAction);
		string GetCurrentAmount();
		void HandleDoneBtn(Context context);
	}
}
