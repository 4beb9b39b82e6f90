/*
 * This exception carries only its message, with no added data or behaviour.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererAdapterNullViewHolderException : Exception
    {
        public RendererAdapterNullViewHolderException(string message)
            : base(message)
        {
        }
    }
}
