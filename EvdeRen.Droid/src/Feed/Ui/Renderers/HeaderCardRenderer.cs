/*
 * Renders a feed section header that shows the date of a HeaderCardModel. Inflate binds the date
 * TextView through Cheeseknife, SetUpView sets its typeface once per created view, and Render
 * writes the formatted date each time it is called with new content.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Animation;
using Android.Views.Animations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Support.V4.App;
using Com.Lilarcor.Cheeseknife;
using EvdeRen.Data;
using EvdeRen.Droid;
using Evderen.Services.CommonLogic.Enums;
using Feed.Model;
using Feed.Renderer;
using Logic.Feed.Cards;
using Ui.Renderes.Exceptions;

namespace Feed.Ui.Renderers
{
    public class HeaderCardRenderer : Renderer<ICard>
    {
        [InjectView(Resource.Id.feedHeaderCardDatePreview)]
        TextView dateTimeString;

        /// <summary>
        /// Xamarin.Android uses this handle constructor when it wraps an existing Java object.
        /// </summary>
        public HeaderCardRenderer(IntPtr ptr, JniHandleOwnership jni)
        {
        }

        public HeaderCardRenderer()
        {
        }

        protected override View Inflate(Android.Views.LayoutInflater layoutInflater, ViewGroup parent)
        {
            // attachToRoot is false because the RecyclerView adds the item view itself.
            var view = layoutInflater.Inflate(Resource.Layout.FeedHeaderCardLayout, parent, false);

            Cheeseknife.Inject(this, view);

            return view;
        }

        protected override void HookListeners(View rootView)
        {
        }

        protected override void SetUpView(View rootView)
        {
            dateTimeString.Typeface = TypeFaces.GetTypeFace(rootView.Context, "Roboto-Medium.ttf");
        }

        public override void Render()
        {
            // Content of any other card type throws instead of rendering a wrong layout.
            var cardContent = GetContent() as HeaderCardModel;

            if (cardContent == null)
            {
                throw new RendererContentTypeMismatchException(string.Format(
                    "Header render can't render instances of {0}", GetContent().GetType()));
            }

            dateTimeString.Text = cardContent.Date.ToFeedHeaderDate();
        }
    }
}
