/*
 * Renderer.Copy catches this, logs it and returns null instead of a copy.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererCloneNotSupportedException : Exception
    {
        public RendererCloneNotSupportedException(string message) : base(message)
        {
        }
    }
}
