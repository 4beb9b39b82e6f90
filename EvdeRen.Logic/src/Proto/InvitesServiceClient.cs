/*
 * Client for two asynchronous server calls, sending invites and checking an e-mail address. Each
 * public Async method passes a method name, the request and a cached completion callback to
 * CallAsync. Deserialize turns the response stream into the result type chosen by that same name.
 * The callback then raises the matching event with the response, error, cancelled flag and user
 * state.
 */
using System;
using System.IO;
using System.Threading;
namespace Proto
{
	public class InvitesServiceClient : ServiceClientBase<InvitesServiceClient>
	{
		public InvitesServiceClient()
		{}


	    public event EventHandler<SendInvitesCompletedEventArgs> SendInvitesCompleted;

		SendOrPostCallback onSendInvitesCompletedDelegate;

		void OnSendInvitesCompleted(object state)
		{
			// With no handler attached the result is dropped without building event args.
			if (SendInvitesCompleted != null)
			{
				CallState callState = state as CallState;

				SendInvitesCompleted(this,
					new SendInvitesCompletedEventArgs(callState.Response as Proto.InviteResult, callState.Error, callState.Cancelled, callState.UserState));
			}
		}

		public void SendInvitesAsync(Proto.InviteRequest request)
		{
			SendInvitesAsync(request, null);
		}
		public void SendInvitesAsync(Proto.InviteRequest request, object userState)
		{
			// The delegate is created on first use and then reused by every later call.
			if (onSendInvitesCompletedDelegate == null)
			{
				onSendInvitesCompletedDelegate = OnSendInvitesCompleted;
			}

			// The name must match a case in Deserialize, or the response parses to null.
			CallAsync("SendInvites", request, userState, onSendInvitesCompletedDelegate);
		}

	    public event EventHandler<CheckEmailCompletedEventArgs> CheckEmailCompleted;

		SendOrPostCallback onCheckEmailCompletedDelegate;

		void OnCheckEmailCompleted(object state)
		{
			if (CheckEmailCompleted != null)
			{
				CallState callState = state as CallState;

				CheckEmailCompleted(this,
					new CheckEmailCompletedEventArgs(callState.Response as Proto.CheckEmailResult, callState.Error, callState.Cancelled, callState.UserState));
			}
		}

		public void CheckEmailAsync(Proto.CheckEmailRequest request)
		{
			CheckEmailAsync(request, null);
		}
		public void CheckEmailAsync(Proto.CheckEmailRequest request, object userState)
		{
			if (onCheckEmailCompletedDelegate == null)
			{
				onCheckEmailCompletedDelegate = OnCheckEmailCompleted;
			}

			CallAsync("CheckEmail", request, userState, onCheckEmailCompletedDelegate);
		}

		protected override Google.ProtocolBuffers.IMessageLite Deserialize(System.IO.Stream input, string method)
		{
			Google.ProtocolBuffers.IMessageLite result;

			// Names are compared in lower case, so "SendInvites" selects InviteResult; unknown
			// names return null.
			switch (method.ToLowerInvariant())
			{
				case "sendinvites":
					result = Proto.InviteResult.ParseFrom(input);
					break;
				case "checkemail":
					result = Proto.CheckEmailResult.ParseFrom(input);
					break;
				default:
					result = null;
					break;
			}

			return result;
		}
	}
}
