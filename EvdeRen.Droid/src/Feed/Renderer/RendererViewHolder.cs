/*
 * Ties a renderer to RecyclerView recycling: the holder's item view is the renderer's RootView, so
 * OnCreate must run before construction.
 */
using Android.Support.V7.Widget;

namespace Feed.Renderer
{
    public class RendererViewHolder<T> : RecyclerView.ViewHolder where T : class
    {
        readonly Renderer<T> renderer;

        public RendererViewHolder(Renderer<T> renderer) : base(renderer.RootView)
        {
            this.renderer = renderer;
        }

        public Renderer<T> GetRenderer()
        {
            return renderer;
        }
    }
}
