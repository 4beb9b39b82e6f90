/*
 * Carries the outcome of an asynchronous SMS send call. The base event data holds the response,
 * error, cancellation flag and user state, and the Response getter rethrows any stored error
 * before it returns the ServerSmsResult.
 */
using System;
using Proto;
using Google.ProtocolBuffers;

namespace Proto {
    public class SendSmsToServerCompletedEventArgs : CallCompletedEventArgs {
        private ServerSmsResult response;

        public SendSmsToServerCompletedEventArgs(
            Proto.ServerSmsResult response,
            System.Exception exception,
            bool cancelled,
            object userState) : 
                base(response, exception, cancelled, userState) {
            this.response = response;
        }

        public ServerSmsResult Response {
            get {
                this.RaiseExceptionIfNecessary();
                return this.response;
            }
        }

        public override bool HasResponse {
            get {
                // A null response reports false, whatever the cause.
                return !(this.response == null);
            }
        }
    }
}
