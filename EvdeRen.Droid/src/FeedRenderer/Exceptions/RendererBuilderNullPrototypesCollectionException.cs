/*
 * SetPrototypes throws this for a null prototype list, which is then left unassigned.
 */
using System;
using Android.Runtime;

namespace FeedRenderer.Exceptions
{
    public class RendererBuilderNullPrototypesCollectionException : Exception
    {
        public RendererBuilderNullPrototypesCollectionException(string message)
            : base(message)
        {
        }
    }
}
