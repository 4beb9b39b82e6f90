/*
 * RendererBuilder throws this when GetPrototypeClass returns null for some content.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullTypeException : Exception
    {
        public RendererBuilderNullTypeException(string message)
            : base(message)
        {
        }
    }
}
