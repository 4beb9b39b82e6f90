/*
 * This exception carries only its message and adds no data or behaviour.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullBindingTypesException : Exception
    {
        public RendererBuilderNullBindingTypesException(string message)
            : base(message)
        {
        }
    }
}
