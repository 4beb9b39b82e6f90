namespace Evderen.Logic.Synchronization.Mergers
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Apply changes from server to local data
    /// </summary>
    public interface IMerger<T>
    {
        void Merge(IEnumerable<T> entities, Action itemProcessedCallback = null);
    }
}
