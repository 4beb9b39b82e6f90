/*
 * Sizes the expense band in whole item lines and anchors it under the account panel. The
 * constructor picks four or three lines from the saved setting. Update sets Height before the base
 * update, so the band's layout parameters are rebuilt for the new line count first.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using EvdeRen.Logic;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    // The bottom band: expenses, three lines high, or four while the income band is hidden.
    public class ExpensePanelView : CategoriesPanelView
    {
        public ExpensePanelView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public ExpensePanelView(Context context)
            : base(context, Ids.ExpensePanel, CategoryType.Expense, LinesHeight(IoCContainer.Container.Resolve<ISettingsService>().IncomePanelMinimized ? 4 : 3))
        {
        }

        /// <summary>
        /// This hides the base Update rather than overriding it, so it runs only when called
        /// through an ExpensePanelView reference.
        /// </summary>
        public new void Update(bool rearrangeOnly, int linesCount, bool afterActionExpand)
        {
            // Setting Height rebuilds LayoutParameters through GenerateLayoutParams; for example,
            // 4 lines of 120 px items give 480 px.
            Height = LinesHeight(linesCount);
            base.Update(rearrangeOnly, linesCount, afterActionExpand);
        }

        protected override RelativeLayout.LayoutParams GenerateLayoutParams()
        {
            var layoutParams = base.GenerateLayoutParams();
            // Adds a second rule to the base rule of lying below the main toolbar.
            layoutParams.AddRule(LayoutRules.Below, Ids.AccountPanel);
            return layoutParams;
        }

        private static int LinesHeight(int linesCount)
        {
            return linesCount * MultipleScreens.ItemHeight;
        }
    }
}
