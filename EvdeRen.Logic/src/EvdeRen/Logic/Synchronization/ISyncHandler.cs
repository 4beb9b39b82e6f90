namespace EvdeRen.Logic.Synchronization
{
    using Proto;

    /// <summary>
    /// Handles messages from server into local storage.
    /// </summary>
    public interface ISyncHandler
    {
        void Handle(SyncResult response, long localSyncTimestamp);
    }
}
