/*
 * This plain Exception subclass only forwards its message to the base constructor.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullRendererException : Exception
    {
        public RendererBuilderNullRendererException(string message)
            : base(message)
        {
        }
    }
}
