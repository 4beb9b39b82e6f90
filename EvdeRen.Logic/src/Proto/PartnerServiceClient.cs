/*
 * Calls a remote partner service asynchronously for partner offers and partner availability, and
 * reports each reply through its own completion event. Each Async method keeps its completion
 * callback in a field from the first call on, then passes the method name, request and user state
 * to the base CallAsync. When a reply comes back, Deserialize picks the parser by method name, and
 * the matching handler turns the CallState into event arguments.
 */
#pragma warning disable 1591, 0612
using System;
using System.Threading;
using Google.ProtocolBuffers;
using Proto;
namespace Proto {
  public class PartnerServiceClient : ServiceClientBase<PartnerServiceClient> {
    #region GetPartnerOffer
    /// <summary>
    /// Created once and reused, so repeated calls do not allocate a new delegate.
    /// </summary>
    private SendOrPostCallback onGetPartnerOfferCompletedDelegate;

		/// <summary>
		/// Event is raised when the async operation completes
		/// </summary>
    public event EventHandler<GetPartnerOfferCompletedEventArgs> GetPartnerOfferCompleted;

    /// <summary>
    /// Does nothing when no handler is attached. Otherwise the response is cast with as, so a reply
    /// of another type, or no reply, arrives as null next to the error, cancellation flag and user
    /// state.
    /// </summary>
    private void OnGetPartnerOfferCompleted(object state) {
      if (GetPartnerOfferCompleted != null) {
        CallState state_ = state as CallState;
        GetPartnerOfferCompleted(this, new GetPartnerOfferCompletedEventArgs(state_.Response as global::Proto.PartnerOfferResult, 
          state_.Error, state_.Cancelled, state_.UserState));
      }
    }
    public void GetPartnerOfferAsync(global::Proto.PartnerOfferRequest request) {
      GetPartnerOfferAsync(request, null);
    }

    /// <summary>
    /// userState comes back unchanged in the event arguments, which lets callers tell overlapping
    /// requests apart.
    /// </summary>
    public void GetPartnerOfferAsync(global::Proto.PartnerOfferRequest request, object userState) {
      if (onGetPartnerOfferCompletedDelegate == null) {
        onGetPartnerOfferCompletedDelegate = OnGetPartnerOfferCompleted;
      }
      CallAsync("GetPartnerOffer", request, userState, onGetPartnerOfferCompletedDelegate);
    }
    #endregion
    #region GetPartnersAvailability
    private SendOrPostCallback onGetPartnersAvailabilityCompletedDelegate;

		/// <summary>
		/// Event is raised when the async operation completes
		/// </summary>
    public event EventHandler<GetPartnersAvailabilityCompletedEventArgs> GetPartnersAvailabilityCompleted;

    /// <summary>
    /// Works like the offer handler but casts the response to PartnerAvailabilityResult.
    /// </summary>
    private void OnGetPartnersAvailabilityCompleted(object state) {
      if (GetPartnersAvailabilityCompleted != null) {
        CallState state_ = state as CallState;
        GetPartnersAvailabilityCompleted(this, new GetPartnersAvailabilityCompletedEventArgs(state_.Response as global::Proto.PartnerAvailabilityResult, 
          state_.Error, state_.Cancelled, state_.UserState));
      }
    }
    public void GetPartnersAvailabilityAsync(global::Proto.PartnersAvailabilityRequest request) {
      GetPartnersAvailabilityAsync(request, null);
    }

    public void GetPartnersAvailabilityAsync(global::Proto.PartnersAvailabilityRequest request, object userState) {
      if (onGetPartnersAvailabilityCompletedDelegate == null) {
        onGetPartnersAvailabilityCompletedDelegate = OnGetPartnersAvailabilityCompleted;
      }
      CallAsync("GetPartnersAvailability", request, userState, onGetPartnersAvailabilityCompletedDelegate);
    }
    #endregion

    /// <summary>
    /// Chooses the parser from the lower-cased method name, so case does not matter. An unknown
    /// name returns null instead of throwing.
    /// </summary>
    protected override Google.ProtocolBuffers.IMessageLite Deserialize(System.IO.Stream input, string method) {
      switch (method.ToLowerInvariant()) {
        case "getpartneroffer":
          return global::Proto.PartnerOfferResult.ParseFrom(input);
        case "getpartnersavailability":
          return global::Proto.PartnerAvailabilityResult.ParseFrom(input);
        default:
          return null;
      }
    }
    
  }

}
#pragma warning restore 1591, 0612
