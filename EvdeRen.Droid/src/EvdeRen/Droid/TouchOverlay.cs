using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid
{
    // A transparent layer over the bands that takes each touch starting on a band and hands the whole
    // gesture to that band, or to the coin overlay once a coin has been taken out.
    public class TouchOverlay : View
    {
        private PanelView touchedPanel;

        public TouchOverlay(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public TouchOverlay(Context context) : base(context)
        {
            var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            layoutParams.AddRule(LayoutRules.Below, Resource.Id.MainToolbar);
            LayoutParameters = layoutParams;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            var screen = MainScreenActivity.Current;
            // The band's items may turn the event into a cancel for the rest of their chain.
            var action = e.Action;
            if (action == MotionEventActions.Down)
            {
                touchedPanel = FindPanel(e, screen.SmsDistributionPanel, screen.IncomePanel, screen.AccountPanel, screen.ExpensePanel);
            }
            if (touchedPanel == null)
            {
                return false;
            }

            if (screen.CoinOverlay.IsActive)
            {
                screen.CoinOverlay.OnTouchEvent(e);
            }
            else
            {
                touchedPanel.OnTouchEvent(e);
            }

            if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
            {
                touchedPanel = null;
            }
            return true;
        }

        private static PanelView FindPanel(MotionEvent e, params PanelView[] panels)
        {
            foreach (var panel in panels)
            {
                if (TouchHelper.IsTouchInsideInnerLayout(e, panel))
                {
                    return panel;
                }
            }
            return null;
        }
    }
}
