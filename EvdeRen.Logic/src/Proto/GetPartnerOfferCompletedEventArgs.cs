/*
 * Holds the typed result of a finished partner-offer call; the exception, cancellation flag and
 * user state go to the base class.
 */
namespace Proto {
public class GetPartnerOfferCompletedEventArgs : CallCompletedEventArgs {
	private PartnerOfferResult response;
	public GetPartnerOfferCompletedEventArgs(PartnerOfferResult response, System.Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
		this.response = response;
	}
	
	public PartnerOfferResult Response {
		get {
			base.RaiseExceptionIfNecessary();
			return this.response;
		}
	}
	
	public override bool HasResponse {
		// False only when no result object was passed to the constructor.
		get { return !(this.response == null); }
	}
}
}
