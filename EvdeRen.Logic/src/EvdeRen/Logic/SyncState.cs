/*
 * Holds the callback to run when a sync completes, plus the local sync timestamp.
 */
namespace EvdeRen.Logic
{
    using System;

    public class SyncState
    {
        public SyncState()
        {
        }

        public Action<Proto.SyncCompletedEventArgs> Callback { get; set; }

        public long LocalSyncTimestamp { get; set; }
    }
}
