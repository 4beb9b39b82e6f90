/*
 * Coin progress view: set its category and expense color, read progress as a float, and expose its
 * views, relative layout params and a placement tag string.
 */
using Android.Views;
using Android.Widget;
using EvdeRen.Data;

namespace MainScreen.Coins.Progress
{
    public interface ICoinProgressView
    {
        void SetCategory(Category category, Evderen.Services.CommonLogic.Enums.ExpenseColor color);
        float GetProgress();
        View GetImageProgress();
        View GetView();
        RelativeLayout.LayoutParams GetLayoutParams();
        string GetViewTagToPlaceUnder();
    }
}
