/*
 * Asks for remote config updates for a timestamp and delivers the result through a completion
 * delegate.
 */
namespace Logic.RemoteConfig.Protocol
{
    public interface IRemoteConfigProtocol
    {
        void GetUpdates(long timestamp, GetRemoteConfigUpdatesCompletedDelegate onCompleted);
    }
}
