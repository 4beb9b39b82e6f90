/*
 * Renders an empty card. It inflates a blank layout and binds injected views, but registers no
 * listeners and does no per-view setup.
 */
using System;
using Android.Views;
using EvdeRen.Droid;
using Com.Lilarcor.Cheeseknife;
using Feed.Renderer;
using Logic.Feed.Cards;

namespace Feed.Ui.Renderers
{
    public class BlankCardRenderer:Renderer<ICard>
    {
        public BlankCardRenderer(IntPtr ptr, Android.Runtime.JniHandleOwnership jni) : base()
        {
        }

        public BlankCardRenderer()
        { 
        }

        protected override View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
        {
            var rootView = layoutInflater.Inflate(Resource.Layout.BlankCardLayout, parent, false);
            Cheeseknife.Inject(this, rootView);
            return rootView;
        }

        protected override void HookListeners(View rootView)
        {
           
        }

        protected override void SetUpView(View rootView)
        {

        }

        public override void Render()
        {
            // Rendering only paints the root view with the perano color resource, so every bound
            // card looks the same whatever its content.
            RootView.SetBackgroundColor (GetActivity().Resources.GetColor (Resource.Color.perano));
        }

    }
}
