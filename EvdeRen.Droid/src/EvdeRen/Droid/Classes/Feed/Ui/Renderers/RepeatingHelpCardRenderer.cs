/*
 * Renders a feed card as a help banner that shows the current localized banner title. Inflate
 * builds the view from the banner layout without attaching it to the parent, then binds helpText
 * through Cheeseknife, so Render depends on Inflate having run first. The listener and setup hooks
 * do nothing.
 */
using System;
using Android.Views;
using Feed.Renderer;
using Logic.Feed.Cards;
using Com.Lilarcor.Cheeseknife;
using Android.Widget;

namespace EvdeRen.Droid.Classes.Feed.Ui.Renderers
{
    public class RepeatingHelpCardRenderer : Renderer<ICard>
    {
        [InjectView(Resource.Id.repeatHelpBannerText)]
        TextView helpText;

        /// <summary>
        /// Delegates to the parameterless constructor and does not use the handle or ownership
        /// arguments.
        /// </summary>
        public RepeatingHelpCardRenderer(IntPtr ptr, Android.Runtime.JniHandleOwnership jni) : this()
        {
        }

        public RepeatingHelpCardRenderer() : base()
        {
        }

        public override void Render()
        {
            this.helpText.Text = EvdeRen.Data.Text.Current.RepeatingHelpBannerTitle;
        }

        protected override void HookListeners(View rootView)
        {
        }

        protected override View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
        {
            var view = layoutInflater.Inflate(Resource.Layout.repeating_help_banner, parent, false);
            Cheeseknife.Inject(this, view);
            return view;
        }

        protected override void SetUpView(View rootView)
        {
        }
    }
}
