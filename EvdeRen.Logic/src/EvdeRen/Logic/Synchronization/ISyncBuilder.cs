/*
 * Builds a SyncRequest with no inputs, so all its content comes from the implementation's own
 * state.
 */
namespace EvdeRen.Logic.Synchronization
{
    using Proto;

    public interface ISyncBuilder
    {
        SyncRequest Build();
    }
}
