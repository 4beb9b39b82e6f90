/*
 * Requests remote configuration updates for a timestamp and routes each completion to the callback
 * that was given with that request.
 */
using System;
using System.Collections.Generic;
using Proto;
using Logic.RemoteConfig.States;

namespace Logic.RemoteConfig.Protocol
{
    public class RemoteConfigProtocol : IRemoteConfigProtocol
    {
        private readonly RemoteConfigServiceClient remoteConfigClient;
        private readonly IEnumerable<Settings.IRemoteSetting> remoteSettings;

        public RemoteConfigProtocol ()
        {
            remoteConfigClient = new RemoteConfigServiceClient ();
            SbuscribeServiceClients ();
        }

        private void SbuscribeServiceClients ()
        {
            remoteConfigClient.GetRemoteConfigUpdatesCompleted +=
                GetRemoteConfigUpdatesCompleted;
        }

        public void GetUpdates (long timestamp, GetRemoteConfigUpdatesCompletedDelegate onCompleted)
        {
            var builder = GetRemoteConfigRequest.CreateBuilder ();
            builder.SetTimestamp (timestamp);
            // The callback travels in the call's user state instead of a field, so overlapping
            // GetUpdates calls each reach their own delegate.
            var state = new GetRemoteConfigState { Callback = onCompleted };

            // Timestamp is set just above, so BuildPartial, which skips the required-field check,
            // still yields a request carrying its one required field.
            remoteConfigClient.GetRemoteConfigUpdatesAsync (builder.BuildPartial (), state);
        }

        /// <summary>
        /// Static and shared by every call on this client; it logs, then ignores completions that
        /// lack a GetRemoteConfigState or a callback.
        /// </summary>
        private static void
        GetRemoteConfigUpdatesCompleted (object sender, GetRemoteConfigUpdatesCompletedEventArgs e)
        {
            Console.WriteLine (
                "*** RemoteConfigProtocol :: GetRemoteConfigUpdatesCompleted, HasResponse = {0}, Result = {1}",
                e.HasResponse, e.Result);

            var state = e.UserState as GetRemoteConfigState;
            if (state == null)
                return;
            var callback = state.Callback;
            if (callback == null)
                return;
            callback (e);
        }
    }
}
