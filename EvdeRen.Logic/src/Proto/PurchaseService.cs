/*
 * Implements the client side of a purchase service: five async operations, each with a completion
 * event, a cached callback and an event-args type that carries the typed response. A call passes
 * an operation name, the request and user state to CallAsync in ServiceClientBase, and the
 * matching callback later wraps the resulting CallState into event args for subscribers.
 * Deserialize, overridden for the base class, maps each operation name to its response parser, so
 * the names given to CallAsync must match its lowercase cases.
 */
using System;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using Proto;
using EvdeRen.Logic.IoCContainer;

namespace Proto
{
    /// <summary>
    /// Holds the outcome of a ConfirmPurchase call; the classes below repeat this pattern, each
    /// with its own response type.
    /// </summary>
    public class ConfirmPurchaseCompletedEventArgs : CallCompletedEventArgs
    {      
        private ConfirmPurchaseResult response;

        public ConfirmPurchaseResult Response 
        { 
            get
            {
                // The base class's RaiseExceptionIfNecessary runs on every read of Response before
                // the stored result is returned.
                RaiseExceptionIfNecessary();
                return response;
            }
        }		

        public override bool HasResponse 
        { 
            // False when the call produced no result, or when the result was not a
            // ConfirmPurchaseResult, since the callback casts it with as.
            get { return !Object.ReferenceEquals(response, null); }
        }

        /// <summary>
        /// The response goes to the base constructor and is also kept here in its typed form for
        /// the Response property.
        /// </summary>
        public ConfirmPurchaseCompletedEventArgs(ConfirmPurchaseResult response, Exception exception, Boolean cancelled, Object userState) :
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
    }
	
	public class ConfirmProtoCompletedEventArgs : CallCompletedEventArgs
    {      
        private ConfirmResult response;

        public ConfirmResult Response 
        { 
            get
            {
                RaiseExceptionIfNecessary();
                return response;
            }
        }		

        public override bool HasResponse 
        { 
            get { return !Object.ReferenceEquals(response, null); }
        }

        public ConfirmProtoCompletedEventArgs(ConfirmResult response, Exception exception, Boolean cancelled, Object userState) :
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
    }
	
	public class ConfirmAndroidCompletedEventArgs : CallCompletedEventArgs
    {      
        private ConfirmAndroidResult response;

        public ConfirmAndroidResult Response 
        { 
            get
            {
                RaiseExceptionIfNecessary();
                return response;
            }
        }		

        public override bool HasResponse 
        { 
            get { return !Object.ReferenceEquals(response, null); }
        }

        public ConfirmAndroidCompletedEventArgs(ConfirmAndroidResult response, Exception exception, Boolean cancelled, Object userState) :
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
    }
	
	/// <summary>
	/// Uses ConfirmResult, the same response type as ConfirmProto, matching the parser Deserialize
	/// picks for confirmapple.
	/// </summary>
	public class ConfirmAppleCompletedEventArgs : CallCompletedEventArgs
    {      
        private ConfirmResult response;

        public ConfirmResult Response 
        { 
            get
            {
                RaiseExceptionIfNecessary();
                return response;
            }
        }		

        public override bool HasResponse 
        { 
            get { return !Object.ReferenceEquals(response, null); }
        }

        public ConfirmAppleCompletedEventArgs(ConfirmResult response, Exception exception, Boolean cancelled, Object userState) :
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
    }
	
	public class GetAvailablePurchaseOffersCompletedEventArgs : CallCompletedEventArgs
    {      
        private GetAvailablePurchaseOffersResult response;

        public GetAvailablePurchaseOffersResult Response 
        { 
            get
            {
                RaiseExceptionIfNecessary();
                return response;
            }
        }		

        public override bool HasResponse 
        { 
            get { return !Object.ReferenceEquals(response, null); }
        }

        public GetAvailablePurchaseOffersCompletedEventArgs(GetAvailablePurchaseOffersResult response, Exception exception, Boolean cancelled, Object userState) :
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
    }

    public class PurchaseServiceClient : ServiceClientBase<PurchaseServiceClient>
    {
        public event EventHandler<ConfirmPurchaseCompletedEventArgs> ConfirmPurchaseCompleted;
        /// <summary>
        /// Created on the first call and reused after that, so later calls hand CallAsync the same
        /// delegate instance.
        /// </summary>
        private System.Threading.SendOrPostCallback onConfirmPurchaseCompletedDelegate;

        private void OnConfirmPurchaseCompleted(object state)
        {
            // With no subscribers the result is dropped; otherwise state is read as a CallState
            // and its response is cast to ConfirmPurchaseResult, giving null for any other type.
            if (ConfirmPurchaseCompleted != null)
            {
				CallState callState = state as CallState;
                ConfirmPurchaseCompleted(this, new ConfirmPurchaseCompletedEventArgs(callState.Response as ConfirmPurchaseResult,callState.Error,
                    callState.Cancelled, callState.UserState));
            }
        }

        /// <summary>
        /// Same as the two-argument overload, with a null user state.
        /// </summary>
        public void ConfirmPurchaseAsync (ConfirmPurchaseRequest request)
        {
            this.ConfirmPurchaseAsync(request, null);
        }

        public void ConfirmPurchaseAsync (ConfirmPurchaseRequest request, object userState)
        {
            if (onConfirmPurchaseCompletedDelegate == null)
            {
                onConfirmPurchaseCompletedDelegate = OnConfirmPurchaseCompleted;
            }

            // "ConfirmPurchase" is the key that Deserialize lowercases to choose
            // ConfirmPurchaseResult as the parser; the user state is later read back from
            // CallState.UserState into the event args.
            CallAsync("ConfirmPurchase", request, userState, onConfirmPurchaseCompletedDelegate);
        }

        public event EventHandler<ConfirmProtoCompletedEventArgs> ConfirmProtoCompleted;
        private System.Threading.SendOrPostCallback onConfirmProtoCompletedDelegate;

        private void OnConfirmProtoCompleted(object state)
        {
            if (ConfirmProtoCompleted != null)
            {
				CallState callState = state as CallState;
                ConfirmProtoCompleted(this, new ConfirmProtoCompletedEventArgs(callState.Response as ConfirmResult,callState.Error,
                    callState.Cancelled, callState.UserState));
            }
        }

        public void ConfirmProtoAsync (ConfirmRequest request)
        {
            this.ConfirmProtoAsync(request, null);
        }

        public void ConfirmProtoAsync (ConfirmRequest request, object userState)
        {
            if (onConfirmProtoCompletedDelegate == null)
            {
                onConfirmProtoCompletedDelegate = OnConfirmProtoCompleted;
            }

            // Replies to "ConfirmProto" are parsed as ConfirmResult by Deserialize.
            CallAsync("ConfirmProto", request, userState, onConfirmProtoCompletedDelegate);
        }

        public event EventHandler<ConfirmAndroidCompletedEventArgs> ConfirmAndroidCompleted;
        private System.Threading.SendOrPostCallback onConfirmAndroidCompletedDelegate;

        private void OnConfirmAndroidCompleted(object state)
        {
            if (ConfirmAndroidCompleted != null)
            {
				CallState callState = state as CallState;
                ConfirmAndroidCompleted(this, new ConfirmAndroidCompletedEventArgs(callState.Response as ConfirmAndroidResult,callState.Error,
                    callState.Cancelled, callState.UserState));
            }
        }

        public void ConfirmAndroidAsync (ConfirmAndroidRequest request)
        {
            this.ConfirmAndroidAsync(request, null);
        }

        public void ConfirmAndroidAsync (ConfirmAndroidRequest request, object userState)
        {
            if (onConfirmAndroidCompletedDelegate == null)
            {
                onConfirmAndroidCompletedDelegate = OnConfirmAndroidCompleted;
            }

            // Replies to "ConfirmAndroid" are parsed as ConfirmAndroidResult, the type the
            // completion callback casts to.
            CallAsync("ConfirmAndroid", request, userState, onConfirmAndroidCompletedDelegate);
        }

        public event EventHandler<ConfirmAppleCompletedEventArgs> ConfirmAppleCompleted;
        private System.Threading.SendOrPostCallback onConfirmAppleCompletedDelegate;

        private void OnConfirmAppleCompleted(object state)
        {
            if (ConfirmAppleCompleted != null)
            {
				CallState callState = state as CallState;
                ConfirmAppleCompleted(this, new ConfirmAppleCompletedEventArgs(callState.Response as ConfirmResult,callState.Error,
                    callState.Cancelled, callState.UserState));
            }
        }

        public void ConfirmAppleAsync (ConfirmAppleRequest request)
        {
            this.ConfirmAppleAsync(request, null);
        }

        public void ConfirmAppleAsync (ConfirmAppleRequest request, object userState)
        {
            if (onConfirmAppleCompletedDelegate == null)
            {
                onConfirmAppleCompletedDelegate = OnConfirmAppleCompleted;
            }

            // "ConfirmApple" replies share ConfirmResult with ConfirmProto, so both completion
            // events carry the same response type.
            CallAsync("ConfirmApple", request, userState, onConfirmAppleCompletedDelegate);
        }

        public event EventHandler<GetAvailablePurchaseOffersCompletedEventArgs> GetAvailablePurchaseOffersCompleted;
        private System.Threading.SendOrPostCallback onGetAvailablePurchaseOffersCompletedDelegate;

        private void OnGetAvailablePurchaseOffersCompleted(object state)
        {
            if (GetAvailablePurchaseOffersCompleted != null)
            {
				CallState callState = state as CallState;
                GetAvailablePurchaseOffersCompleted(this, new GetAvailablePurchaseOffersCompletedEventArgs(callState.Response as GetAvailablePurchaseOffersResult,callState.Error,
                    callState.Cancelled, callState.UserState));
            }
        }

        public void GetAvailablePurchaseOffersAsync (GetAvailablePurchaseOffersRequest request)
        {
            this.GetAvailablePurchaseOffersAsync(request, null);
        }

        public void GetAvailablePurchaseOffersAsync (GetAvailablePurchaseOffersRequest request, object userState)
        {
            if (onGetAvailablePurchaseOffersCompletedDelegate == null)
            {
                onGetAvailablePurchaseOffersCompletedDelegate = OnGetAvailablePurchaseOffersCompleted;
            }

            // Replies to "GetAvailablePurchaseOffers" are parsed as
            // GetAvailablePurchaseOffersResult by Deserialize.
            CallAsync("GetAvailablePurchaseOffers", request, userState, onGetAvailablePurchaseOffersCompletedDelegate);
        }

        /// <summary>
        /// Chooses a parser by operation name, ignoring case: "ConfirmApple" becomes "confirmapple"
        /// and parses a ConfirmResult, while any name not listed returns null instead of a message.
        /// </summary>
        protected override Google.ProtocolBuffers.IMessageLite Deserialize(Stream input, string method)
        {
            switch (method.ToLower())
            {
                case "confirmpurchase":
                    return Proto.ConfirmPurchaseResult.ParseFrom(input);
                case "confirmproto":
                    return Proto.ConfirmResult.ParseFrom(input);
                case "confirmandroid":
                    return Proto.ConfirmAndroidResult.ParseFrom(input);
                case "confirmapple":
                    return Proto.ConfirmResult.ParseFrom(input);
                case "getavailablepurchaseoffers":
                    return Proto.GetAvailablePurchaseOffersResult.ParseFrom(input);
                default:
                    return null;
            }
        }
    }
}
