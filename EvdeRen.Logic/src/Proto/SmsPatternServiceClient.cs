/*
 * Asynchronous client for two remote methods, GetUpdates and SelectPatterns, in the event-based
 * style. Each Async call builds its completion callback once. It then passes the method name, the
 * request and the caller's userState to CallAsync from the base class. When the callback receives
 * a CallState, it casts the response to the expected type and raises the matching Completed event
 * with typed arguments. Deserialize maps the same method names, compared case-insensitively, to
 * the parser for each response type.
 */
namespace Proto {

  /// <summary>
  /// Carries the CallState values to subscribers. HasResponse is false when the typed response is
  /// null, which also happens when the response was of another type, because of the as cast in
  /// OnGetUpdatesCompleted.
  /// </summary>
  public class GetUpdatesCompletedEventArgs : CallCompletedEventArgs {
    private GetUpdatesResponse response;
    public GetUpdatesCompletedEventArgs(GetUpdatesResponse response, global::System.Exception exception, bool cancelled, object userState)
      : base(response, exception, cancelled, userState) {
      this.response = response;
    }

    /// <summary>
    /// The base class's RaiseExceptionIfNecessary runs before the response is handed out.
    /// </summary>
    public GetUpdatesResponse Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }

    public override bool HasResponse {
      get { return response != null; }
    }
  }

  public class SelectPatternsCompletedEventArgs : CallCompletedEventArgs {
    private SelectPatternsResponse response;
    public SelectPatternsCompletedEventArgs(SelectPatternsResponse response, global::System.Exception exception, bool cancelled, object userState)
      : base(response, exception, cancelled, userState) {
      this.response = response;
    }

    public SelectPatternsResponse Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }

    public override bool HasResponse {
      get { return response != null; }
    }
  }

  public class SmsPatternServiceClient : ServiceClientBase<SmsPatternServiceClient> {
    public SmsPatternServiceClient() {}

    public event System.EventHandler<GetUpdatesCompletedEventArgs> GetUpdatesCompleted;
    /// <summary>
    /// With no subscribers the completed call is dropped without notice; the as cast yields null
    /// when the response is absent or of another type.
    /// </summary>
    private void OnGetUpdatesCompleted(object state) {
      if(GetUpdatesCompleted != null)
        GetUpdatesCompleted(this, new GetUpdatesCompletedEventArgs(((CallState) state).Response as GetUpdatesResponse, ((CallState) state).Error, ((CallState) state).Cancelled, ((CallState) state).UserState));
    }
    private System.Threading.SendOrPostCallback onGetUpdatesCompletedDelegate;
    public void GetUpdatesAsync(GetUpdatesRequest request) {
      GetUpdatesAsync(request, null);
    }
    public void GetUpdatesAsync(GetUpdatesRequest request, object userState) {
      // The delegate is created on the first call and reused for every later call.
      if(onGetUpdatesCompletedDelegate == null) onGetUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(OnGetUpdatesCompleted);
      CallAsync("GetUpdates", request, userState, onGetUpdatesCompletedDelegate);
    }

    public event System.EventHandler<SelectPatternsCompletedEventArgs> SelectPatternsCompleted;
    private void OnSelectPatternsCompleted(object state) {
      if(SelectPatternsCompleted != null)
        SelectPatternsCompleted(this, new SelectPatternsCompletedEventArgs(((CallState) state).Response as SelectPatternsResponse, ((CallState) state).Error, ((CallState) state).Cancelled, ((CallState) state).UserState));
    }
    private System.Threading.SendOrPostCallback onSelectPatternsCompletedDelegate;
    public void SelectPatternsAsync(SelectPatternsRequest request) {
      SelectPatternsAsync(request, null);
    }
    public void SelectPatternsAsync(SelectPatternsRequest request, object userState) {
      if(onSelectPatternsCompletedDelegate == null) onSelectPatternsCompletedDelegate = new System.Threading.SendOrPostCallback(OnSelectPatternsCompleted);
      CallAsync("SelectPatterns", request, userState, onSelectPatternsCompletedDelegate);
    }

    /// <summary>
    /// The method name is lowered with the invariant culture, so "GetUpdates" matches "getupdates";
    /// any other name returns null.
    /// </summary>
    protected override Google.ProtocolBuffers.IMessageLite Deserialize(global::System.IO.Stream input, string method) {
      switch (method.ToLowerInvariant()) {
        case "getupdates": return GetUpdatesResponse.ParseFrom(input);
        case "selectpatterns": return SelectPatternsResponse.ParseFrom(input);
      }
      return null;

    }
  }
}
