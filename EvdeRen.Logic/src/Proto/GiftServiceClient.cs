// Auto generated. Do not edit.

using System;
using System.IO;

using System.Threading;

using Google.ProtocolBuffers;

using Proto;

namespace Proto {
  public class SelectAvailableGiftCompletedEventArgs : CallCompletedEventArgs {
    private readonly SelectAvailableGiftResult response;
    
    public SelectAvailableGiftCompletedEventArgs(SelectAvailableGiftResult response, Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) { 
      this.response = response;
    }
    public SelectAvailableGiftResult Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }
    
    public override bool HasResponse { get { return response != null; } }
  }
  
  public class ApplyGiftCompletedEventArgs : CallCompletedEventArgs {
    private readonly ApplyGiftResult response;
    
    public ApplyGiftCompletedEventArgs(ApplyGiftResult response, Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) { 
      this.response = response;
    }
    public ApplyGiftResult Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }
    
    public override bool HasResponse { get { return response != null; } }
  }
  
  public class GiftServiceClient : ServiceClientBase<GiftServiceClient> {
    
    public event EventHandler<SelectAvailableGiftCompletedEventArgs> SelectAvailableGiftCompleted;
    private void OnSelectAvailableGiftCompleted(object state) {
      if (SelectAvailableGiftCompleted != null) {
        var callState = state as CallState;
        SelectAvailableGiftCompleted(this, new SelectAvailableGiftCompletedEventArgs(callState.Response as SelectAvailableGiftResult, 
          callState.Error, callState.Cancelled, callState.UserState));
      }
    }
    
    private SendOrPostCallback onSelectAvailableGiftCompletedDelegate;
    
    public void SelectAvailableGiftAsync(SelectAvailableGiftRequest request) {
      SelectAvailableGiftAsync(request, null);
    }
    public void SelectAvailableGiftAsync(SelectAvailableGiftRequest request, object userState) {
      if (onSelectAvailableGiftCompletedDelegate == null) {
        onSelectAvailableGiftCompletedDelegate = OnSelectAvailableGiftCompleted;
      }
      
      CallAsync("SelectAvailableGift", request, userState, onSelectAvailableGiftCompletedDelegate);
    }
    
    public event EventHandler<ApplyGiftCompletedEventArgs> ApplyGiftCompleted;
    private void OnApplyGiftCompleted(object state) {
      if (ApplyGiftCompleted != null) {
        var callState = state as CallState;
        ApplyGiftCompleted(this, new ApplyGiftCompletedEventArgs(callState.Response as ApplyGiftResult, 
          callState.Error, callState.Cancelled, callState.UserState));
      }
    }
    
    private SendOrPostCallback onApplyGiftCompletedDelegate;
    
    public void ApplyGiftAsync(ApplyGiftRequest request) {
      ApplyGiftAsync(request, null);
    }
    public void ApplyGiftAsync(ApplyGiftRequest request, object userState) {
      if (onApplyGiftCompletedDelegate == null) {
        onApplyGiftCompletedDelegate = OnApplyGiftCompleted;
      }
      
      CallAsync("ApplyGift", request, userState, onApplyGiftCompletedDelegate);
    }
    
    protected override IMessageLite Deserialize(Stream input, string method) {
      switch (method.ToLowerInvariant()) {
        case "selectavailablegift":
          return SelectAvailableGiftResult.ParseFrom(input);
        case "applygift":
          return ApplyGiftResult.ParseFrom(input);
      }
      return null;
    }
  }
}
