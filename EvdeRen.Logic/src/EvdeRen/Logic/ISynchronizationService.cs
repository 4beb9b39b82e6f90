/*
 * Runs synchronization, optionally wiping local data first, and reports its running state and
 * changes.
 */
namespace EvdeRen.Logic
{
    public interface ISynchronizationService
    {
        event System.Action SyncStateChanged;
        bool IsRunning { get; }
        /// <summary>
        /// Both arguments are optional; force defaults to false.
        /// </summary>
        void DeleteLocalDataAndSync(System.Action<Proto.SyncCompletedEventArgs> onCompleted = null, bool force = false);
        void Synchronize(System.Action<Proto.SyncCompletedEventArgs> onCompleted = null);
        void ResetSyncSettings();
    }
}
