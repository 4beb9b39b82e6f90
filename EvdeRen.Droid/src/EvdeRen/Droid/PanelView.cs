using System;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace EvdeRen.Droid
{
    // A full-width band of the main screen, stacked under the toolbar in the screen's RelativeLayout.
    public abstract class PanelView : RelativeLayout
    {
        private int height;

        protected PanelView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected PanelView(Context context) : base(context)
        {
        }

        // The band's height in pixels; setting it places the band anew.
        public new int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
                LayoutParameters = GenerateLayoutParams();
            }
        }

        protected virtual RelativeLayout.LayoutParams GenerateLayoutParams()
        {
            var layoutParams = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, height);
            layoutParams.AddRule(LayoutRules.Below, Resource.Id.MainToolbar);
            return layoutParams;
        }

        // Called when what the band holds is shown or hidden.
        protected virtual void OnContentVisibleChanged(bool contentVisible)
        {
        }
    }
}
