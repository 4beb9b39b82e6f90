/*
 * Base class for card renderers. A prototype is cloned with Copy, the clone builds its view in
 * OnCreate, and Render later draws whatever content OnCreate or SetContent stored. OnCreate fixes
 * the order: inflate, tag the view, set up the view, hook listeners; subclasses supply each step.
 * The helpers get the context, resources and activity from RootView and return null (black for
 * colours) before inflation.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using FeedRenderer.Exceptions;

namespace Feed.Renderer
{
    public abstract class Renderer<T> : Java.Lang.Object, Java.Lang.ICloneable where T : class
    {
        /// <summary>
        /// The content may be null right after OnCreate, because the builder passes default(T).
        /// </summary>
        T content;

        protected Renderer()
        {
        }

        protected Renderer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected abstract View Inflate(LayoutInflater layoutInflater, ViewGroup parent);

        protected abstract void HookListeners(View rootView);

        protected abstract void SetUpView(View rootView);

        public abstract void Render();

        public void OnCreate(T content, LayoutInflater layoutInflater, ViewGroup parent)
        {
            this.content = content;
            RootView = Inflate(layoutInflater, parent);

            // The throw guarantees that no created renderer lacks a root view.
            if (RootView == null)
            {
                throw new RendererNullInflatedViewException("inflated view can't be null");
            }

            // Tagging the view with this renderer lets code holding only the view find its
            // renderer.
            RootView.Tag = this;

            SetUpView(RootView);

            HookListeners(RootView);
        }

        protected Context GetContext()
        {
            return RootView != null ? RootView.Context : null;
        }

        protected T GetContent()
        {
            return content;
        }

        protected Color GetColor(int resId)
        {
            var resources = GetResources();
            // Black is returned when there are no resources yet, for example before OnCreate has
            // run.
            return resources != null ? resources.GetColor(resId) : Color.Black;
        }

        protected Resources GetResources()
        {
            var context = GetContext();
            return context != null ? context.Resources : null;
        }

        protected AppCompatActivity GetActivity()
        {
            return GetContext() as AppCompatActivity;
        }

        public View RootView { get; private set; }

        public void SetContent(T content)
        {
            this.content = content;
        }

        public Renderer<T> Copy()
        {
            Renderer<T> copiedRenderer = null;
            try
            {
                // When cloning throws RendererCloneNotSupportedException, the message is printed
                // and Copy returns null.
                copiedRenderer = (Renderer<T>) Clone();
            }
            catch (RendererCloneNotSupportedException)
            {
                Console.WriteLine("Renderer All your renderers should be clonables.");
            }

            return copiedRenderer;
        }
    }
}
