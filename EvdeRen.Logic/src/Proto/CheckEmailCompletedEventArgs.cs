/*
 * Carries the CheckEmailResult of a finished call; reading Response first lets the base class
 * check for a stored error, while HasResponse only tests for null.
 */
namespace Proto {
public class CheckEmailCompletedEventArgs : CallCompletedEventArgs {
	private CheckEmailResult response;
	public CheckEmailCompletedEventArgs(CheckEmailResult response, System.Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
		this.response = response;
	}

	public CheckEmailResult Response {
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
