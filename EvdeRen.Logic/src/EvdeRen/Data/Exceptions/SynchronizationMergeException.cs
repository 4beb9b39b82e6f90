using System;

namespace EvdeRen.Data.Exceptions
{
    // A record from the server that could not be merged into the local data.
    public class SynchronizationMergeException : Exception
    {
        public SynchronizationMergeException(string message) : base(message)
        {
        }
    }
}
