/*
 * Builds the income band with a fixed height from MultipleScreens, unlike the expense band, whose
 * height follows its line count.
 */
using System;
using Android.Content;
using Android.Runtime;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    // The top band: the sources of income.
    public class IncomePanelView : CategoriesPanelView
    {
        public IncomePanelView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public IncomePanelView(Context context)
            : base(context, Ids.IncomePanel, CategoryType.Income, MultipleScreens.IncomePanelHeight)
        {
        }
    }
}
