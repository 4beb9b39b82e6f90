/*
 * Renderer.OnCreate throws this when Inflate returns null, so no renderer exists without a view.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererNullInflatedViewException : Exception
    {
        public RendererNullInflatedViewException(string message)
            : base(message)
        {
        }
    }
}
