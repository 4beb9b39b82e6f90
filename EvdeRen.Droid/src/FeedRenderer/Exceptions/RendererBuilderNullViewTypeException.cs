/*
 * RendererBuilder throws this when the view type passed to WithViewType is -1.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullViewTypeException : Exception
    {
        public RendererBuilderNullViewTypeException(string message)
            : base(message)
        {
        }
    }
}
