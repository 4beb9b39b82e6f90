/*
 * Triggers a fetch of remote configuration updates and returns nothing to the caller.
 */
namespace Logic.RemoteConfig
{
    public interface IRemoteConfigService
    {
        void GetUpdates();
    }
}
