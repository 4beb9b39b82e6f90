/*
 * Holds the InviteResult of a completed invite call; Response runs the base's
 * RaiseExceptionIfNecessary before returning it, and HasResponse just checks it for null.
 */
namespace Proto {
public class SendInvitesCompletedEventArgs : CallCompletedEventArgs {
	private InviteResult response;
	public SendInvitesCompletedEventArgs(InviteResult response, System.Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
		this.response = response;
	}

	public InviteResult Response {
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
