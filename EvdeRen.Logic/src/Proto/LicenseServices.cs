/*
 * Client for a remote license service exchanging Protocol Buffers messages, offering asynchronous
 * calls to start a trial, verify a license, get prices, use a share bonus and get license info.
 * Each of these calls reports back through its own event. Each Async method passes the method
 * name, request message and caller's user state to the inherited CallAsync, together with a cached
 * completion callback. The reply stream is handed to Deserialize, which picks the result type from
 * the method name. The callback then wraps the CallState into a typed event-args object and raises
 * the matching event.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using System.IO;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Proto.Files;
namespace Proto {
  #region Custom Service Event Args
  /// <summary>
  /// Carries the outcome of a StartTrial call. The response goes both to the base class and to a
  /// typed field, so callers get a LicenseResult without casting; the four sibling classes below
  /// repeat this pattern for their own result types.
  /// </summary>
  public class StartTrialCompletedEventArgs : CallCompletedEventArgs {
    private LicenseResult response;

    public StartTrialCompletedEventArgs(LicenseResult response, Exception exception, bool cancelled, object userState)
        : base(response, exception, cancelled, userState) {
      this.response = response;
    }

    public LicenseResult Response {
      get {
        // Each read of Response goes through the inherited RaiseExceptionIfNecessary before the
        // typed value is returned, while HasResponse skips that call.
        RaiseExceptionIfNecessary();
        return response;
      }
    }

    public override bool HasResponse {
      // False both when no reply object arrived and when the reply was not a LicenseResult, since
      // OnStartTrialCompleted builds these args with an 'as' cast.
      get { return response != null; }
    }
  }
  public class VerifyCompletedEventArgs : CallCompletedEventArgs {
    private LicenseResult response;

    public VerifyCompletedEventArgs(LicenseResult response, Exception exception, bool cancelled, object userState)
        : base(response, exception, cancelled, userState) {
      this.response = response;
    }

    public LicenseResult Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }

    public override bool HasResponse {
      get { return response != null; }
    }
  }
  public class GetPricesCompletedEventArgs : CallCompletedEventArgs {
    private PriceResult response;

    public GetPricesCompletedEventArgs(PriceResult response, Exception exception, bool cancelled, object userState)
        : base(response, exception, cancelled, userState) {
      this.response = response;
    }

    public PriceResult Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }

    public override bool HasResponse {
      get { return response != null; }
    }
  }
  public class UseShareBonusCompletedEventArgs : CallCompletedEventArgs {
    private ShareBonusResult response;

    public UseShareBonusCompletedEventArgs(ShareBonusResult response, Exception exception, bool cancelled, object userState)
        : base(response, exception, cancelled, userState) {
      this.response = response;
    }

    public ShareBonusResult Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }

    public override bool HasResponse {
      get { return response != null; }
    }
  }
  public class GetLicenseInfoCompletedEventArgs : CallCompletedEventArgs {
    private LicenseInfoResult response;

    public GetLicenseInfoCompletedEventArgs(LicenseInfoResult response, Exception exception, bool cancelled, object userState)
        : base(response, exception, cancelled, userState) {
      this.response = response;
    }

    public LicenseInfoResult Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }

    public override bool HasResponse {
      get { return response != null; }
    }
  }
  #endregion

	#region Service Interfaces
  /// <summary>
  /// Each remote method repeats one shape: a lazily created SendOrPostCallback, a public completion
  /// event, and a pair of Async overloads. Adding a method means copying that shape and adding its
  /// lower-cased name to Deserialize.
  /// </summary>
  public class LicenseServiceClient : ServiceClientBase<LicenseServiceClient> {
    public LicenseServiceClient() : base() { }


    #region StartTrial
    /// <summary>
    /// Created on the first StartTrialAsync call and reused for every later one, so all StartTrial
    /// completions go to OnStartTrialCompleted.
    /// </summary>
    private System.Threading.SendOrPostCallback onStartTrialCompletedDelegate;
    public event EventHandler<StartTrialCompletedEventArgs> StartTrialCompleted;

    private void OnStartTrialCompleted(object state) {
      // If nothing has subscribed to StartTrialCompleted, the completed call is dropped without
      // building event args.
      if (StartTrialCompleted != null) {
        CallState callState = state as CallState;
        StartTrialCompleted(this, new StartTrialCompletedEventArgs(callState.Response as LicenseResult, 
                                                                          callState.Error, 
                                                                          callState.Cancelled, 
                                                                          callState.UserState));
      }
    }

    public void StartTrialAsync(TrialRequest request) {
      // This overload passes null user state. Overlapping StartTrial calls all raise the same
      // event, so a caller can pass distinct user state to tell their completions apart.
      StartTrialAsync(request, null);
    }
    public void StartTrialAsync(TrialRequest request, object userState) {
      if (onStartTrialCompletedDelegate == null) {
        onStartTrialCompletedDelegate = new System.Threading.SendOrPostCallback(OnStartTrialCompleted);
      }
      // The name "StartTrial" given here is the same string later passed to Deserialize, where it
      // is matched after lower-casing.
      CallAsync("StartTrial", request, userState, onStartTrialCompletedDelegate);
    }
    #endregion
    #region Verify
    private System.Threading.SendOrPostCallback onVerifyCompletedDelegate;
    public event EventHandler<VerifyCompletedEventArgs> VerifyCompleted;

    private void OnVerifyCompleted(object state) {
      if (VerifyCompleted != null) {
        CallState callState = state as CallState;
        // Verify shares LicenseResult with StartTrial, so both events carry the same result type.
        VerifyCompleted(this, new VerifyCompletedEventArgs(callState.Response as LicenseResult, 
                                                                          callState.Error, 
                                                                          callState.Cancelled, 
                                                                          callState.UserState));
      }
    }

    public void VerifyAsync(VerifyRequest request) {
      VerifyAsync(request, null);
    }
    public void VerifyAsync(VerifyRequest request, object userState) {
      if (onVerifyCompletedDelegate == null) {
        onVerifyCompletedDelegate = new System.Threading.SendOrPostCallback(OnVerifyCompleted);
      }
      CallAsync("Verify", request, userState, onVerifyCompletedDelegate);
    }
    #endregion
    #region GetPrices
    private System.Threading.SendOrPostCallback onGetPricesCompletedDelegate;
    public event EventHandler<GetPricesCompletedEventArgs> GetPricesCompleted;

    private void OnGetPricesCompleted(object state) {
      if (GetPricesCompleted != null) {
        CallState callState = state as CallState;
        GetPricesCompleted(this, new GetPricesCompletedEventArgs(callState.Response as PriceResult, 
                                                                          callState.Error, 
                                                                          callState.Cancelled, 
                                                                          callState.UserState));
      }
    }

    public void GetPricesAsync(PriceRequest request) {
      GetPricesAsync(request, null);
    }
    public void GetPricesAsync(PriceRequest request, object userState) {
      if (onGetPricesCompletedDelegate == null) {
        onGetPricesCompletedDelegate = new System.Threading.SendOrPostCallback(OnGetPricesCompleted);
      }
      CallAsync("GetPrices", request, userState, onGetPricesCompletedDelegate);
    }
    #endregion
    #region UseShareBonus
    private System.Threading.SendOrPostCallback onUseShareBonusCompletedDelegate;
    public event EventHandler<UseShareBonusCompletedEventArgs> UseShareBonusCompleted;

    private void OnUseShareBonusCompleted(object state) {
      if (UseShareBonusCompleted != null) {
        CallState callState = state as CallState;
        // The cast to ShareBonusResult matches the type Deserialize parses for "usesharebonus"; a
        // mismatch would leave Response null.
        UseShareBonusCompleted(this, new UseShareBonusCompletedEventArgs(callState.Response as ShareBonusResult,
                                                                          callState.Error, 
                                                                          callState.Cancelled, 
                                                                          callState.UserState));
      }
    }

    public void UseShareBonusAsync(ShareBonusRequest request) {
      UseShareBonusAsync(request, null);
    }
    public void UseShareBonusAsync(ShareBonusRequest request, object userState) {
      if (onUseShareBonusCompletedDelegate == null) {
        onUseShareBonusCompletedDelegate = new System.Threading.SendOrPostCallback(OnUseShareBonusCompleted);
      }
      CallAsync("UseShareBonus", request, userState, onUseShareBonusCompletedDelegate);
    }
    #endregion
    #region GetLicenseInfo
    private System.Threading.SendOrPostCallback onGetLicenseInfoCompletedDelegate;
    public event EventHandler<GetLicenseInfoCompletedEventArgs> GetLicenseInfoCompleted;

    private void OnGetLicenseInfoCompleted(object state) {
      if (GetLicenseInfoCompleted != null) {
        CallState callState = state as CallState;
        GetLicenseInfoCompleted(this, new GetLicenseInfoCompletedEventArgs(callState.Response as LicenseInfoResult, 
                                                                          callState.Error, 
                                                                          callState.Cancelled, 
                                                                          callState.UserState));
      }
    }

    public void GetLicenseInfoAsync(LicenseInfoRequest request) {
      GetLicenseInfoAsync(request, null);
    }
    public void GetLicenseInfoAsync(LicenseInfoRequest request, object userState) {
      if (onGetLicenseInfoCompletedDelegate == null) {
        onGetLicenseInfoCompletedDelegate = new System.Threading.SendOrPostCallback(OnGetLicenseInfoCompleted);
      }
      // Completions reach OnGetLicenseInfoCompleted, which casts to LicenseInfoResult, the type
      // Deserialize produces for "getlicenseinfo".
      CallAsync("GetLicenseInfo", request, userState, onGetLicenseInfoCompletedDelegate);
    }
    #endregion
    /// <summary>
    /// Receives the reply stream together with the name that was given to CallAsync. The name is
    /// lower-cased, so "StartTrial" and "starttrial" both match. StartTrial and Verify both parse a
    /// LicenseResult, and each of the other three names parses its own result type.
    /// </summary>
    protected override IMessageLite Deserialize(Stream input, string method) {
      switch(method.ToLower()) {
        case "starttrial": return LicenseResult.ParseFrom(input);
        case "verify": return LicenseResult.ParseFrom(input);
        case "getprices": return PriceResult.ParseFrom(input);
        case "usesharebonus": return ShareBonusResult.ParseFrom(input);
        case "getlicenseinfo": return LicenseInfoResult.ParseFrom(input);
        // An unrecognised method name returns null without reading the stream.
        default: return null;
      }
    }
  }
	#endregion
	
}
#endregion Designer generated code
