/*
 * This plain Exception subclass only passes its message to the base constructor.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererAdapterNullRendererBuilderException : Exception
    {
        public RendererAdapterNullRendererBuilderException(string message)
            : base(message)
        {
        }
    }
}
