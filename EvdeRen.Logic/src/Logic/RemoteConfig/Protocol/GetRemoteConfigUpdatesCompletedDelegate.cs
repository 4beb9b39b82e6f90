/*
 * Callback type that receives the result arguments of a remote config updates request.
 */
namespace Logic.RemoteConfig.Protocol
{
    using Proto;

    public delegate void GetRemoteConfigUpdatesCompletedDelegate(GetRemoteConfigUpdatesCompletedEventArgs agrs);
}
