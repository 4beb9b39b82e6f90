/*
 * RendererBuilder throws this when BuildRendererViewHolder runs without a parent.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullParentException : Exception
    {
        public RendererBuilderNullParentException(string message)
            : base(message)
        {
        }
    }
}
