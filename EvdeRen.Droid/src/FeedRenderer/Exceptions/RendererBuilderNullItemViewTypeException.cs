/*
 * RendererBuilder throws this when the chosen renderer type matches no prototype in its list.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullItemViewTypeException : Exception
    {
        public RendererBuilderNullItemViewTypeException(string message)
            : base(message)
        {        
        }
    }
}
