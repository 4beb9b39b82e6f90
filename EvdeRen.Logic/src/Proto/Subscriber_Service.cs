/*
 * Wraps asynchronous calls to two remote methods, Subscribe and SendAlternativePaymentInstruction,
 * each of which sends a SubscribeRequest and expects a SubscribeResult. Each Async method passes
 * its method name and a cached completion callback to CallAsync. The callback turns the CallState
 * it receives into typed event args and raises the matching Completed event. Deserialize maps the
 * method name back to the parser for the reply.
 */
namespace Proto {
	public class SubscribeCompletedEventArgs : CallCompletedEventArgs
	{
	  private SubscribeResult response;
	  public SubscribeCompletedEventArgs (SubscribeResult response, global::System.Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
	    this.response = response;
	  }
	
	  /// <summary>
	  /// Calls the base class's RaiseExceptionIfNecessary before returning the stored reply.
	  /// </summary>
	  public SubscribeResult Response {
	    get { 
	      base.RaiseExceptionIfNecessary(); 
	      return response; 
	    }
	  }
	  /// <summary>
	  /// True only when a SubscribeResult was supplied. A reply of another type arrives as null
	  /// through the client's as-cast.
	  /// </summary>
	  public override bool HasResponse {
	    get { 
	      return !(response == null); 
	    }
	  }
	}

	/// <summary>
	/// Has the same shape as SubscribeCompletedEventArgs and also carries a SubscribeResult.
	/// </summary>
	public class SendAlternativePaymentInstructionCompletedEventArgs : CallCompletedEventArgs
	{
	  private SubscribeResult response;
	  public SendAlternativePaymentInstructionCompletedEventArgs (SubscribeResult response, global::System.Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
	    this.response = response;
	  }
	
	  public SubscribeResult Response {
	    get { 
	      base.RaiseExceptionIfNecessary(); 
	      return response; 
	    }
	  }
	  public override bool HasResponse {
	    get { 
	      return !(response == null); 
	    }
	  }
	}

}
namespace Proto {
  public class EmailsCollectionServiceClient : ServiceClientBase<EmailsCollectionServiceClient> {
  
    public EmailsCollectionServiceClient () {
    }
    
    public event global::System.EventHandler<SubscribeCompletedEventArgs> SubscribeCompleted;
    private global::System.Threading.SendOrPostCallback onSubscribeCompletedDelegate;
    /// <summary>
    /// Expects state to be a CallState and does nothing when no handler is attached.
    /// </summary>
    private void OnSubscribeCompleted(object state) {
      if (SubscribeCompleted != null) {
	CallState callState = state as CallState;
	SubscribeCompleted(this, new SubscribeCompletedEventArgs(callState.Response as SubscribeResult, callState.Error, callState.Cancelled, callState.UserState));
      }
    }
    public void SubscribeAsync(SubscribeRequest request) {
      SubscribeAsync(request, null);
    }
    public void SubscribeAsync(SubscribeRequest request, object userState) {
      // The callback delegate is created on the first call and reused for every later call.
      if (onSubscribeCompletedDelegate == null) {
	onSubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(OnSubscribeCompleted);
      }
      CallAsync("Subscribe", request, userState, onSubscribeCompletedDelegate);
    }
    
    public event global::System.EventHandler<SendAlternativePaymentInstructionCompletedEventArgs> SendAlternativePaymentInstructionCompleted;
    private global::System.Threading.SendOrPostCallback onSendAlternativePaymentInstructionCompletedDelegate;
    /// <summary>
    /// Builds the event args from the CallState in the same way as OnSubscribeCompleted, casting
    /// the response to SubscribeResult.
    /// </summary>
    private void OnSendAlternativePaymentInstructionCompleted(object state) {
      if (SendAlternativePaymentInstructionCompleted != null) {
	CallState callState = state as CallState;
	SendAlternativePaymentInstructionCompleted(this, new SendAlternativePaymentInstructionCompletedEventArgs(callState.Response as SubscribeResult, callState.Error, callState.Cancelled, callState.UserState));
      }
    }
    public void SendAlternativePaymentInstructionAsync(SubscribeRequest request) {
      SendAlternativePaymentInstructionAsync(request, null);
    }
    public void SendAlternativePaymentInstructionAsync(SubscribeRequest request, object userState) {
      // The callback delegate is created on the first call and reused for every later call.
      if (onSendAlternativePaymentInstructionCompletedDelegate == null) {
	onSendAlternativePaymentInstructionCompletedDelegate = new System.Threading.SendOrPostCallback(OnSendAlternativePaymentInstructionCompleted);
      }
      CallAsync("SendAlternativePaymentInstruction", request, userState, onSendAlternativePaymentInstructionCompletedDelegate);
    }
    
    /// <summary>
    /// Matches the method name case-insensitively through ToLowerInvariant, so "Subscribe" becomes
    /// "subscribe". Both known methods parse a SubscribeResult, and any other name returns null.
    /// </summary>
    protected override Google.ProtocolBuffers.IMessageLite Deserialize(global::System.IO.Stream input, string method) {
      switch (method.ToLowerInvariant()) {
        case "subscribe":
          return SubscribeResult.ParseFrom(input);
        case "sendalternativepaymentinstruction":
          return SubscribeResult.ParseFrom(input);
        default :
          return null;
      }
    }
  }
}
