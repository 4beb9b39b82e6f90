using System;

namespace EvdeRen.Droid
{
    // A touch-handling crash of the paged scroll views, rethrown with the state logged before it.
    public class EvdeRen1160Exception : Exception
    {
        public EvdeRen1160Exception(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
