/*
 * Provides the asynchronous client call for the ShowFinanceAnalytic method and the event arguments
 * that carry its result. ShowFinanceAnalyticAsync hands the request to the base class's CallAsync
 * with a cached callback; when the call finishes, that callback raises
 * ShowFinanceAnalyticCompleted with the response, error, cancellation flag and user state taken
 * from the CallState. Deserialize maps the method name back to the parser for the result message.
 */
using Google.ProtocolBuffers;
using System;
using System.IO;
using System.Threading;
namespace Proto {
    #region Events
    public class ShowFinanceAnalyticCompletedEventArgs : CallCompletedEventArgs {
        ShowFinanceAnalyticResult response;

        public ShowFinanceAnalyticCompletedEventArgs(ShowFinanceAnalyticResult response, Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
            this.response = response;
        }
        public ShowFinanceAnalyticResult Response {
            get {
                // RaiseExceptionIfNecessary runs before the response is returned, on every read of
                // this property.
                RaiseExceptionIfNecessary();
                return response;
            }
        }
        /// <summary>
        /// True whenever a response object was supplied, whether or not an error is also set.
        /// </summary>
        public override bool HasResponse {
            get { return response != null; }
        }
    }

    #endregion

    #region Service Client

    public class FinanceAnalyticServiceClient : ServiceClientBase<FinanceAnalyticServiceClient> {
        /// <summary>
        /// Created on the first call and reused by later calls.
        /// </summary>
        SendOrPostCallback onShowFinanceAnalyticCompletedDelegate;

        public event EventHandler<ShowFinanceAnalyticCompletedEventArgs> ShowFinanceAnalyticCompleted;
        private void OnShowFinanceAnalyticCompleted(object state) {
            // With no subscribers the result is dropped; the as cast leaves Response null if the
            // stored response is some other message type.
            if (ShowFinanceAnalyticCompleted != null) {
                CallState callState = state as CallState;
                ShowFinanceAnalyticCompleted(this, new ShowFinanceAnalyticCompletedEventArgs(callState.Response as ShowFinanceAnalyticResult, callState.Error, callState.Cancelled, callState.UserState));
            }
        }

        public FinanceAnalyticServiceClient() {
        }

        public void ShowFinanceAnalyticAsync(ShowFinanceAnalyticRequest request) {
            ShowFinanceAnalyticAsync(request, null);
        }
        public void ShowFinanceAnalyticAsync(ShowFinanceAnalyticRequest request, object userState) {
            if (onShowFinanceAnalyticCompletedDelegate == null) {
                onShowFinanceAnalyticCompletedDelegate = OnShowFinanceAnalyticCompleted;
            }
            // This method name must match, after lowercasing, the name Deserialize switches on.
            CallAsync("ShowFinanceAnalytic", request, userState, onShowFinanceAnalyticCompletedDelegate);
        }



        protected override IMessageLite Deserialize(Stream input, string method) {
            // Matching ignores case; any method name without a case here yields null.
            switch (method.ToLowerInvariant()) {
                case "showfinanceanalytic":
                    return ShowFinanceAnalyticResult.ParseFrom(input);
            }
            return null;
        }
    }

    #endregion

    }
