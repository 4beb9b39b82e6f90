/*
 * Exception that only forwards a message to System.Exception; it exists so the item-type mismatch
 * case can be caught by type.
 */
using System;

namespace FeedRenderer.Exceptions
{
    public class RendererAdapterGetItemTypeMismatchException : Exception
    {
		public RendererAdapterGetItemTypeMismatchException(string message)
            : base(message)
        {
        }
    }
}
