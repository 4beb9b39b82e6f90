/*
 * This plain Exception subclass only forwards its message to Exception.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullContentException : Exception
    {
        public RendererBuilderNullContentException(string message)
            : base(message)
        {
        }
    }
}
