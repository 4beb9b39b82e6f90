/*
 * RendererBuilder throws this when BuildRendererViewHolder runs without a LayoutInflater.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullLayoutInflaterException : Exception
    {
        public RendererBuilderNullLayoutInflaterException(string message)
            : base(message)
        {
        }
    }
}
