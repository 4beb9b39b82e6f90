/*
 * Asynchronous client for the CompleteTransfer call. It sends a UsersTransferRequest through the
 * base CallAsync under that method name, and Deserialize parses the reply stream as a
 * UsersTransferResult. The outcome is reported by raising CompleteTransferCompleted with the
 * call's response, error, cancel flag and user state.
 */
#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
using System;
using System.Threading;

namespace Proto {
/// <summary>
/// Carries one CompleteTransfer outcome; Response runs the base class's RaiseExceptionIfNecessary
/// before it returns the message.
/// </summary>
public class CompleteTransferCompletedEventArgs : CallCompletedEventArgs {
    private global::Proto.UsersTransferResult response;
    public CompleteTransferCompletedEventArgs(global::Proto.UsersTransferResult response, Exception exception, Boolean cancelled, Object userState) : 
             base(response, exception, cancelled, userState) {
        this.response = response;
    }

    public global::Proto.UsersTransferResult Response {
        get {
            RaiseExceptionIfNecessary();
            return response;
        }        
    }  
  
    /// <summary>
    /// True only when a UsersTransferResult object is present.
    /// </summary>
    public override bool HasResponse{
        get{ return (response!=null); }
    }     
}

public class UsersTransferServiceClient :
	ServiceClientBase<UsersTransferServiceClient> {

    private SendOrPostCallback onCompleteTransferCompletedDelegate;

    public UsersTransferServiceClient()
	{
	}

    public event System.EventHandler<CompleteTransferCompletedEventArgs> CompleteTransferCompleted;

    /// <summary>
    /// Does nothing when there are no subscribers. The reply is cast with as, so a reply of any
    /// other type shows up as a null Response.
    /// </summary>
    private void OnCompleteTransferCompleted(object state) {
        if ((this.CompleteTransferCompleted != null)) {
            CallState state2 = state as CallState;
            CompleteTransferCompleted(this, new CompleteTransferCompletedEventArgs(state2.Response as global::Proto.UsersTransferResult, state2.Error, state2.Cancelled, state2.UserState));
        }
    }
    		
    public void CompleteTransferAsync(global::Proto.UsersTransferRequest request) {
        this.CompleteTransferAsync(request, null);
    }
    
    public void CompleteTransferAsync(global::Proto.UsersTransferRequest request, object userState) {
        // The callback is created on first use and reused for later calls.
        if ((this.onCompleteTransferCompletedDelegate == null)) {
            this.onCompleteTransferCompletedDelegate = new SendOrPostCallback(this.OnCompleteTransferCompleted);
        }
        this.CallAsync("CompleteTransfer", ((pb::IMessageLite)(request)), userState, this.onCompleteTransferCompletedDelegate);
    }

    protected override pb::IMessageLite Deserialize(System.IO.Stream input, string method) {
        // The name is lowercased first, so "CompleteTransfer" matches the case below; any other
        // method name yields null.
        switch (method.ToLowerInvariant()) {
			case "completetransfer":
                return global::Proto.UsersTransferResult.ParseFrom(input);
            default:
                return null;
        }
    }
}

}
