/*
 * Holds the typed result of a finished partners-availability call; the exception, cancellation
 * flag and user state go to the base class.
 */
namespace Proto {
public class GetPartnersAvailabilityCompletedEventArgs : CallCompletedEventArgs {
	private PartnerAvailabilityResult response;
	public GetPartnersAvailabilityCompletedEventArgs(PartnerAvailabilityResult response, System.Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
		// Kept in a typed field so that Response and HasResponse can read it as a
		// PartnerAvailabilityResult.
		this.response = response;
	}
	
	public PartnerAvailabilityResult Response {
		get {
			base.RaiseExceptionIfNecessary();
			return this.response;
		}
	}
	
	public override bool HasResponse {
		get { return !(this.response == null); }
	}
}
}
