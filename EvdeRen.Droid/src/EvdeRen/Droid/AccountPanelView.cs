using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid
{
    // The middle band: accounts, under the income band (or under the toolbar while that is hidden).
    public class AccountPanelView : CategoriesPanelView
    {
        private readonly View shadow;

        public AccountPanelView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public AccountPanelView(Context context)
            : base(context, Ids.AccountPanel, CategoryType.Account, MultipleScreens.AccountPanelHeight)
        {
            shadow = new View(context);
            shadow.LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, MultipleScreens.DpToPx(4));
            shadow.SetBackgroundColor(Color.Argb(0x40, 0, 0, 0));
            shadow.Visibility = ViewStates.Gone;
            AddView(shadow);
        }

        // The band's top edge casts a shadow while the SMS band lies above it.
        public void UpdateShadowOnSmsPanelShow(bool smsModeOn)
        {
            shadow.Visibility = smsModeOn ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override RelativeLayout.LayoutParams GenerateLayoutParams()
        {
            var layoutParams = base.GenerateLayoutParams();
            layoutParams.AddRule(LayoutRules.Below, Ids.IncomePanel);
            return layoutParams;
        }
    }
}
