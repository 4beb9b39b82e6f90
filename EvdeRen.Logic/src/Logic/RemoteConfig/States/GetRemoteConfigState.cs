/*
 * Carries one request's completion callback through the client's user-state slot.
 */
namespace Logic.RemoteConfig.States
{
    public class GetRemoteConfigState
    {
        public Protocol.GetRemoteConfigUpdatesCompletedDelegate Callback { get; set; }

        public GetRemoteConfigState ()
        {
        }
    }
}
